/*
 * Extends the template picker with a constructor that loads every badge template of the selected
 * event. It also adds an optional task-name box and an auto-match check box to
 * autoDrawBorderPanel2. The properties read those controls and the chosen template back for the
 * caller.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Presenters.Print;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    /// <summary>
    /// 批量打印时选择证件模板: 模板取当前会议的全部模板, 可填写打印任务名称、选择自动匹配证件模板
    /// </summary>
    public partial class FrmSelectBadgeTemplate
    {
        /// <summary>
        /// Set only by the two-flag constructor. Otherwise it stays null, which is why the
        /// properties fall back to "" and false.
        /// </summary>
        private readonly TextBox _tbTaskName;
        private readonly CheckBox _cbAutoSelectTemplate;

        public FrmSelectBadgeTemplate(bool showTaskName, bool showAutoSelectTemplate) : this()
        {
            var bventId = ClientRuntimes.Settings.SelectedBventId;
            var cardDesignCenter = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            // Blocks until the template center is initialized for this event, so Entites is filled
            // before the constructor returns.
            cardDesignCenter.InitializeAsync(bventId).Wait();
            Entites = cardDesignCenter.GetAllCardDesigns(bventId);

            // Both controls are always created; the flags only hide them, and a hidden box still
            // reports its value.
            _tbTaskName = new TextBox { Location = new Point(200, 29), Size = new Size(200, 26), Visible = showTaskName };
            _cbAutoSelectTemplate = new CheckBox { Location = new Point(420, 31), AutoSize = true, Text = "自动匹配证件模板", Visible = showAutoSelectTemplate };
            autoDrawBorderPanel2.Controls.Add(_tbTaskName);
            autoDrawBorderPanel2.Controls.Add(_cbAutoSelectTemplate);
        }

        /// <summary>
        /// 打印任务名称
        /// </summary>
        public string TaskName => _tbTaskName?.Text.Trim() ?? "";

        /// <summary>
        /// 是否按参会人自动匹配证件模板
        /// </summary>
        public bool IsAutoSeletetTemplate => _cbAutoSelectTemplate?.Checked ?? false;

        /// <summary>
        /// Looks up SelectedTemplateId in the loaded templates. No match, or no list, gives null.
        /// </summary>
        public BadgeTemplate SelectedTemplate => Entites?.FirstOrDefault(t => t.Id == SelectedTemplateId);
    }
}
