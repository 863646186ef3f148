/*
 * Binds a Gate held in DataContext to an add-or-edit form with network or serial fields,
 * direction-check options, face verification and alarm timings. The constructor stores the given
 * Gate, or a default one, and then builds the controls. OnLoad copies DataContext into the
 * controls, and Shown sizes the form to the sections that are visible. On confirm, CheckData
 * writes each field back into DataContext as it validates it. The presenter then adds or updates
 * the gate, ExternalDeviceMonitor is told which Id changed, and DialogResult closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Repository;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.WinformApp.UserControls.DeviceManager
{
    /// <summary>
    /// The presenter is given this form as its view, so DataContext is the one Gate object that the
    /// form and the presenter both work on.
    /// </summary>
    public class FrmDeviceGate : FrmBase, IDeviceGateView, ISingleEntityOperationView<Gate>
    {
        /// <summary>
        /// Set only in InitView, from whether DataContext.Id is empty. It then decides whether
        /// confirm adds or updates.
        /// </summary>
        private bool isAdd = true;
        /// <summary>
        /// Built in the constructor once the controls exist. Its AddGate, UpdateGate and GetByIp
        /// take no arguments, so each call is made only after CheckData has written the values it
        /// needs into DataContext.
        /// </summary>
        private readonly DeviceGatePersenter _persenter;
        private readonly int initHeight = 550;
        /// <summary>
        /// Used both as a radio caption and as the CommunicationMode value stored on the gate.
        /// radio_CheckedChanged, InitView and CheckData all compare against this one string, so any
        /// other stored mode, including null, opens in serial mode.
        /// </summary>
        private const string tcp = "TCP/IP";
        /// <summary>
        /// CheckData writes this to CommunicationMode whenever radioTcp is not checked, and
        /// radioCom shows it as its caption.
        /// </summary>
        private const string com = "COM";
        /// <summary>
        /// Default type for a new gate and the only item in cmbDeviceType. A stored type other than
        /// this leaves the drop-down list unselected, so its Text is empty and CheckData rejects
        /// it.
        /// </summary>
        private const string deviceType = "G302";
        /// <summary>
        /// Default IP for a new gate. InitView then replaces txtIp's designer text with whatever
        /// DataContext holds.
        /// </summary>
        private const string ip = "192.168.0.222";
        /// <summary>
        /// Default port for a new gate, and the value CheckData stores when a gate is saved in
        /// serial mode.
        /// </summary>
        private const string port = "6012";
        /// <summary>
        /// Default baud for a new gate. It matches one of cmbBaud's items, so InitView can select
        /// it.
        /// </summary>
        private const string baud = "115200";
        /// <summary>
        /// Default frame structure, and also the first item in cmbFrameStructure.
        /// </summary>
        private const string frameStructure = "8N1";
        /// <summary>
        /// The alarm defaults are kept as text because the Gate properties they fill take strings.
        /// CheckData parses them only to validate them.
        /// </summary>
        private const string warnContinue = "200";
        private const string warnInterval = "100";
        /// <summary>
        /// Regex.IsMatch succeeds when the whole text is four dot-separated groups, each from 0 to
        /// 255. "256" fails as a group, while "250" and "09" pass.
        /// </summary>
        private const string ipPattern =
            @"^(([01]?\d?\d|2[0-4]\d|25[0-5])\.){3}([01]?\d?\d|2[0-4]\d|25[0-5])$";
        /// <summary>
        /// CheckData fills this field by field on each confirm attempt, so after an OK result it
        /// holds the values that passed validation.
        /// </summary>
        public Gate DataContext { get; set; }

        /// <summary>
        /// A null argument means add mode with default values. A Gate that is passed in is edited
        /// in place, so the caller's object carries every field CheckData writes.
        /// </summary>
        public FrmDeviceGate(Gate gate = null)
        {
            // A null argument gives add mode because the Gate built below does not assign Id.
            // InitView decides the mode from Id alone.
            if (gate == null)
            {
                // The empty GateName means a confirm in network mode falls back to the IP as the
                // name. The empty SerialPort lets InitView keep the first detected port selected.
                gate = new Gate()
                {
                    DeviceType = deviceType,
                    CommunicationMode = tcp,
                    Ip = ip,
                    GateName = "",
                    Port = port,
                    Baud = baud,
                    SerialPort = "",
                    FrameStructure = frameStructure,
                    IsDirectionCheck = false,
                    WarnContinue = warnContinue,
                    WarnInterval = warnInterval
                };

            }
            DataContext = gate;
            // DataContext is assigned before this call. The designer sets the default radio states
            // before it attaches the CheckedChanged handlers, so no handler runs during
            // construction.
            InitializeComponent();
            // Created last, with this form passed as the view, once DataContext and every control
            // are in place.
            _persenter = new DeviceGatePersenter(this);
        }

        /// <summary>
        /// The controls are filled here rather than in the constructor, so InitView also sees a
        /// DataContext that the caller assigned after construction through the public setter.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitView();
        }

        /// <summary>
        /// Wired to radioTcp and radioCom. It also runs from InitView when radioCom is checked
        /// there, so a serial gate is laid out and measured before Shown.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // A sender that is not a RadioButton makes the cast yield null, and the call then
            // changes nothing.
            var radio = sender as RadioButton;
            if (radio != null)
            {
                // Both radios in a group raise CheckedChanged on a switch. Only the one that
                // became checked acts, so the layout is applied once.
                if (radio.Checked)
                {
                    // The mode is chosen by the radio's Text, which the designer sets from the tcp
                    // and com constants. Changing that Text changes which panel is shown.
                    if (radio.Text == tcp)
                    {
                        panelTcp.Visible = true;
                        panelCom.Visible = false;
                    }
                    else
                    {
                        panelTcp.Visible = false;
                        panelCom.Visible = true;
                    }

                    // Runs only after both panels have their final visibility, so panelBottom's
                    // position reflects the switch.
                    CalHeight();
                }
            }
        }
        /// <summary>
        /// Wired to radioDirection and radioNoDirection. InitView raises it when a stored gate has
        /// direction checking on.
        /// </summary>
        private void radioDirection_CheckedChanged(object sender, EventArgs e)
        {
            var radio = sender as RadioButton;
            if (radio != null)
            {
                if (radio.Checked)
                {
                    // This compares the control Name literally. Any radio that is not
                    // radioNoDirection shows the in/out checkboxes.
                    if (radio.Name == "radioNoDirection")
                    {
                        panelDirection.Visible = false;
                    }
                    else
                    {
                        panelDirection.Visible = true;
                    }

                    CalHeight();
                }
            }
        }

        /// <summary>
        /// Validation runs first and may return early. Add mode assigns a new Id before saving.
        /// Only a successful save notifies the device monitor and sets DialogResult.
        /// </summary>
        private async void btnEnter_Click(object sender, EventArgs e)
        {
            // Disabled for the whole async run so a second click cannot start another save. Every
            // failure path turns it back on, while a success closes the dialog instead.
            btnEnter.Enabled = false;
            bool passValidate = await CheckData();
            if (!passValidate)
            {
                btnEnter.Enabled = true;
                return;
            }

            if (isAdd)
            {
                // The Id is set before AddGate so that the saved record and the monitor message
                // carry the same Id. An empty returned id counts as failure.
                DataContext.Id = IdGenerator.GenerateNew();
                // If AddGate fails, the generated Id stays on DataContext but isAdd is still true,
                // so the next confirm assigns a fresh Id.
                string id = await _persenter.AddGate();
                if (string.IsNullOrEmpty(id))
                {
                    this.ShowWarning("添加失败", "警告");
                    btnEnter.Enabled = true;
                    return;
                }

                // The monitor receives the gate's Id as DeviceName and "add" as the setting. The
                // update branch sends "update" instead.
                ExternalDeviceMonitor.Instance.EnableOrDisableDevice(new EnableOrDisableDeviceMessage()
                {
                    DeviceType = DeviceType.gate,
                    DeviceName = DataContext.Id,
                    DeviceSetting = "add"
                });
            }
            else
            {
                // Update mode keeps the Id that InitView loaded. A false result leaves the form
                // open for another try.
                bool success = await _persenter.UpdateGate();
                if (!success)
                {
                    this.ShowWarning("更新失败", "警告");
                    btnEnter.Enabled = true;
                    return;
                }

                ExternalDeviceMonitor.Instance.EnableOrDisableDevice(new EnableOrDisableDeviceMessage()
                {
                    DeviceType = DeviceType.gate,
                    DeviceName = DataContext.Id,
                    DeviceSetting = "update"
                });
            }

            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Shared by the title close button and the cancel button. Edits already copied into
            // DataContext by a failed CheckData stay on that object.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Other states follow by adding the designer heights. Serial mode with direction checking
        /// gives 48+89+213+163+44+114+0+50 = 721 and a height of 741. Every panel has zero margin,
        /// which is why the sum equals panelBottom.Bottom.
        /// </summary>
        private void CalHeight()
        {
            // The FlowLayoutPanel stacks the panels and skips hidden ones, so panelBottom's bottom
            // edge tracks what is visible. With the designer heights 48+89+167+163+114+0+50 (TCP,
            // no direction check), it is 631, giving a height of 651.
            this.Height = panelBottom.Bottom + 20;
        }

        /// <summary>
        /// Fills every input from DataContext and sets isAdd. It does not validate, so stored
        /// values that match no combo item simply show as blank.
        /// </summary>
        private void InitView()
        {
            // If no serial ports exist, the combo stays empty, and CheckData later rejects serial
            // mode with an empty port.
            string[] serialPorts = System.IO.Ports.SerialPort.GetPortNames();
            if (serialPorts.Length > 0)
            {
                // With DataSource set, Items holds the detected port names, and the later IndexOf
                // on the stored SerialPort searches these names.
                cmbSerialPort.DataSource = serialPorts;
                cmbSerialPort.SelectedIndex = 0;
            }

            // Add mode is chosen by an empty Id, not by whether the constructor received a Gate.
            isAdd = string.IsNullOrEmpty(DataContext.Id);
            if (isAdd)
            {
                lblTitle.Text = "添加无障碍闸机";
            }
            else
            {
                lblTitle.Text = "编辑无障碍闸机";
            }

            // This is an exact, case-sensitive comparison, so a stored "tcp/ip" would not count as
            // network mode.
            bool isTcp = DataContext.CommunicationMode == tcp;
            // IndexOf returns -1 when the stored value is not an item, and SelectedIndex -1 clears
            // the selection. The same applies to the baud and frame combos below, and to the
            // serial port when one is stored.
            cmbDeviceType.SelectedIndex = cmbDeviceType.Items.IndexOf(DataContext.DeviceType);
            // Setting Checked to false does not check radioCom, so radioCom is set as well. The
            // panels are also set directly below.
            radioTcp.Checked = isTcp;
            // When isTcp is false, this assignment checks radioCom and raises
            // radio_CheckedChanged, which shows panelCom and calls CalHeight at once.
            radioCom.Checked = !isTcp;
            txtIp.Text = DataContext.Ip;
            // Both name boxes get the same GateName, so the name survives a switch between network
            // and serial mode before confirming.
            txtGateName1.Text = DataContext.GateName;
            txtPort.Text = DataContext.Port;
            txtGateName2.Text = DataContext.GateName;
            // An empty stored port keeps the first detected port selected. A stored port that is
            // not among the detected names gives -1 and clears the selection, and a confirm in
            // serial mode then fails because the port is empty.
            if (!string.IsNullOrEmpty(DataContext.SerialPort))
            {
                cmbSerialPort.SelectedIndex = cmbSerialPort.Items.IndexOf(DataContext.SerialPort);
            }
            cmbBaud.SelectedIndex = cmbBaud.Items.IndexOf(DataContext.Baud);
            cmbFrameStructure.SelectedIndex = cmbFrameStructure.Items.IndexOf(DataContext.FrameStructure);
            // Only radioDirection is set. Checking it clears radioNoDirection through their shared
            // parent panel and raises radioDirection_CheckedChanged. False leaves the designer's
            // check on radioNoDirection.
            radioDirection.Checked = DataContext.IsDirectionCheck;
            // The in/out flags are copied even when direction checking is off. CheckData clears
            // them in that case.
            ckIn.Checked = DataContext.IsCheckIn;
            ckOut.Checked = DataContext.IsCheckOut;
            ckFaceIdentify.Checked = DataContext.FaceIdentify;

            // The alarm values are shown as stored, without parsing.
            txtWarnContinue.Text = DataContext.WarnContinue;
            txtWarnInterval.Text = DataContext.WarnInterval;

            // The visibility here is set without CalHeight. The height is computed later in the
            // Shown handler.
            if (isTcp)
            {
                panelTcp.Visible = true;
                panelCom.Visible = false;
            }
            else
            {
                panelTcp.Visible = false;
                panelCom.Visible = true;
            }

            if (DataContext.IsDirectionCheck)
            {
                panelDirection.Visible = true;
            }
            else
            {
                panelDirection.Visible = false;
            }
        }

        /// <summary>
        /// Each value is copied into DataContext before it is checked, and the first failure shows
        /// a warning and returns false. A failed run therefore leaves the earlier fields already
        /// updated.
        /// </summary>
        private async Task<bool> CheckData()
        {
            // The status is reset on every confirm attempt, before any check runs.
            DataContext.Status = "未连接";

            // A drop-down list's Text is the selected item or empty, so an unselected type fails
            // here, before the other inputs are read.
            DataContext.DeviceType = cmbDeviceType.Text.Trim();
            if (string.IsNullOrEmpty(DataContext.DeviceType))
            {
                this.ShowWarning("设备类型不能为空", "警告");
                return false;
            }
            // Copied before the mode-specific checks, so it is updated even when a later check
            // fails.
            DataContext.FaceIdentify = ckFaceIdentify.Checked;
            if (radioTcp.Checked)
            {
                DataContext.CommunicationMode = tcp;
                DataContext.Ip = txtIp.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.Ip))
                {
                    this.ShowWarning("IP地址不能为空", "警告");
                    return false;
                }

                if (!System.Text.RegularExpressions.Regex.IsMatch(DataContext.Ip, ipPattern))
                {
                    this.ShowWarning("IP地址格式不正确", "警告");
                    return false;
                }

                // This runs only after Ip has been written to DataContext. In add mode Id is
                // empty, so any existing gate with this IP is a clash. In edit mode a match on the
                // gate's own Id is allowed.
                Gate currentGate = await _persenter.GetByIp();
                // With Id "A" editing its own IP, GetByIp returns gate "A" and the check passes. A
                // different gate "B" with that IP stops the save.
                if (currentGate != null && currentGate.Id != DataContext.Id)
                {
                    this.ShowWarning("IP地址已存在", "警告");
                    return false;
                }

                // The name is read after the IP is checked, so the fallback below uses the
                // validated, trimmed IP.
                DataContext.GateName = txtGateName1.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.GateName))
                {
                    // A blank name in network mode falls back to the IP text. In serial mode a
                    // blank name is rejected instead.
                    DataContext.GateName = DataContext.Ip;
                }
                // Port is only checked for being non-empty, and its text is stored as typed.
                DataContext.Port = txtPort.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.Port))
                {
                    this.ShowWarning("端口不能为空", "警告");
                    return false;
                }
            }
            else
            {
                DataContext.CommunicationMode = com;
                // Serial mode clears the IP and resets the port to the default constant, so no
                // network settings remain on a serial gate.
                DataContext.Ip = "";
                DataContext.Port = port;
                // Serial mode takes the name from txtGateName2 and, unlike network mode, has no
                // fallback.
                DataContext.GateName = txtGateName2.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.GateName))
                {
                    this.ShowWarning("设备名称不能为空", "警告");
                    return false;
                }
                // Text is empty when no port was detected or the stored one was not found, and
                // this check rejects that.
                DataContext.SerialPort = cmbSerialPort.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.SerialPort))
                {
                    this.ShowWarning("串口不能为空", "警告");
                    return false;
                }
                DataContext.Baud = cmbBaud.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.Baud))
                {
                    this.ShowWarning("波特率不能为空", "警告");
                    return false;
                }
                DataContext.FrameStructure = cmbFrameStructure.Text.Trim();
                if (string.IsNullOrEmpty(DataContext.FrameStructure))
                {
                    this.ShowWarning("帧结构不能为空", "警告");
                    return false;
                }
            }

            // Written before the in/out checks, so a failed direction check still leaves this flag
            // stored on DataContext.
            DataContext.IsDirectionCheck = radioDirection.Checked;
            // Direction checking requires at least one of in or out. When it is off, both flags
            // are cleared, whatever the checkboxes show.
            if (DataContext.IsDirectionCheck)
            {
                DataContext.IsCheckIn = ckIn.Checked;
                DataContext.IsCheckOut = ckOut.Checked;
                // Either box or both may be ticked. The check fails only when neither is ticked.
                if (!DataContext.IsCheckIn
                    && !DataContext.IsCheckOut)
                {
                    this.ShowWarning("请选择签到方向", "警告");
                    return false;
                }
            }
            else
            {
                DataContext.IsCheckIn = false;
                DataContext.IsCheckOut = false;
            }

            DataContext.WarnContinue = txtWarnContinue.Text.Trim();
            if (string.IsNullOrEmpty(DataContext.WarnContinue))
            {
                this.ShowWarning("报警持续时间不能为空", "警告");
                return false;
            }

            // The trimmed text is stored, not the parsed number. "abc" and "3000000000" fail
            // TryParse, and "-5" parses but is rejected as negative. "0" is accepted.
            if (!Int32.TryParse(DataContext.WarnContinue, out int warnContinue))
            {
                this.ShowWarning("报警持续时间格式不正确", "警告");
                return false;
            }
            if (warnContinue < 0)
            {
                this.ShowWarning("报警持续时间格式不正确", "警告");
                return false;
            }

            DataContext.WarnInterval = txtWarnInterval.Text.Trim();
            if (string.IsNullOrEmpty(DataContext.WarnInterval))
            {
                this.ShowWarning("报警时间间隔不能为空", "警告");
                return false;
            }
            // The same rules apply as for the duration: it must be non-empty, fit in Int32 and not
            // be negative.
            if (!Int32.TryParse(DataContext.WarnInterval, out int warnInterval))
            {
                this.ShowWarning("报警时间间隔格式不正确", "警告");
                return false;
            }
            if (warnInterval < 0)
            {
                this.ShowWarning("报警时间间隔格式不正确", "警告");
                return false;
            }
            // Reached only when every field is in DataContext and valid. The click handler then
            // saves.
            return true;
        }

        /// <summary>
        /// This runs after layout, so CalHeight sees the final panel positions. It also replaces
        /// each input border's designer color with the shared default.
        /// </summary>
        private void FrmDeviceGate_Shown(object sender, EventArgs e)
        {
            // Shown runs after OnLoad, so any panel visibility that InitView set is already final
            // when the height is measured.
            CalHeight();
            // Setting the color at run time overrides the fixed border color that the designer
            // gave all ten input borders.
            borderPanelIpAddr.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelType.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelSerialPort.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelGateName2.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelGateName1.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelFrameStructure.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelBaud.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelPort.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelWarnContinue.BorderColor = Builtin.DefaultPanelBorderColor;
            borderPanelWarnInterval.BorderColor = Builtin.DefaultPanelBorderColor;
        }

        private IContainer components;

        /// <summary>
        /// The components container is disposed only when disposing managed resources. The base
        /// form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here. The child controls are left to
            // base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree inside a FlowLayoutPanel, so that hiding panelTcp, panelCom or
        /// panelDirection moves the later panels up. btnClose and btnCancel share one Click
        /// handler. Each radio pair shares one CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.btnClose = new MouseEnterStyleExButton();
            this.lblTitle = new Label();
            this.panel2 = new Panel();
            this.borderPanelType = new AutoDrawBorderPanel();
            this.cmbDeviceType = new ComboBox();
            this.radioCom = new RadioButton();
            this.radioTcp = new RadioButton();
            this.label2 = new Label();
            this.label1 = new Label();
            this.panelTcp = new Panel();
            this.borderPanelIpAddr = new AutoDrawBorderPanel();
            this.txtIp = new TipTextBox();
            this.txtPort = new TipTextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtGateName1 = new TipTextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.panelCom = new Panel();
            this.borderPanelFrameStructure = new AutoDrawBorderPanel();
            this.cmbFrameStructure = new ComboBox();
            this.borderPanelBaud = new AutoDrawBorderPanel();
            this.cmbBaud = new ComboBox();
            this.borderPanelSerialPort = new AutoDrawBorderPanel();
            this.cmbSerialPort = new ComboBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.txtGateName2 = new TipTextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.panel3 = new Panel();
            this.label21 = new Label();
            this.label20 = new Label();
            this.radioDirection = new RadioButton();
            this.radioNoDirection = new RadioButton();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.panelDirection = new Panel();
            this.panel5 = new Panel();
            this.ckOut = new CheckBox();
            this.ckIn = new CheckBox();
            this.label22 = new Label();
            this.panelWarnContinue = new Panel();
            this.txtWarnInterval = new TipTextBox();
            this.txtWarnContinue = new TipTextBox();
            this.label27 = new Label();
            this.label26 = new Label();
            this.label25 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.panel6 = new Panel();
            this.panelBottom = new Panel();
            this.btnEnter = new MouseEnterStyleExButton();
            this.btnCancel = new MouseEnterStyleExButton();
            this.borderPanelGateName1 = new AutoDrawBorderPanel();
            this.borderPanelPort = new AutoDrawBorderPanel();
            this.borderPanelGateName2 = new AutoDrawBorderPanel();
            this.label28 = new Label();
            this.borderPanelWarnContinue = new AutoDrawBorderPanel();
            this.borderPanelWarnInterval = new AutoDrawBorderPanel();
            this.label29 = new Label();
            this.label30 = new Label();
            this.ckFaceIdentify = new CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.borderPanelType.SuspendLayout();
            this.panelTcp.SuspendLayout();
            this.borderPanelIpAddr.SuspendLayout();
            this.panelCom.SuspendLayout();
            this.borderPanelFrameStructure.SuspendLayout();
            this.borderPanelBaud.SuspendLayout();
            this.borderPanelSerialPort.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDirection.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelWarnContinue.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.borderPanelGateName1.SuspendLayout();
            this.borderPanelPort.SuspendLayout();
            this.borderPanelGateName2.SuspendLayout();
            this.borderPanelWarnContinue.SuspendLayout();
            this.borderPanelWarnInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoScrollMinSize = new Size(10, 0);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panelTcp);
            this.flowLayoutPanel1.Controls.Add(this.panelCom);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Controls.Add(this.panelDirection);
            this.flowLayoutPanel1.Controls.Add(this.panelWarnContinue);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.panelBottom);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(600, 1000);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 48);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = Properties.Resources.icon_close_14_14;
            this.btnClose.BackgroundImageLayout = ImageLayout.Center;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseDownBackColor = Color.Gainsboro;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new Point(574, 13);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.MouseEnterBackColor = Color.Empty;
            this.btnClose.MouseEnterBackgroundImage = null;
            this.btnClose.MouseEnterFont = null;
            this.btnClose.MouseEnterForeColor = Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.NotSupportBackgroundImage = null;
            this.btnClose.NotSupportFont = null;
            this.btnClose.NotSupportForeColor = Color.Empty;
            this.btnClose.NotSupportLanClientModel = false;
            this.btnClose.NotSupportOfflineModel = false;
            this.btnClose.NotSupportPartialClientModel = false;
            this.btnClose.Selectable = false;
            this.btnClose.Size = new Size(14, 14);
            this.btnClose.TabIndex = 10004;
            this.btnClose.ToolTipText = null;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(21, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(107, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "添加无障碍闸机";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.borderPanelType);
            this.panel2.Controls.Add(this.radioCom);
            this.panel2.Controls.Add(this.radioTcp);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new Point(0, 48);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(600, 89);
            this.panel2.TabIndex = 1;
            // 
            // borderPanelType
            // 
            this.borderPanelType.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelType.BackColor = Color.Transparent;
            this.borderPanelType.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelType.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelType.BorderType = BorderType.All;
            this.borderPanelType.Controls.Add(this.cmbDeviceType);
            this.borderPanelType.Location = new Point(115, 10);
            this.borderPanelType.Margin = new Padding(0);
            this.borderPanelType.Name = "borderPanelType";
            this.borderPanelType.Size = new Size(450, 40);
            this.borderPanelType.TabIndex = 115;
            this.borderPanelType.ViewImage = null;
            this.borderPanelType.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.BackColor = Color.White;
            this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FlatStyle = FlatStyle.Flat;
            this.cmbDeviceType.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.cmbDeviceType.ForeColor = SystemColors.WindowText;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] { deviceType });
            this.cmbDeviceType.Location = new Point(5, 6);
            this.cmbDeviceType.Margin = new Padding(0);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new Size(438, 28);
            this.cmbDeviceType.TabIndex = 0;
            // 
            // radioCom
            // 
            this.radioCom.AutoSize = true;
            this.radioCom.Cursor = Cursors.Hand;
            this.radioCom.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.radioCom.Location = new Point(215, 63);
            this.radioCom.Margin = new Padding(0);
            this.radioCom.Name = "radioCom";
            this.radioCom.Size = new Size(61, 24);
            this.radioCom.TabIndex = 21;
            this.radioCom.Text = com;
            this.radioCom.UseVisualStyleBackColor = true;
            this.radioCom.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // radioTcp
            // 
            this.radioTcp.AutoSize = true;
            this.radioTcp.Checked = true;
            this.radioTcp.Cursor = Cursors.Hand;
            this.radioTcp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.radioTcp.Location = new Point(115, 63);
            this.radioTcp.Margin = new Padding(0);
            this.radioTcp.Name = "radioTcp";
            this.radioTcp.Size = new Size(72, 24);
            this.radioTcp.TabIndex = 20;
            this.radioTcp.TabStop = true;
            this.radioTcp.Text = tcp;
            this.radioTcp.UseVisualStyleBackColor = true;
            this.radioTcp.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(49, 50, 57);
            this.label2.Location = new Point(22, 69);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "通信方式";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(49, 50, 57);
            this.label1.Location = new Point(22, 22);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "设备类型";
            // 
            // panelTcp
            // 
            this.panelTcp.Controls.Add(this.borderPanelPort);
            this.panelTcp.Controls.Add(this.borderPanelGateName1);
            this.panelTcp.Controls.Add(this.borderPanelIpAddr);
            this.panelTcp.Controls.Add(this.label7);
            this.panelTcp.Controls.Add(this.label8);
            this.panelTcp.Controls.Add(this.label5);
            this.panelTcp.Controls.Add(this.label6);
            this.panelTcp.Controls.Add(this.label4);
            this.panelTcp.Controls.Add(this.label3);
            this.panelTcp.Location = new Point(0, 137);
            this.panelTcp.Margin = new Padding(0);
            this.panelTcp.Name = "panelTcp";
            this.panelTcp.Size = new Size(600, 167);
            this.panelTcp.TabIndex = 2;
            // 
            // borderPanelIpAddr
            // 
            this.borderPanelIpAddr.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelIpAddr.BackColor = Color.Transparent;
            this.borderPanelIpAddr.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelIpAddr.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelIpAddr.BorderType = BorderType.All;
            this.borderPanelIpAddr.Controls.Add(this.txtIp);
            this.borderPanelIpAddr.Location = new Point(115, 10);
            this.borderPanelIpAddr.Margin = new Padding(0);
            this.borderPanelIpAddr.Name = "borderPanelIpAddr";
            this.borderPanelIpAddr.Size = new Size(450, 40);
            this.borderPanelIpAddr.TabIndex = 119;
            this.borderPanelIpAddr.ViewImage = null;
            this.borderPanelIpAddr.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // txtIp
            // 
            this.txtIp.BackColor = Color.White;
            this.txtIp.BorderStyle = BorderStyle.None;
            this.txtIp.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtIp.Location = new Point(5, 9);
            this.txtIp.Margin = new Padding(0);
            this.txtIp.Name = "txtIp";
            this.txtIp.ShowBorder = false;
            this.txtIp.Size = new Size(438, 19);
            this.txtIp.TabIndex = 19;
            this.txtIp.Text = "192.168.0.22";
            this.txtIp.TipColor = Color.FromArgb(182, 182, 182);
            this.txtIp.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtIp.TipText = "";
            // 
            // txtPort
            // 
            this.txtPort.BackColor = Color.White;
            this.txtPort.BorderStyle = BorderStyle.None;
            this.txtPort.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPort.Location = new Point(6, 9);
            this.txtPort.Margin = new Padding(0);
            this.txtPort.Name = "txtPort";
            this.txtPort.ShowBorder = false;
            this.txtPort.Size = new Size(437, 19);
            this.txtPort.TabIndex = 25;
            this.txtPort.Text = port;
            this.txtPort.TipColor = Color.FromArgb(182, 182, 182);
            this.txtPort.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPort.TipText = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(58, 135);
            this.label7.Margin = new Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(14, 14);
            this.label7.TabIndex = 24;
            this.label7.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label8.ForeColor = Color.FromArgb(49, 50, 57);
            this.label8.Location = new Point(22, 134);
            this.label8.Margin = new Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(37, 19);
            this.label8.TabIndex = 23;
            this.label8.Text = "端口";
            // 
            // txtGateName1
            // 
            this.txtGateName1.BackColor = Color.White;
            this.txtGateName1.BorderStyle = BorderStyle.None;
            this.txtGateName1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtGateName1.Location = new Point(5, 9);
            this.txtGateName1.Margin = new Padding(0);
            this.txtGateName1.Name = "txtGateName1";
            this.txtGateName1.ShowBorder = false;
            this.txtGateName1.Size = new Size(438, 19);
            this.txtGateName1.TabIndex = 22;
            this.txtGateName1.Text = "192.168.0.22";
            this.txtGateName1.TipColor = Color.FromArgb(182, 182, 182);
            this.txtGateName1.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtGateName1.TipText = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(88, 79);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 14);
            this.label5.TabIndex = 21;
            this.label5.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label6.ForeColor = Color.FromArgb(49, 50, 57);
            this.label6.Location = new Point(22, 78);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 19);
            this.label6.TabIndex = 20;
            this.label6.Text = "设备名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(74, 23);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(49, 50, 57);
            this.label3.Location = new Point(22, 22);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(51, 19);
            this.label3.TabIndex = 3;
            this.label3.Text = "IP地址";
            // 
            // panelCom
            // 
            this.panelCom.Controls.Add(this.borderPanelGateName2);
            this.panelCom.Controls.Add(this.borderPanelFrameStructure);
            this.panelCom.Controls.Add(this.borderPanelBaud);
            this.panelCom.Controls.Add(this.borderPanelSerialPort);
            this.panelCom.Controls.Add(this.label15);
            this.panelCom.Controls.Add(this.label16);
            this.panelCom.Controls.Add(this.label13);
            this.panelCom.Controls.Add(this.label14);
            this.panelCom.Controls.Add(this.label11);
            this.panelCom.Controls.Add(this.label12);
            this.panelCom.Controls.Add(this.label9);
            this.panelCom.Controls.Add(this.label10);
            this.panelCom.Location = new Point(0, 304);
            this.panelCom.Margin = new Padding(0);
            this.panelCom.Name = "panelCom";
            this.panelCom.Size = new Size(600, 213);
            this.panelCom.TabIndex = 3;
            this.panelCom.Visible = false;
            // 
            // borderPanelFrameStructure
            // 
            this.borderPanelFrameStructure.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelFrameStructure.BackColor = Color.Transparent;
            this.borderPanelFrameStructure.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelFrameStructure.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelFrameStructure.BorderType = BorderType.All;
            this.borderPanelFrameStructure.Controls.Add(this.cmbFrameStructure);
            this.borderPanelFrameStructure.Location = new Point(115, 164);
            this.borderPanelFrameStructure.Margin = new Padding(0);
            this.borderPanelFrameStructure.Name = "borderPanelFrameStructure";
            this.borderPanelFrameStructure.Size = new Size(450, 40);
            this.borderPanelFrameStructure.TabIndex = 118;
            this.borderPanelFrameStructure.ViewImage = null;
            this.borderPanelFrameStructure.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // cmbFrameStructure
            // 
            this.cmbFrameStructure.BackColor = Color.White;
            this.cmbFrameStructure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFrameStructure.FlatStyle = FlatStyle.Flat;
            this.cmbFrameStructure.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbFrameStructure.ForeColor = SystemColors.WindowText;
            this.cmbFrameStructure.FormattingEnabled = true;
            this.cmbFrameStructure.Items.AddRange(new object[] { frameStructure, "801", "8E1" });
            this.cmbFrameStructure.Location = new Point(4, 6);
            this.cmbFrameStructure.Margin = new Padding(0);
            this.cmbFrameStructure.Name = "cmbFrameStructure";
            this.cmbFrameStructure.Size = new Size(439, 28);
            this.cmbFrameStructure.TabIndex = 28;
            // 
            // borderPanelBaud
            // 
            this.borderPanelBaud.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelBaud.BackColor = Color.Transparent;
            this.borderPanelBaud.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelBaud.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelBaud.BorderType = BorderType.All;
            this.borderPanelBaud.Controls.Add(this.cmbBaud);
            this.borderPanelBaud.Location = new Point(115, 111);
            this.borderPanelBaud.Margin = new Padding(0);
            this.borderPanelBaud.Name = "borderPanelBaud";
            this.borderPanelBaud.Size = new Size(450, 40);
            this.borderPanelBaud.TabIndex = 117;
            this.borderPanelBaud.ViewImage = null;
            this.borderPanelBaud.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // cmbBaud
            // 
            this.cmbBaud.BackColor = Color.White;
            this.cmbBaud.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaud.FlatStyle = FlatStyle.Flat;
            this.cmbBaud.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbBaud.ForeColor = SystemColors.WindowText;
            this.cmbBaud.FormattingEnabled = true;
            this.cmbBaud.Items.AddRange(new object[] {
                "110", "300", "600", "1200", "2400", "4800", "7200", "9600",
                "14400", "19200", "38400", "56000", "57600", baud, "128000", "256000" });
            this.cmbBaud.Location = new Point(6, 7);
            this.cmbBaud.Margin = new Padding(0);
            this.cmbBaud.Name = "cmbBaud";
            this.cmbBaud.Size = new Size(437, 28);
            this.cmbBaud.TabIndex = 28;
            // 
            // borderPanelSerialPort
            // 
            this.borderPanelSerialPort.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelSerialPort.BackColor = Color.Transparent;
            this.borderPanelSerialPort.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelSerialPort.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelSerialPort.BorderType = BorderType.All;
            this.borderPanelSerialPort.Controls.Add(this.cmbSerialPort);
            this.borderPanelSerialPort.Location = new Point(115, 60);
            this.borderPanelSerialPort.Margin = new Padding(0);
            this.borderPanelSerialPort.Name = "borderPanelSerialPort";
            this.borderPanelSerialPort.Size = new Size(450, 40);
            this.borderPanelSerialPort.TabIndex = 116;
            this.borderPanelSerialPort.ViewImage = null;
            this.borderPanelSerialPort.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.BackColor = Color.White;
            this.cmbSerialPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSerialPort.FlatStyle = FlatStyle.Flat;
            this.cmbSerialPort.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cmbSerialPort.ForeColor = SystemColors.WindowText;
            this.cmbSerialPort.FormattingEnabled = true;
            this.cmbSerialPort.Location = new Point(4, 6);
            this.cmbSerialPort.Margin = new Padding(0);
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.Size = new Size(439, 28);
            this.cmbSerialPort.TabIndex = 28;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(73, 174);
            this.label15.Margin = new Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(14, 14);
            this.label15.TabIndex = 30;
            this.label15.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label16.ForeColor = Color.FromArgb(49, 50, 57);
            this.label16.Location = new Point(22, 173);
            this.label16.Margin = new Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(51, 19);
            this.label16.TabIndex = 29;
            this.label16.Text = "帧结构";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label13.ForeColor = Color.Red;
            this.label13.Location = new Point(73, 122);
            this.label13.Margin = new Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(14, 14);
            this.label13.TabIndex = 27;
            this.label13.Text = "*";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label14.ForeColor = Color.FromArgb(49, 50, 57);
            this.label14.Location = new Point(22, 122);
            this.label14.Margin = new Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(51, 19);
            this.label14.TabIndex = 26;
            this.label14.Text = "波特率";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label11.ForeColor = Color.Red;
            this.label11.Location = new Point(58, 71);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(14, 14);
            this.label11.TabIndex = 27;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label12.ForeColor = Color.FromArgb(49, 50, 57);
            this.label12.Location = new Point(22, 71);
            this.label12.Margin = new Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(37, 19);
            this.label12.TabIndex = 26;
            this.label12.Text = "串口";
            // 
            // txtGateName2
            // 
            this.txtGateName2.BackColor = Color.White;
            this.txtGateName2.BorderStyle = BorderStyle.None;
            this.txtGateName2.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtGateName2.Location = new Point(6, 9);
            this.txtGateName2.Margin = new Padding(0);
            this.txtGateName2.Name = "txtGateName2";
            this.txtGateName2.ShowBorder = false;
            this.txtGateName2.Size = new Size(437, 19);
            this.txtGateName2.TabIndex = 25;
            this.txtGateName2.TipColor = Color.FromArgb(182, 182, 182);
            this.txtGateName2.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtGateName2.TipText = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label9.ForeColor = Color.Red;
            this.label9.Location = new Point(88, 22);
            this.label9.Margin = new Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(14, 14);
            this.label9.TabIndex = 24;
            this.label9.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label10.ForeColor = Color.FromArgb(49, 50, 57);
            this.label10.Location = new Point(22, 22);
            this.label10.Margin = new Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 19);
            this.label10.TabIndex = 23;
            this.label10.Text = "设备名称";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ckFaceIdentify);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.radioDirection);
            this.panel3.Controls.Add(this.radioNoDirection);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Location = new Point(0, 517);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(600, 163);
            this.panel3.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label21.ForeColor = Color.FromArgb(182, 182, 182);
            this.label21.Location = new Point(237, 135);
            this.label21.Margin = new Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(140, 17);
            this.label21.TabIndex = 25;
            this.label21.Text = "适用于闸机红外线已开启";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label20.ForeColor = Color.FromArgb(182, 182, 182);
            this.label20.Location = new Point(266, 103);
            this.label20.Margin = new Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(140, 17);
            this.label20.TabIndex = 24;
            this.label20.Text = "适用于闸机红外线未开启";
            // 
            // radioDirection
            // 
            this.radioDirection.AutoSize = true;
            this.radioDirection.Cursor = Cursors.Hand;
            this.radioDirection.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.radioDirection.Location = new Point(115, 129);
            this.radioDirection.Margin = new Padding(0);
            this.radioDirection.Name = "radioDirection";
            this.radioDirection.Size = new Size(125, 24);
            this.radioDirection.TabIndex = 23;
            this.radioDirection.Text = "按签到方向检测";
            this.radioDirection.UseVisualStyleBackColor = true;
            this.radioDirection.CheckedChanged += new EventHandler(this.radioDirection_CheckedChanged);
            // 
            // radioNoDirection
            // 
            this.radioNoDirection.AutoSize = true;
            this.radioNoDirection.Checked = true;
            this.radioNoDirection.Cursor = Cursors.Hand;
            this.radioNoDirection.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.radioNoDirection.Location = new Point(115, 97);
            this.radioNoDirection.Margin = new Padding(0);
            this.radioNoDirection.Name = "radioNoDirection";
            this.radioNoDirection.Size = new Size(153, 24);
            this.radioNoDirection.TabIndex = 22;
            this.radioNoDirection.TabStop = true;
            this.radioNoDirection.Text = "无需按签到方向检测";
            this.radioNoDirection.UseVisualStyleBackColor = true;
            this.radioNoDirection.CheckedChanged += new EventHandler(this.radioDirection_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label19.ForeColor = Color.FromArgb(49, 50, 57);
            this.label19.Location = new Point(22, 78);
            this.label19.Margin = new Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(135, 19);
            this.label19.TabIndex = 3;
            this.label19.Text = "检测非法卡报警规则";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label18.ForeColor = Color.FromArgb(182, 182, 182);
            this.label18.Location = new Point(112, 44);
            this.label18.Margin = new Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(292, 17);
            this.label18.TabIndex = 2;
            this.label18.Text = "（ 闸机设备上的红外线开启后将自动获取签到方向 ）";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label17.ForeColor = Color.FromArgb(49, 50, 57);
            this.label17.Location = new Point(21, 42);
            this.label17.Margin = new Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(93, 19);
            this.label17.TabIndex = 1;
            this.label17.Text = "签到方向获取";
            // 
            // panelDirection
            // 
            this.panelDirection.Controls.Add(this.panel5);
            this.panelDirection.Location = new Point(0, 680);
            this.panelDirection.Margin = new Padding(0);
            this.panelDirection.Name = "panelDirection";
            this.panelDirection.Size = new Size(600, 44);
            this.panelDirection.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ckOut);
            this.panel5.Controls.Add(this.ckIn);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Location = new Point(115, 1);
            this.panel5.Margin = new Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(430, 41);
            this.panel5.TabIndex = 0;
            // 
            // ckOut
            // 
            this.ckOut.AutoSize = true;
            this.ckOut.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ckOut.Location = new Point(225, 10);
            this.ckOut.Margin = new Padding(0);
            this.ckOut.Name = "ckOut";
            this.ckOut.Size = new Size(51, 21);
            this.ckOut.TabIndex = 4;
            this.ckOut.Text = "签出";
            this.ckOut.UseVisualStyleBackColor = true;
            // 
            // ckIn
            // 
            this.ckIn.AutoSize = true;
            this.ckIn.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ckIn.Location = new Point(154, 10);
            this.ckIn.Margin = new Padding(0);
            this.ckIn.Name = "ckIn";
            this.ckIn.Size = new Size(51, 21);
            this.ckIn.TabIndex = 3;
            this.ckIn.Text = "签入";
            this.ckIn.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label22.Location = new Point(43, 10);
            this.label22.Margin = new Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new Size(92, 17);
            this.label22.TabIndex = 2;
            this.label22.Text = "请选择签到方向";
            // 
            // panelWarnContinue
            // 
            this.panelWarnContinue.Controls.Add(this.borderPanelWarnInterval);
            this.panelWarnContinue.Controls.Add(this.borderPanelWarnContinue);
            this.panelWarnContinue.Controls.Add(this.label28);
            this.panelWarnContinue.Controls.Add(this.label27);
            this.panelWarnContinue.Controls.Add(this.label26);
            this.panelWarnContinue.Controls.Add(this.label25);
            this.panelWarnContinue.Controls.Add(this.label23);
            this.panelWarnContinue.Controls.Add(this.label24);
            this.panelWarnContinue.Location = new Point(0, 724);
            this.panelWarnContinue.Margin = new Padding(0);
            this.panelWarnContinue.Name = "panelWarnContinue";
            this.panelWarnContinue.Size = new Size(600, 114);
            this.panelWarnContinue.TabIndex = 6;
            // 
            // txtWarnInterval
            // 
            this.txtWarnInterval.BackColor = Color.White;
            this.txtWarnInterval.BorderStyle = BorderStyle.None;
            this.txtWarnInterval.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtWarnInterval.Location = new Point(6, 6);
            this.txtWarnInterval.Margin = new Padding(0);
            this.txtWarnInterval.Name = "txtWarnInterval";
            this.txtWarnInterval.ShowBorder = false;
            this.txtWarnInterval.Size = new Size(84, 19);
            this.txtWarnInterval.TabIndex = 33;
            this.txtWarnInterval.Text = warnInterval;
            this.txtWarnInterval.TipColor = Color.FromArgb(182, 182, 182);
            this.txtWarnInterval.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtWarnInterval.TipText = "";
            // 
            // txtWarnContinue
            // 
            this.txtWarnContinue.BackColor = Color.White;
            this.txtWarnContinue.BorderStyle = BorderStyle.None;
            this.txtWarnContinue.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtWarnContinue.Location = new Point(7, 6);
            this.txtWarnContinue.Margin = new Padding(0);
            this.txtWarnContinue.Name = "txtWarnContinue";
            this.txtWarnContinue.ShowBorder = false;
            this.txtWarnContinue.Size = new Size(84, 19);
            this.txtWarnContinue.TabIndex = 32;
            this.txtWarnContinue.Text = warnContinue;
            this.txtWarnContinue.TipColor = Color.FromArgb(182, 182, 182);
            this.txtWarnContinue.TipFont = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtWarnContinue.TipText = "";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label27.ForeColor = Color.Black;
            this.label27.Location = new Point(311, 75);
            this.label27.Name = "label27";
            this.label27.Size = new Size(37, 20);
            this.label27.TabIndex = 29;
            this.label27.Text = "毫秒";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.Transparent;
            this.label26.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label26.ForeColor = Color.Black;
            this.label26.Location = new Point(111, 73);
            this.label26.Name = "label26";
            this.label26.Size = new Size(93, 20);
            this.label26.TabIndex = 28;
            this.label26.Text = "报警时间间隔";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label25.ForeColor = Color.Black;
            this.label25.Location = new Point(111, 34);
            this.label25.Name = "label25";
            this.label25.Size = new Size(93, 20);
            this.label25.TabIndex = 27;
            this.label25.Text = "报警持续时间";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label23.ForeColor = Color.Red;
            this.label23.Location = new Point(157, 13);
            this.label23.Margin = new Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(14, 14);
            this.label23.TabIndex = 26;
            this.label23.Text = "*";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label24.ForeColor = Color.FromArgb(49, 50, 57);
            this.label24.Location = new Point(21, 9);
            this.label24.Margin = new Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(135, 19);
            this.label24.TabIndex = 25;
            this.label24.Text = "检测非法卡报警时间";
            // 
            // panel6
            // 
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(0, 838);
            this.panel6.Margin = new Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(600, 0);
            this.panel6.TabIndex = 7;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnEnter);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Location = new Point(0, 838);
            this.panelBottom.Margin = new Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(600, 50);
            this.panelBottom.TabIndex = 9;
            // 
            // btnEnter
            // 
            this.btnEnter.ActionBehavior = null;
            this.btnEnter.ActionDataType = null;
            this.btnEnter.ActionDescription = null;
            this.btnEnter.ActionName = null;
            this.btnEnter.BackColor = Color.FromArgb(32, 97, 230);
            this.btnEnter.Cursor = Cursors.Hand;
            this.btnEnter.FlatAppearance.MouseDownBackColor = Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatAppearance.MouseOverBackColor = Color.FromArgb(75, 101, 175);
            this.btnEnter.FlatStyle = FlatStyle.Flat;
            this.btnEnter.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnEnter.ForeColor = Color.White;
            this.btnEnter.IsOnlineOperation = false;
            this.btnEnter.Location = new Point(392, 11);
            this.btnEnter.MouseEnterBackColor = Color.Empty;
            this.btnEnter.MouseEnterBackgroundImage = null;
            this.btnEnter.MouseEnterFont = null;
            this.btnEnter.MouseEnterForeColor = Color.Empty;
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.NotSupportBackgroundImage = null;
            this.btnEnter.NotSupportFont = null;
            this.btnEnter.NotSupportForeColor = Color.Empty;
            this.btnEnter.NotSupportLanClientModel = false;
            this.btnEnter.NotSupportOfflineModel = false;
            this.btnEnter.NotSupportPartialClientModel = false;
            this.btnEnter.Selectable = false;
            this.btnEnter.Size = new Size(84, 32);
            this.btnEnter.TabIndex = 10;
            this.btnEnter.Text = "确定";
            this.btnEnter.ToolTipText = null;
            this.btnEnter.UseVisualStyleBackColor = false;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ActionBehavior = null;
            this.btnCancel.ActionDataType = null;
            this.btnCancel.ActionDescription = null;
            this.btnCancel.ActionName = null;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(227, 227, 227);
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.IsOnlineOperation = false;
            this.btnCancel.Location = new Point(504, 11);
            this.btnCancel.MouseEnterBackColor = Color.Empty;
            this.btnCancel.MouseEnterBackgroundImage = null;
            this.btnCancel.MouseEnterFont = null;
            this.btnCancel.MouseEnterForeColor = Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NotSupportBackgroundImage = null;
            this.btnCancel.NotSupportFont = null;
            this.btnCancel.NotSupportForeColor = Color.Empty;
            this.btnCancel.NotSupportLanClientModel = false;
            this.btnCancel.NotSupportOfflineModel = false;
            this.btnCancel.NotSupportPartialClientModel = false;
            this.btnCancel.Selectable = false;
            this.btnCancel.Size = new Size(84, 32);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.ToolTipText = null;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnClose_Click);
            // 
            // borderPanelGateName1
            // 
            this.borderPanelGateName1.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelGateName1.BackColor = Color.Transparent;
            this.borderPanelGateName1.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelGateName1.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelGateName1.BorderType = BorderType.All;
            this.borderPanelGateName1.Controls.Add(this.txtGateName1);
            this.borderPanelGateName1.Location = new Point(115, 66);
            this.borderPanelGateName1.Margin = new Padding(0);
            this.borderPanelGateName1.Name = "borderPanelGateName1";
            this.borderPanelGateName1.Size = new Size(450, 40);
            this.borderPanelGateName1.TabIndex = 121;
            this.borderPanelGateName1.ViewImage = null;
            this.borderPanelGateName1.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // borderPanelPort
            // 
            this.borderPanelPort.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelPort.BackColor = Color.Transparent;
            this.borderPanelPort.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelPort.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelPort.BorderType = BorderType.All;
            this.borderPanelPort.Controls.Add(this.txtPort);
            this.borderPanelPort.Location = new Point(115, 121);
            this.borderPanelPort.Margin = new Padding(0);
            this.borderPanelPort.Name = "borderPanelPort";
            this.borderPanelPort.Size = new Size(450, 40);
            this.borderPanelPort.TabIndex = 121;
            this.borderPanelPort.ViewImage = null;
            this.borderPanelPort.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // borderPanelGateName2
            // 
            this.borderPanelGateName2.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelGateName2.BackColor = Color.Transparent;
            this.borderPanelGateName2.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelGateName2.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelGateName2.BorderType = BorderType.All;
            this.borderPanelGateName2.Controls.Add(this.txtGateName2);
            this.borderPanelGateName2.Location = new Point(115, 9);
            this.borderPanelGateName2.Margin = new Padding(0);
            this.borderPanelGateName2.Name = "borderPanelGateName2";
            this.borderPanelGateName2.Size = new Size(450, 40);
            this.borderPanelGateName2.TabIndex = 121;
            this.borderPanelGateName2.ViewImage = null;
            this.borderPanelGateName2.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.Transparent;
            this.label28.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label28.ForeColor = Color.Black;
            this.label28.Location = new Point(311, 34);
            this.label28.Name = "label28";
            this.label28.Size = new Size(37, 20);
            this.label28.TabIndex = 34;
            this.label28.Text = "毫秒";
            // 
            // borderPanelWarnContinue
            // 
            this.borderPanelWarnContinue.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelWarnContinue.BackColor = Color.Transparent;
            this.borderPanelWarnContinue.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelWarnContinue.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelWarnContinue.BorderType = BorderType.All;
            this.borderPanelWarnContinue.Controls.Add(this.txtWarnContinue);
            this.borderPanelWarnContinue.Location = new Point(207, 29);
            this.borderPanelWarnContinue.Margin = new Padding(0);
            this.borderPanelWarnContinue.Name = "borderPanelWarnContinue";
            this.borderPanelWarnContinue.Size = new Size(97, 30);
            this.borderPanelWarnContinue.TabIndex = 122;
            this.borderPanelWarnContinue.ViewImage = null;
            this.borderPanelWarnContinue.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // borderPanelWarnInterval
            // 
            this.borderPanelWarnInterval.AutoDrawBorderStyle = ButtonBorderStyle.Solid;
            this.borderPanelWarnInterval.BackColor = Color.Transparent;
            this.borderPanelWarnInterval.BackgroundImageLayout = ImageLayout.Stretch;
            this.borderPanelWarnInterval.BorderColor = Color.FromArgb(227, 227, 227);
            this.borderPanelWarnInterval.BorderType = BorderType.All;
            this.borderPanelWarnInterval.Controls.Add(this.txtWarnInterval);
            this.borderPanelWarnInterval.Location = new Point(207, 69);
            this.borderPanelWarnInterval.Margin = new Padding(0);
            this.borderPanelWarnInterval.Name = "borderPanelWarnInterval";
            this.borderPanelWarnInterval.Size = new Size(97, 30);
            this.borderPanelWarnInterval.TabIndex = 123;
            this.borderPanelWarnInterval.ViewImage = null;
            this.borderPanelWarnInterval.ViewImageRectangle = new Rectangle(0, 0, 0, 0);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label29.ForeColor = Color.Red;
            this.label29.Location = new Point(172, 13);
            this.label29.Margin = new Padding(0);
            this.label29.Name = "label29";
            this.label29.Size = new Size(181, 17);
            this.label29.TabIndex = 27;
            this.label29.Text = "双重校验（刷RFID后比对人脸）";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label30.ForeColor = Color.FromArgb(49, 50, 57);
            this.label30.Location = new Point(21, 11);
            this.label30.Margin = new Padding(0);
            this.label30.Name = "label30";
            this.label30.Size = new Size(93, 19);
            this.label30.TabIndex = 26;
            this.label30.Text = "人脸识别验证";
            // 
            // ckFaceIdentify
            // 
            this.ckFaceIdentify.AutoSize = true;
            this.ckFaceIdentify.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ckFaceIdentify.Location = new Point(121, 12);
            this.ckFaceIdentify.Margin = new Padding(0);
            this.ckFaceIdentify.Name = "ckFaceIdentify";
            this.ckFaceIdentify.Size = new Size(51, 21);
            this.ckFaceIdentify.TabIndex = 28;
            this.ckFaceIdentify.Text = "开启";
            this.ckFaceIdentify.UseVisualStyleBackColor = true;
            // 
            // FrmDeviceGate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(252, 252, 252);
            this.ClientSize = new Size(600, 1000);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FrmDeviceGate";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmDeviceGate";
            this.Shown += new EventHandler(this.FrmDeviceGate_Shown);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.borderPanelType.ResumeLayout(false);
            this.panelTcp.ResumeLayout(false);
            this.panelTcp.PerformLayout();
            this.borderPanelIpAddr.ResumeLayout(false);
            this.borderPanelIpAddr.PerformLayout();
            this.panelCom.ResumeLayout(false);
            this.panelCom.PerformLayout();
            this.borderPanelFrameStructure.ResumeLayout(false);
            this.borderPanelBaud.ResumeLayout(false);
            this.borderPanelSerialPort.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelDirection.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelWarnContinue.ResumeLayout(false);
            this.panelWarnContinue.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.borderPanelGateName1.ResumeLayout(false);
            this.borderPanelGateName1.PerformLayout();
            this.borderPanelPort.ResumeLayout(false);
            this.borderPanelPort.PerformLayout();
            this.borderPanelGateName2.ResumeLayout(false);
            this.borderPanelGateName2.PerformLayout();
            this.borderPanelWarnContinue.ResumeLayout(false);
            this.borderPanelWarnContinue.PerformLayout();
            this.borderPanelWarnInterval.ResumeLayout(false);
            this.borderPanelWarnInterval.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Among these controls, the three visibility-toggled sections are panelTcp, panelCom and
        /// panelDirection. CalHeight measures from panelBottom.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Label lblTitle;
        private MouseEnterStyleExButton btnClose;
        private Label label1;
        private Label label2;
        private RadioButton radioCom;
        private RadioButton radioTcp;
        /// <summary>
        /// Holds the IP, name and port inputs. It is hidden in serial mode, and the flow layout
        /// then moves the later panels up.
        /// </summary>
        private Panel panelTcp;
        private Label label4;
        private Label label3;
        private TipTextBox txtIp;
        private Label label5;
        private Label label6;
        private TipTextBox txtGateName1;
        private Label label7;
        private Label label8;
        private TipTextBox txtPort;
        /// <summary>
        /// Holds the serial inputs. It starts hidden in the designer and is 46 pixels taller than
        /// panelTcp, so serial mode makes the form taller.
        /// </summary>
        private Panel panelCom;
        private TipTextBox txtGateName2;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        /// <summary>
        /// Items come at run time from the system's serial port names, not from the designer.
        /// </summary>
        private ComboBox cmbSerialPort;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Panel panel3;
        private Label label18;
        private Label label17;
        private Label label19;
        /// <summary>
        /// Checked when DataContext.IsDirectionCheck is true. Its partner radioNoDirection is
        /// matched by Name in the direction handler.
        /// </summary>
        private RadioButton radioDirection;
        /// <summary>
        /// Its Name is compared literally in radioDirection_CheckedChanged. Renaming it would show
        /// the direction panel for both choices.
        /// </summary>
        private RadioButton radioNoDirection;
        private Label label21;
        private Label label20;
        /// <summary>
        /// 44 pixels tall when shown, and hidden whenever direction checking is off.
        /// </summary>
        private Panel panelDirection;
        private Panel panel5;
        private Label label22;
        /// <summary>
        /// CheckData reads this only when direction checking is on.
        /// </summary>
        private CheckBox ckIn;
        private CheckBox ckOut;
        private Panel panelWarnContinue;
        private Label label23;
        private Label label24;
        private TipTextBox txtWarnInterval;
        private TipTextBox txtWarnContinue;
        private Label label27;
        private Label label26;
        private Label label25;
        /// <summary>
        /// Has zero height, so it adds nothing to the stacked total in CalHeight.
        /// </summary>
        private Panel panel6;
        private MouseEnterStyleExButton btnEnter;
        private MouseEnterStyleExButton btnCancel;
        /// <summary>
        /// Last in the flow, so its Bottom is the measure CalHeight uses for the form height.
        /// </summary>
        private Panel panelBottom;
        /// <summary>
        /// A drop-down list whose single item is the default device type.
        /// </summary>
        private ComboBox cmbDeviceType;
        private AutoDrawBorderPanel borderPanelType;
        private AutoDrawBorderPanel borderPanelSerialPort;
        private AutoDrawBorderPanel borderPanelBaud;
        /// <summary>
        /// A stored Baud is shown only when its text exactly matches one of these items.
        /// </summary>
        private ComboBox cmbBaud;
        private AutoDrawBorderPanel borderPanelFrameStructure;
        /// <summary>
        /// Has three fixed items. A stored FrameStructure must match one of them exactly to be
        /// shown.
        /// </summary>
        private ComboBox cmbFrameStructure;
        private AutoDrawBorderPanel borderPanelIpAddr;
        private AutoDrawBorderPanel borderPanelGateName1;
        private AutoDrawBorderPanel borderPanelPort;
        private AutoDrawBorderPanel borderPanelGateName2;
        private Label label28;
        private AutoDrawBorderPanel borderPanelWarnInterval;
        private AutoDrawBorderPanel borderPanelWarnContinue;
        private CheckBox ckFaceIdentify;
        private Label label29;
        private Label label30;
    }
}
