/*
 * 新建扩展屏：填写名称与屏幕尺寸，名称不重复时打开编辑窗体，之后返回列表（列表在本视图释放时刷新）。
 */
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Presenters;
using System;
using System.Drawing;

namespace Velraren.OnsiteClient.WinformApp.UserControls.ExternalScreen
{
    public partial class UcCreateScreenTemplate : UcBase
    {
        /// <summary>
        /// The presenter is used only for the duplicate-name check.
        /// </summary>
        private readonly ExtScreenTemplateListPresenter _presenter;
        /// <summary>
        /// The screen type is passed through to the edit form and also picks the title text.
        /// </summary>
        private readonly string _screenType;

        public UcCreateScreenTemplate(ExtScreenTemplateListPresenter presenter, string screenType)
        {
            InitializeComponent();
            _presenter = presenter;
            _screenType = screenType;
            // The title is "新建" followed by the display name of the screen type.
            Title = "新建" + Entity.Aggregates.ExternalScreenAggregate.ScreenTypes.GetName(screenType);
        }

        private async void btnOk_Click(object sender, EventArgs e)
        {
            // The name is trimmed, so the value checked for duplicates and handed to the edit form
            // has no surrounding spaces.
            var name = txtName.Text.Trim();
            if (string.IsNullOrWhiteSpace(name))
            {
                ShowWarning("请输入扩展屏名称");
                return;
            }
            // The check runs against the trimmed name. On a duplicate the view stays open for
            // another try.
            if (await _presenter.IsExistNameAsync(name))
            {
                ShowWarning("扩展屏名称已存在");
                return;
            }
            // The width and height come from designer limits of at most 7680 and 4320, so both fit
            // in an int.
            using (var frm = new FrmAddOrUpdateScreenWebView(name, new Size((int)numWidth.Value, (int)numHeight.Value), _screenType))
            {
                frm.ShowDialog();
            }
            // The view returns to the list after the edit form closes, whatever its result.
            MainContainer.GoBack();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            MainContainer.GoBack();
        }
    }
}
