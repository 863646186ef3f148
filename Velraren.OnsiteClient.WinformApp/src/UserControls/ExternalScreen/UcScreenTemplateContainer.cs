/*
 * 扩展屏页：每种扩展屏类型一个选项卡，各放一个 UcScreenTemplateList。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Views;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    public partial class UcScreenTemplateContainer : UcBase, IMenuLinkView
    {
        public UcScreenTemplateContainer()
        {
            InitializeComponent();
            // The array order sets the tab order. Only these three screen types get a page.
            foreach (var screenType in new[] { ScreenTypes.GeneralCheckin, ScreenTypes.FaceCheckin, ScreenTypes.SelfHelpCheckin })
            {
                var page = new TabPage(ScreenTypes.GetName(screenType));
                // Each page holds its own list built for its screen type, filling the page.
                page.Controls.Add(new UcScreenTemplateList(screenType) { Dock = DockStyle.Fill });
                tabControl.TabPages.Add(page);
            }
        }

        /// <summary>
        /// Nothing is refreshed here. The pages and their lists are created once, in the
        /// constructor.
        /// </summary>
        public void RefreshView()
        {
        }
    }
}
