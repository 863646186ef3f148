/*
 * Builds a side menu of five device entries, giving each a localized title and a newly created
 * settings panel, linked through LinkControl and docked to fill its host. InitMenu runs on load
 * outside design mode, and again from ResetMenuItems after a language switch. Each run attaches
 * one shared handler to every entry's SelectStateChanged and selects the ID card reader entry.
 * When an entry becomes selected, the handler raises SelectedMenuChanged carrying that entry.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager;
using System;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls
{
    public partial class UcDeviceMenu : UcBase
    {
        public UcDeviceMenu()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, the entries keep their designer-set titles and a null LinkControl.
            if (!this.DesignMode)
            {
                InitMenu();
            }
        }

        /// <summary>
        /// 解决切换语言包的时候，菜单文字没有即时更新
        /// </summary>
        public void ResetMenuItems()
        {
            foreach (Control item in this.flowLayoutPanel.Controls)
            {
                if (item is UcMenuItem)
                {
                    UcMenuItem ucMenuItem = (UcMenuItem)item;
                    // Old panels are deselected and disposed before InitMenu swaps in new ones; a
                    // LinkControl that is not a UcBase is left undisposed.
                    ucMenuItem.IsSelected = false;
                    if (ucMenuItem.LinkControl is UcBase c4Device)
                    {
                        c4Device.Dispose();
                    }
                }
            }
            // Rereads every resource string, so titles follow the current language, and selects
            // the first entry again.
            InitMenu();
        }

        private void InitMenu()
        {
            ucMenuItemIdCardReader.Title = ResourceVisitor.GetString("DeviceView_Menu_IdCardReader", "身份证读卡器");
            // Each call builds a fresh panel, and the panel's title uses the same resource key as
            // its entry.
            ucMenuItemIdCardReader.LinkControl = new UcDeviceIdCardReaderView
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = ResourceVisitor.GetString("DeviceView_Menu_IdCardReader", "身份证读卡器"),
            };

            ucMenuItemGate.Title = ResourceVisitor.GetString("DeviceView_Menu_Barrier-free_Gate", "无障碍闸机");
            ucMenuItemGate.LinkControl = new UcDeviceGateView
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = ResourceVisitor.GetString("DeviceView_Menu_Barrier-free_Gate", "无障碍闸机"),
            };

            ucMenuItemCamera.Title = ResourceVisitor.GetString("DeviceView_Menu_Camera", "摄像头");
            ucMenuItemCamera.LinkControl = new UcDeviceCamera
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = ResourceVisitor.GetString("DeviceView_Menu_Camera", "摄像头"),
            };

            ucMenuItemPrinter.Title = ResourceVisitor.GetString("DeviceView_Menu_Printer", "打印机");
            ucMenuItemPrinter.LinkControl = new UcDevicePrinter
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = ResourceVisitor.GetString("DeviceView_Menu_Printer", "打印机"),
            };

            ucMenuItemRfid.Title = ResourceVisitor.GetString("DeviceView_Menu_RfidReader", "RFID读卡器");
            ucMenuItemRfid.LinkControl = new UcDeviceRfid
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Title = ResourceVisitor.GetString("DeviceView_Menu_RfidReader", "RFID读卡器"),
            };

            // Every child of flowLayoutPanel must be a UcMenuItem, because this loop casts
            // each one.
            foreach (UcMenuItem item in this.flowLayoutPanel.Controls)
            {
                // Removing before adding leaves exactly one subscription per entry, even after
                // repeated InitMenu calls.
                item.SelectStateChanged -= UcMenuItem_SelectStateChanged;
                item.SelectStateChanged += UcMenuItem_SelectStateChanged;
            }
            // Set after the handlers are attached, so any change notification from this assignment
            // reaches UcMenuItem_SelectStateChanged.
            ucMenuItemIdCardReader.IsSelected = true;
        }

        public event EventHandler<SelectedMenuChangedEventArgs> SelectedMenuChanged;

        protected virtual void OnSelectedMenuChanged(SelectedMenuChangedEventArgs args)
        {
            SelectedMenuChanged?.Invoke(this, args);
        }

        private void UcMenuItem_SelectStateChanged(object sender, SelectStateChangedEventArgs e)
        {
            // Deselection notifications (e.Selected false) are ignored, so only the newly chosen
            // entry is reported.
            if (e.Selected && sender is UcMenuItem ucMenuItem)
            {
                OnSelectedMenuChanged(new SelectedMenuChangedEventArgs(ucMenuItem));
            }
        }
    }
}
