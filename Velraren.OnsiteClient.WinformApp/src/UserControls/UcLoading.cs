/*
 * A white 340×200 panel that shows an animated loading image above a message label, meant to be
 * hosted inside UcLoadingContainer. Setting Message replaces the label text and recentres the
 * label horizontally.
 */
using System.ComponentModel;
using System.Drawing;
using Velraren.OnsiteClient.BaseControls;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
	/// <summary>
	/// 正正在处理...和菊花备展示控件，使用的时候使用UcLoadingContainer
	/// </summary>
	public class UcLoading : UcBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.PictureBox picLoading;

		public UcLoading()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 设置消息后，默认水平居中
		/// </summary>
		public string Message
		{
			get => lblMessage.Text;
            set
            {
                lblMessage.Text = value;
                // The label auto-sizes, so its Width already reflects the new text. Example:
                // control width 340 and label width 70 give x = 135, the designer position.
                lblMessage.Location = new Point((Width - lblMessage.Width) / 2, lblMessage.Location.Y);
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.picLoading = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.lblMessage.Location = new System.Drawing.Point(135, 128);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(70, 19);
			this.lblMessage.TabIndex = 3;
			this.lblMessage.Text = "正在处理...";
			// 
			// picLoading
			// 
			this.picLoading.Image = global::Velraren.OnsiteClient.WinformApp.Properties.Resources.gif_checkin_loading;
			this.picLoading.Location = new System.Drawing.Point(140, 53);
			this.picLoading.Margin = new System.Windows.Forms.Padding(0);
			this.picLoading.Name = "picLoading";
			this.picLoading.Size = new System.Drawing.Size(56, 62);
			this.picLoading.TabIndex = 2;
			this.picLoading.TabStop = false;
			// 
			// UcLoading
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.picLoading);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UcLoading";
			this.Size = new System.Drawing.Size(340, 200);
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
