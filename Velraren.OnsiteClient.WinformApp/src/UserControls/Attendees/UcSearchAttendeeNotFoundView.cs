/*
 * 列表搜索无结果时盖在表格上的提示。
 */
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class UcSearchAttendeeNotFoundView : UcBase
    {
        public UcSearchAttendeeNotFoundView()
        {
            // Builds the whole view: one grey label docked to fill the control, text centered.
            InitializeComponent();
        }
    }
}
