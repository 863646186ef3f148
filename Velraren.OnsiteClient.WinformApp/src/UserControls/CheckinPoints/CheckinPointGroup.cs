/*
 * 签到点组: the check-in point groups are kept on the event site (the client only pulls them), so
 * this page shows that site for the selected event in the browser control. Groups may be changed
 * there, so opening the page marks HasUpdate, and FrmMain refreshes the groups when it goes back.
 */
using System;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Cef;

namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    public class CheckinPointGroup : UcBase
    {
        public static bool HasUpdate { get; set; }

        private readonly UcCefBrowser _browser = new UcCefBrowser(true) { Dock = DockStyle.Fill };

        public CheckinPointGroup()
        {
            Title = "签到点组";
            Dock = DockStyle.Fill;
            Controls.Add(_browser);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            HasUpdate = true;
            _browser.LoadPage(string.Format("{0}/{1}", (Builtin.Application.EventSiteUri ?? "").TrimEnd('/'),
                ClientRuntimes.Settings.SelectedBventId));
        }
    }
}
