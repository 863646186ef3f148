/*
 * 胸卡模板页：只放一个铺满的 UcBadgeTemplateList。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    public class UcBadgeTemplateContainer : UcBase, IMenuLinkView
    {
        public UcBadgeTemplateContainer()
        {
            // The list is created once and docked to fill the page, and nothing else is ever
            // added.
            this.Controls.Add(new UcBadgeTemplateList() { Dock = DockStyle.Fill });
        }

        /// <summary>
        /// The body is empty, so a refresh from the menu reloads nothing in the list.
        /// </summary>
        public void RefreshView()
        {
        }
    }
}
