/*
 * 统计报表页："attendee" 时放参会人签到统计与门禁统计两个选项卡，"exhibitor" 时放展商统计。
 * RefreshView 交给当前显示的统计视图重新加载。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Statistics
{
    public partial class UcStatisticsContainer : UcBase, IMenuLinkView
    {
        /// <summary>
        /// Any value other than exactly "exhibitor", null or "Exhibitor" included, builds the two
        /// attendee pages.
        /// </summary>
        public UcStatisticsContainer(string statisticsType)
        {
            InitializeComponent();
            if (statisticsType == "exhibitor")
            {
                AddPage("展商统计", new UcExhibitorStatisticsView());
            }
            else
            {
                AddPage("签到统计", new UcCheckinRecordStatisticsView());
                AddPage("门禁统计", new UcAccessRecordStatisticsView());
            }
        }

        /// <summary>
        /// Docks the view to fill a new page titled with text and appends it, so tabs appear in
        /// call order.
        /// </summary>
        private void AddPage(string text, Control view)
        {
            var page = new TabPage(text);
            view.Dock = DockStyle.Fill;
            page.Controls.Add(view);
            tabControl.TabPages.Add(page);
        }

        /// <summary>
        /// Only the selected tab's view is refreshed; with no selected tab, or no IMenuLinkView
        /// among that page's direct controls, nothing happens.
        /// </summary>
        public void RefreshView()
        {
            (tabControl.SelectedTab?.Controls.OfType<IMenuLinkView>().FirstOrDefault())?.RefreshView();
        }
    }
}
