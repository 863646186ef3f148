namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    partial class UCFieldConditionOperator
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.autoDrawBorderPanel2 = new Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel();
            this.cmbBox_Operator = new System.Windows.Forms.ComboBox();
            this.autoDrawBorderPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoDrawBorderPanel2
            // 
            this.autoDrawBorderPanel2.AutoDrawBorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.autoDrawBorderPanel2.BackColor = System.Drawing.Color.White;
            this.autoDrawBorderPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.autoDrawBorderPanel2.BorderColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.autoDrawBorderPanel2.BorderType = Velraren.OnsiteClient.AppInfrastructure.Enums.BorderType.All;
            this.autoDrawBorderPanel2.Controls.Add(this.cmbBox_Operator);
            this.autoDrawBorderPanel2.Location = new System.Drawing.Point(0, 0);
            this.autoDrawBorderPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.autoDrawBorderPanel2.Name = "autoDrawBorderPanel2";
            this.autoDrawBorderPanel2.Size = new System.Drawing.Size(80, 32);
            this.autoDrawBorderPanel2.TabIndex = 109;
            this.autoDrawBorderPanel2.ViewImage = null;
            this.autoDrawBorderPanel2.ViewImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // cmbBox_Operator
            // 
            this.cmbBox_Operator.BackColor = System.Drawing.Color.White;
            this.cmbBox_Operator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBox_Operator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBox_Operator.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbBox_Operator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbBox_Operator.FormattingEnabled = true;
            this.cmbBox_Operator.Location = new System.Drawing.Point(3, 3);
            this.cmbBox_Operator.Margin = new System.Windows.Forms.Padding(0);
            this.cmbBox_Operator.Name = "cmbBox_Operator";
            this.cmbBox_Operator.Size = new System.Drawing.Size(76, 27);
            this.cmbBox_Operator.TabIndex = 0;
            this.cmbBox_Operator.SelectedValueChanged += new System.EventHandler(this.cmbBox_Operator_SelectedValueChanged);
            // 
            // UCFieldConditionOperator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.autoDrawBorderPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCFieldConditionOperator";
            this.Size = new System.Drawing.Size(80, 32);
            this.autoDrawBorderPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbBox_Operator;
        private Velraren.OnsiteClient.BaseControls.AutoDrawBorderPanel autoDrawBorderPanel2;
    }
}
