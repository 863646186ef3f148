/*
 * 关于：产品图标、名称与当前程序版本。
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp
{
    public partial class FrmAboutUs : FrmBase
    {
        public FrmAboutUs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The texts are set after base.OnLoad, passing the designer's Chinese text as the default
        /// argument of each resource lookup.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lblTitle.Text = ResourceVisitor.GetString("AboutUsView_Title", "关于我们");
            // The version comes from the executing assembly, so it reports this app's build, for
            // example 版本：1.2.0.0.
            lblVersion.Text = ResourceVisitor.GetString("AboutUsView_Version", "版本：") + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it; Cancel tells the caller nothing was
            // chosen.
            DialogResult = DialogResult.Cancel;
        }
    }
}
