/*
 * Modal dialog that hosts the attendee picker control so it fills its client area. It closes with
 * OK once the picker raises AttendeeSelected, and leaves the chosen attendee in SelectedAttendee
 * for the caller to read after ShowDialog. Setting DialogResult is what closes a modal form, so
 * the handler calls no Close. The control box is turned off, so no title-bar close button is
 * shown.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.BadgeDesigner
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Velraren.OnsiteClient.BaseControls;
    using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

    public class FrmSelectPrintTestAttendee : FrmBase
    {
        private readonly UcSelectPrintTestAttendeeView _ucSelectView;

        private IContainer components;

        public FrmSelectPrintTestAttendee()
        {
            this.InitializeComponent();

            _ucSelectView = new UcSelectPrintTestAttendeeView
            {
                Dock = DockStyle.Fill,
                Location = new Point(0, 0),
            };

            this.Controls.Add(_ucSelectView);

            _ucSelectView.AttendeeSelected += _ucSelectView_AttendeeSelected;
        }

        /// <summary>
        /// 选中的与会者
        /// </summary>
        public Attendee SelectedAttendee { get; private set; } = null;

        private void _ucSelectView_AttendeeSelected(object sender, AttendeeSelectedEventArgs e)
        {
            // Stored before DialogResult is set, so the value is already in place when ShowDialog
            // returns.
            this.SelectedAttendee = e.Attendee;

            this.DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null here because InitializeComponent never creates it, so this
            // branch is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 200);
            this.ControlBox = false;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmSelectPrintTestAttendee";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.ResumeLayout(false);
        }
    }
}
