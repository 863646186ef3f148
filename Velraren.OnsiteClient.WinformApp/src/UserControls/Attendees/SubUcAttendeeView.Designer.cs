using Velraren.OnsiteClient.BaseControls;
namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    partial class SubUcAttendeeView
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabExhibitorMember = new System.Windows.Forms.TabPage();
            this.tabAttendee = new System.Windows.Forms.TabPage();
            this.tabAudience = new System.Windows.Forms.TabPage();
            this.tabControl = new Velraren.OnsiteClient.BaseControls.TabControlEx();
            this.tabStaff = new System.Windows.Forms.TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabExhibitorMember
            // 
            this.tabExhibitorMember.BackColor = System.Drawing.Color.Transparent;
            this.tabExhibitorMember.Location = new System.Drawing.Point(4, 52);
            this.tabExhibitorMember.Margin = new System.Windows.Forms.Padding(0);
            this.tabExhibitorMember.Name = "tabExhibitorMember";
            this.tabExhibitorMember.Size = new System.Drawing.Size(872, 409);
            this.tabExhibitorMember.TabIndex = 1;
            this.tabExhibitorMember.Text = "展商证件人员";
            // 
            // tabAttendee
            // 
            this.tabAttendee.BackColor = System.Drawing.Color.Transparent;
            this.tabAttendee.Location = new System.Drawing.Point(4, 52);
            this.tabAttendee.Margin = new System.Windows.Forms.Padding(0);
            this.tabAttendee.Name = "tabAttendee";
            this.tabAttendee.Size = new System.Drawing.Size(872, 409);
            this.tabAttendee.TabIndex = 0;
            this.tabAttendee.Text = "同期活动嘉宾";
            // 
            // tabAudience
            // 
            this.tabAudience.BackColor = System.Drawing.Color.Transparent;
            this.tabAudience.Location = new System.Drawing.Point(4, 52);
            this.tabAudience.Margin = new System.Windows.Forms.Padding(0);
            this.tabAudience.Name = "tabAudience";
            this.tabAudience.Size = new System.Drawing.Size(872, 409);
            this.tabAudience.TabIndex = 3;
            this.tabAudience.Text = "观众";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabAudience);
            this.tabControl.Controls.Add(this.tabAttendee);
            this.tabControl.Controls.Add(this.tabExhibitorMember);
            this.tabControl.Controls.Add(this.tabStaff);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControl.InactiveItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.IsBottomHighlight = true;
            this.tabControl.ItemSize = new System.Drawing.Size(100, 48);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedItemBackColor = System.Drawing.Color.Transparent;
            this.tabControl.SelectedItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(34)))), ((int)(((byte)(44)))));
            this.tabControl.SelectedItemHighlightHeight = 3;
            this.tabControl.SelectedItemHighlightWidthSameAsTextWidth = true;
            this.tabControl.Size = new System.Drawing.Size(880, 465);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabStaff
            // 
            this.tabStaff.Location = new System.Drawing.Point(4, 52);
            this.tabStaff.Name = "tabStaff";
            this.tabStaff.Size = new System.Drawing.Size(872, 409);
            this.tabStaff.TabIndex = 4;
            this.tabStaff.Text = "工作人员";
            this.tabStaff.UseVisualStyleBackColor = true;
            // 
            // SubUcAttendeeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SubUcAttendeeView";
            this.Size = new System.Drawing.Size(880, 465);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tabExhibitorMember;
        private System.Windows.Forms.TabPage tabAttendee;
        private System.Windows.Forms.TabPage tabAudience;
        private TabControlEx tabControl;
        private System.Windows.Forms.TabPage tabStaff;
    }
}
