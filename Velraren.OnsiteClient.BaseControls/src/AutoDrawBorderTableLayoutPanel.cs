/*
 * TableLayoutPanel that draws a fixed light grey, one-pixel solid border through UIHelper from its
 * own Paint event, which is raised after the base has painted the cells.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;

namespace Velraren.OnsiteClient.BaseControls
{
    /// <summary>
    /// 自动描边TableLayoutPanel
    /// </summary>
    public class AutoDrawBorderTableLayoutPanel : TableLayoutPanel
    {
        public AutoDrawBorderTableLayoutPanel()
            : base()
        {
            this.Paint += new PaintEventHandler(AutoDrawBorderTableLayoutPanel_Paint);
        }

        private void AutoDrawBorderTableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // Skipped in the designer, so the border only appears at run time.
            if (this.DesignMode) return;
            UIHelper.DrawDefaultBorder(this, BorderType, Color.FromArgb(227, 227, 227), 1, ButtonBorderStyle.Solid);
        }
        [DefaultValue(BorderType.None)]
        public BorderType BorderType { get; set; }

    }
}
