/*
 * Shows a modal dialog with the details of one scan log. The constructor first builds the
 * controls, then fills a two-column table of captions and values from the log. Both photos are
 * loaded through an image visitor picked by the selected event id. The log time is the first of
 * three timestamps that has a value. Clicking a photo opens it in a larger photo dialog, and the
 * close button ends the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;

namespace Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge
{
    public class FrmScanLogDetail : BaseControls.FrmBase
    {
        private Entity.Aggregates.DeliveryAggregate.ScanLog _scanLog;

        private System.ComponentModel.IContainer components = null;
        private BaseControls.MouseEnterStyleExLabel btnClose;
        private Label lblTitle;
        private Label lblSpilt;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Captions sit in column 0 and values in column 1, one field per row; the photo rows are
        /// taller than the text rows.
        /// </summary>
        private BaseControls.AutoDrawBorderTableLayoutPanel tableLogDetail;
        private Label label3;
        private Label lblFullName;
        private Label label1;
        private Label label5;
        private Label label4;
        private PictureBox picAttendeeAvatar;
        private Label lblSimilarityScore;
        private PictureBox picCameraImage;
        private Label label6;
        private Label lblDeviceName;
        private Label label9;
        private Label label11;
        private Label lblDeviceId;
        private Label label13;
        private Label lblScanTime;
        private Label label15;
        private Label lblCheckinPointName;
        private Label lblScanCode;
        private Label label17;
        private Label lblMatchStatus;

        public FrmScanLogDetail(Entity.Aggregates.DeliveryAggregate.ScanLog scanLog)
        {
            // This must run before anything else here, because every label and picture box field
            // is created inside it.
            InitializeComponent();

            // A null log is swapped for an empty instance, so the property reads below do not
            // throw and the labels show that entity's defaults.
            if (scanLog == null)
                scanLog = new Entity.Aggregates.DeliveryAggregate.ScanLog();

            _scanLog = scanLog;

            //Title
            lblTitle.Text = AppInfrastructure.Resource.ResourceVisitor.GetString("ViewDetail_Title", "查看详情");

            //姓名
            lblFullName.Text = scanLog.FullName;

            // A single visitor serves both photos, and both are requested with the Logs image
            // type.
            var imageVisitor = AppInfrastructure.BventImages.BventImageVisitorFactory.GetEventImageVisitor(Settings.SelectedBventId);

            //人员头像
            if (!string.IsNullOrWhiteSpace(scanLog.AttendeeAvatar))
            {
                // When the path is blank, the default avatar icon set in InitializeComponent stays
                // in place.
                picAttendeeAvatar.Image = imageVisitor.GetImage(AppInfrastructure.BventImages.EventImageType.Logs, scanLog.AttendeeAvatar);
            }

            //摄像头图像
            if (!string.IsNullOrWhiteSpace(scanLog.CameraImage))
            {
                picCameraImage.Image = imageVisitor.GetImage(AppInfrastructure.BventImages.EventImageType.Logs, scanLog.CameraImage);
            }

            //相似度
            lblSimilarityScore.Text = scanLog.SimilarityScore > 0 ? $"{scanLog.SimilarityScore}" : "";

            //终端MAC地址
            lblDeviceId.Text = scanLog.DeviceId;

            //终端名称
            lblDeviceName.Text = scanLog.DeviceName;

            // 日志时间
            lblScanTime.Text = getScanLogTime(scanLog);

            //门禁/签到点
            lblCheckinPointName.Text = scanLog.CheckinPointName;

            //凭证号
            lblScanCode.Text = scanLog.ScanCode;

            //入场状态
            lblMatchStatus.Text = IsCheckedIn(scanLog.MatchStatus) ? "成功" : "失败";
        }
        /// <summary>
        /// Face-identify time wins, then scan time, then the non-nullable created date. All three
        /// use a 24-hour format with seconds.
        /// </summary>
        private string getScanLogTime(Entity.Aggregates.DeliveryAggregate.ScanLog scanLog)
        {
            if (scanLog.FaceIdentifyTime.HasValue)
            {
                return scanLog.FaceIdentifyTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (scanLog.ScanTime.HasValue)
            {
                return scanLog.ScanTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                return scanLog.CreatedDate.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 判断是否签到
        /// </summary>
        /// <param name="matchStatus"></param>
        /// <returns></returns>
        public bool IsCheckedIn(string matchStatus)
        {
            // The comparison is exact and case-sensitive. "Repeat" and "FoundMultiple" also count
            // as checked in. Any other value, including null, gives false, and the status label
            // then shows the failure text.
            return (matchStatus == "Success" || matchStatus == "Repeat" || matchStatus == "FoundMultiple");
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void FrmSearchDeliveryRecord_Load(object sender, EventArgs e)
        {
        }

        private void picCameraImage_Click(object sender, EventArgs e)
        {
            // This skips the viewer when the picture box holds no image.
            if (picCameraImage.Image != null)
            {
                // The using block disposes the viewer once its modal ShowDialog returns.
                using (var viewPhoto = new Delivery.FrmViewBigPhoto(picCameraImage.Image))
                    viewPhoto.ShowDialog();
            }
        }

        private void picAttendeeAvatar_Click(object sender, EventArgs e)
        {
            if (picAttendeeAvatar.Image != null)
            {
                using (var viewPhoto = new Delivery.FrmViewBigPhoto(picAttendeeAvatar.Image))
                    viewPhoto.ShowDialog();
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

        /// <summary>
        /// The table is 539 pixels tall but sits in a 332-pixel auto-scrolling panel, so the lower
        /// rows scroll into view. The placeholder texts on the value labels are replaced by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.tableLogDetail = new BaseControls.AutoDrawBorderTableLayoutPanel();
            this.lblMatchStatus = new Label();
            this.label17 = new Label();
            this.lblScanCode = new Label();
            this.label15 = new Label();
            this.lblCheckinPointName = new Label();
            this.label13 = new Label();
            this.lblScanTime = new Label();
            this.label11 = new Label();
            this.lblDeviceId = new Label();
            this.label9 = new Label();
            this.lblDeviceName = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.lblSimilarityScore = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            this.lblFullName = new Label();
            this.label1 = new Label();
            this.picAttendeeAvatar = new PictureBox();
            this.picCameraImage = new PictureBox();
            this.lblSpilt = new Label();
            this.lblTitle = new Label();
            this.btnClose = new BaseControls.MouseEnterStyleExLabel();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLogDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttendeeAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCameraImage)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.tableLogDetail);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(24, 71);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(507, 332);
            this.flowLayoutPanel1.TabIndex = 125;
            // 
            // tableLogDetail
            // 
            this.tableLogDetail.Anchor = AnchorStyles.Top;
            this.tableLogDetail.AutoSize = true;
            this.tableLogDetail.BorderType = AppInfrastructure.Enums.BorderType.All;
            this.tableLogDetail.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLogDetail.ColumnCount = 2;
            this.tableLogDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLogDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tableLogDetail.Controls.Add(this.lblMatchStatus, 1, 9);
            this.tableLogDetail.Controls.Add(this.label17, 0, 9);
            this.tableLogDetail.Controls.Add(this.lblScanCode, 1, 8);
            this.tableLogDetail.Controls.Add(this.label15, 0, 8);
            this.tableLogDetail.Controls.Add(this.lblCheckinPointName, 1, 7);
            this.tableLogDetail.Controls.Add(this.label13, 0, 7);
            this.tableLogDetail.Controls.Add(this.lblScanTime, 1, 6);
            this.tableLogDetail.Controls.Add(this.label11, 0, 6);
            this.tableLogDetail.Controls.Add(this.lblDeviceId, 1, 5);
            this.tableLogDetail.Controls.Add(this.label9, 0, 5);
            this.tableLogDetail.Controls.Add(this.lblDeviceName, 1, 4);
            this.tableLogDetail.Controls.Add(this.label6, 0, 4);
            this.tableLogDetail.Controls.Add(this.label4, 0, 3);
            this.tableLogDetail.Controls.Add(this.lblSimilarityScore, 1, 3);
            this.tableLogDetail.Controls.Add(this.label5, 0, 2);
            this.tableLogDetail.Controls.Add(this.label3, 0, 1);
            this.tableLogDetail.Controls.Add(this.lblFullName, 1, 0);
            this.tableLogDetail.Controls.Add(this.label1, 0, 0);
            this.tableLogDetail.Controls.Add(this.picAttendeeAvatar, 1, 2);
            this.tableLogDetail.Controls.Add(this.picCameraImage, 1, 1);
            this.tableLogDetail.Location = new Point(0, 0);
            this.tableLogDetail.Margin = new Padding(0);
            this.tableLogDetail.Name = "tableLogDetail";
            this.tableLogDetail.RowCount = 10;
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 72F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLogDetail.Size = new Size(473, 539);
            this.tableLogDetail.TabIndex = 128;
            // 
            // lblMatchStatus
            // 
            this.lblMatchStatus.AutoSize = true;
            this.lblMatchStatus.Dock = DockStyle.Fill;
            this.lblMatchStatus.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMatchStatus.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblMatchStatus.Location = new Point(138, 490);
            this.lblMatchStatus.Margin = new Padding(16, 0, 0, 0);
            this.lblMatchStatus.Name = "lblMatchStatus";
            this.lblMatchStatus.Size = new Size(334, 48);
            this.lblMatchStatus.TabIndex = 150;
            this.lblMatchStatus.Text = "查看详情";
            this.lblMatchStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.BackColor = Color.FromArgb(240, 240, 240);
            this.label17.Dock = DockStyle.Fill;
            this.label17.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label17.ForeColor = Color.Black;
            this.label17.Location = new Point(1, 490);
            this.label17.Margin = new Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(120, 48);
            this.label17.TabIndex = 149;
            this.label17.Text = "入场状态";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblScanCode
            // 
            this.lblScanCode.AutoSize = true;
            this.lblScanCode.Dock = DockStyle.Fill;
            this.lblScanCode.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblScanCode.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblScanCode.Location = new Point(138, 441);
            this.lblScanCode.Margin = new Padding(16, 0, 0, 0);
            this.lblScanCode.Name = "lblScanCode";
            this.lblScanCode.Size = new Size(334, 48);
            this.lblScanCode.TabIndex = 148;
            this.lblScanCode.Text = "查看详情";
            this.lblScanCode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BackColor = Color.FromArgb(240, 240, 240);
            this.label15.Dock = DockStyle.Fill;
            this.label15.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label15.ForeColor = Color.Black;
            this.label15.Location = new Point(1, 441);
            this.label15.Margin = new Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(120, 48);
            this.label15.TabIndex = 147;
            this.label15.Text = "凭证号";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCheckinPointName
            // 
            this.lblCheckinPointName.AutoSize = true;
            this.lblCheckinPointName.Dock = DockStyle.Fill;
            this.lblCheckinPointName.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCheckinPointName.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblCheckinPointName.Location = new Point(138, 392);
            this.lblCheckinPointName.Margin = new Padding(16, 0, 0, 0);
            this.lblCheckinPointName.Name = "lblCheckinPointName";
            this.lblCheckinPointName.Size = new Size(334, 48);
            this.lblCheckinPointName.TabIndex = 146;
            this.lblCheckinPointName.Text = "查看详情";
            this.lblCheckinPointName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BackColor = Color.FromArgb(240, 240, 240);
            this.label13.Dock = DockStyle.Fill;
            this.label13.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label13.ForeColor = Color.Black;
            this.label13.Location = new Point(1, 392);
            this.label13.Margin = new Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(120, 48);
            this.label13.TabIndex = 145;
            this.label13.Text = "门禁/签到点";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblScanTime
            // 
            this.lblScanTime.AutoSize = true;
            this.lblScanTime.Dock = DockStyle.Fill;
            this.lblScanTime.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblScanTime.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblScanTime.Location = new Point(138, 343);
            this.lblScanTime.Margin = new Padding(16, 0, 0, 0);
            this.lblScanTime.Name = "lblScanTime";
            this.lblScanTime.Size = new Size(334, 48);
            this.lblScanTime.TabIndex = 144;
            this.lblScanTime.Text = "查看详情";
            this.lblScanTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BackColor = Color.FromArgb(240, 240, 240);
            this.label11.Dock = DockStyle.Fill;
            this.label11.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(1, 343);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(120, 48);
            this.label11.TabIndex = 143;
            this.label11.Text = "日志时间";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.AutoSize = true;
            this.lblDeviceId.Dock = DockStyle.Fill;
            this.lblDeviceId.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDeviceId.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblDeviceId.Location = new Point(138, 294);
            this.lblDeviceId.Margin = new Padding(16, 0, 0, 0);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new Size(334, 48);
            this.lblDeviceId.TabIndex = 142;
            this.lblDeviceId.Text = "查看详情";
            this.lblDeviceId.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BackColor = Color.FromArgb(240, 240, 240);
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(1, 294);
            this.label9.Margin = new Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(120, 48);
            this.label9.TabIndex = 141;
            this.label9.Text = "设备MAC地址";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Dock = DockStyle.Fill;
            this.lblDeviceName.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblDeviceName.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblDeviceName.Location = new Point(138, 245);
            this.lblDeviceName.Margin = new Padding(16, 0, 0, 0);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new Size(334, 48);
            this.lblDeviceName.TabIndex = 140;
            this.lblDeviceName.Text = "查看详情";
            this.lblDeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = Color.FromArgb(240, 240, 240);
            this.label6.Dock = DockStyle.Fill;
            this.label6.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(1, 245);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(120, 48);
            this.label6.TabIndex = 139;
            this.label6.Text = "设备名称";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.FromArgb(240, 240, 240);
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(1, 196);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(120, 48);
            this.label4.TabIndex = 138;
            this.label4.Text = "相似度";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSimilarityScore
            // 
            this.lblSimilarityScore.AutoSize = true;
            this.lblSimilarityScore.Dock = DockStyle.Fill;
            this.lblSimilarityScore.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblSimilarityScore.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblSimilarityScore.Location = new Point(138, 196);
            this.lblSimilarityScore.Margin = new Padding(16, 0, 0, 0);
            this.lblSimilarityScore.Name = "lblSimilarityScore";
            this.lblSimilarityScore.Size = new Size(334, 48);
            this.lblSimilarityScore.TabIndex = 135;
            this.lblSimilarityScore.Text = "查看详情";
            this.lblSimilarityScore.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = Color.FromArgb(240, 240, 240);
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(1, 123);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 72);
            this.label5.TabIndex = 131;
            this.label5.Text = "系统/证件照片";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.FromArgb(240, 240, 240);
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(1, 50);
            this.label3.Margin = new Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 72);
            this.label3.TabIndex = 129;
            this.label3.Text = "现场照片";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = true;
            this.lblFullName.Dock = DockStyle.Fill;
            this.lblFullName.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblFullName.ForeColor = Color.FromArgb(89, 89, 89);
            this.lblFullName.Location = new Point(138, 1);
            this.lblFullName.Margin = new Padding(16, 0, 0, 0);
            this.lblFullName.Name = "lblFullName";
            this.lblFullName.Size = new Size(334, 48);
            this.lblFullName.TabIndex = 126;
            this.lblFullName.Text = "查看详情";
            this.lblFullName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(240, 240, 240);
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(1, 1);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(120, 48);
            this.label1.TabIndex = 128;
            this.label1.Text = "姓名";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picAttendeeAvatar
            // 
            this.picAttendeeAvatar.Cursor = Cursors.Hand;
            this.picAttendeeAvatar.Image = Properties.Resources.icon_defaultavater;
            this.picAttendeeAvatar.Location = new Point(138, 123);
            this.picAttendeeAvatar.Margin = new Padding(16, 0, 0, 0);
            this.picAttendeeAvatar.Name = "picAttendeeAvatar";
            this.picAttendeeAvatar.Size = new Size(72, 72);
            this.picAttendeeAvatar.SizeMode = PictureBoxSizeMode.Zoom;
            this.picAttendeeAvatar.TabIndex = 137;
            this.picAttendeeAvatar.TabStop = false;
            this.picAttendeeAvatar.Click += new EventHandler(this.picAttendeeAvatar_Click);
            // 
            // picCameraImage
            // 
            this.picCameraImage.Cursor = Cursors.Hand;
            this.picCameraImage.Image = Properties.Resources.icon_defaultavater;
            this.picCameraImage.Location = new Point(138, 50);
            this.picCameraImage.Margin = new Padding(16, 0, 0, 0);
            this.picCameraImage.Name = "picCameraImage";
            this.picCameraImage.Size = new Size(72, 72);
            this.picCameraImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCameraImage.TabIndex = 136;
            this.picCameraImage.TabStop = false;
            this.picCameraImage.Click += new EventHandler(this.picCameraImage_Click);
            // 
            // lblSpilt
            // 
            this.lblSpilt.BackColor = Color.FromArgb(227, 227, 227);
            this.lblSpilt.Location = new Point(0, 56);
            this.lblSpilt.Margin = new Padding(0);
            this.lblSpilt.Name = "lblSpilt";
            this.lblSpilt.Size = new Size(540, 1);
            this.lblSpilt.TabIndex = 124;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.Location = new Point(20, 12);
            this.lblTitle.Margin = new Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(74, 22);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "查看详情";
            // 
            // btnClose
            // 
            this.btnClose.ActionBehavior = null;
            this.btnClose.ActionDataType = null;
            this.btnClose.ActionDescription = null;
            this.btnClose.ActionName = null;
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = Properties.Resources.icon_close;
            this.btnClose.IsOnlineOperation = false;
            this.btnClose.Location = new Point(517, 9);
            this.btnClose.Margin = new Padding(0, 0, 12, 0);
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
            this.btnClose.Size = new Size(14, 14);
            this.btnClose.TabIndex = 12;
            this.btnClose.ToolTipText = null;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmScanLogDetail
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.ClientSize = new Size(540, 440);
            this.ControlBox = false;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lblSpilt);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FrmScanLogDetail";
            this.ShadowStyleImage = Properties.Resources.bg_shadow_narrow;
            this.ShadowThickness = 7;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择胸卡模板";
            this.Load += new EventHandler(this.FrmSearchDeliveryRecord_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableLogDetail.ResumeLayout(false);
            this.tableLogDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttendeeAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCameraImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
