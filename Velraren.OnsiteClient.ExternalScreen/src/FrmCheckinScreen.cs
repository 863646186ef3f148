/*
 * Shows the check-in page in a borderless CEF browser and serves as the view for
 * DisplayScreenTemplatePresenter. The constructor wires both directions. Presenter events for
 * check-in success, certificate printing and closing go out through ScreenMessageClient. Incoming
 * messages either reach the presenter (check-in results, ID card data, gate attendees) or replace
 * the stored check-in point and direction. OnLoad stretches the form over the last display before
 * calling InitView. Without a message client nothing is sent or received.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Presenters.ExternalScreen;
using Velraren.OnsiteClient.Views;

namespace Velraren.OnsiteClient.ExternalScreen
{
    /// <summary>
    /// 扩展签到屏：浏览器承载签到页面，DisplayScreenTemplatePresenter 驱动签到流程，
    /// 签到成功、打印证件、关闭屏幕经 IPC 通知主程序。
    /// </summary>
    public class FrmCheckinScreen : FrmBase, ICheckinScreenView
    {
        private readonly ExternalScreenStartArgument _argument;
        private readonly ScreenMessageClient _messageClient;
        private readonly DisplayScreenTemplatePresenter _presenter;
        private string _checkinPointId;
        /// <summary>
        /// Stays "In" until an ActiveCheckinPointChanged message replaces it, because the
        /// constructor does not take a direction from the start argument.
        /// </summary>
        private string _checkinDirection = "In";

        public FrmCheckinScreen(ExternalScreenStartArgument argument, ScreenMessageClient messageClient)
        {
            _argument = argument ?? throw new ArgumentNullException(nameof(argument));
            _messageClient = messageClient;
            _checkinPointId = argument.CheckinPointId;
            ScreenSize = argument.ScreenSize;

            this.Text = "外接屏";
            this.FormBorderStyle = FormBorderStyle.None;
            // The browser is created and added before the presenter is constructed, so Browser is
            // already set when the presenter receives this view.
            this.Browser = new UcCefBrowser(true) { Dock = DockStyle.Fill };
            this.Controls.Add(this.Browser);

            _presenter = new DisplayScreenTemplatePresenter(this);
            // With a null message client these null-conditional calls drop presenter events
            // instead of throwing.
            _presenter.CheckInSuceesedHandler += (s, e) => _messageClient?.SendCheckinSuccess(e);
            _presenter.PrintCertificateHandler += (s, e) => _messageClient?.SendPrintCertificate(e);
            // The close message pairs the template id reported by the presenter with the screen
            // state from the start argument.
            _presenter.CloseScreenHandler += (s, templateId) => _messageClient?.SendCloseScreen(templateId, ScreenState);

            if (_messageClient != null)
            {
                _messageClient.DisplayCheckinResult += MessageClient_DisplayCheckinResult;
                _messageClient.ActiveCheckinPointChanged += MessageClient_ActiveCheckinPointChanged;
                _messageClient.IdCardRecived += (s, idCardInfo) => _presenter.ReciveCardInfo(idCardInfo);
                _messageClient.GateAttendeeRecived += (s, attendee) => _presenter.SetActiveAttendeeOfFaceIdentify(attendee);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // 显示在最后一个显示器上并最大化
            Screen screen = Screen.AllScreens[Screen.AllScreens.Length - 1];
            // the whole screen also where no window manager maximizes (Xvfb)
            this.Bounds = screen.Bounds;
            this.WindowState = FormWindowState.Maximized;
            // InitView runs only after the form has its final bounds and window state.
            _presenter.InitView();
        }

        private void MessageClient_DisplayCheckinResult(object sender, DisplayCheckinResultMessage message)
        {
            // An empty or whitespace AttendeeId counts as a failed check-in and only the status is
            // shown. Otherwise the success view gets the attendee id, BventId and status, with an
            // empty string as the last argument.
            if (string.IsNullOrWhiteSpace(message.AttendeeId))
            {
                _presenter.GotoCheckinFailView(message.CheckinStatus);
            }
            else
            {
                _presenter.GotoCheckinSuccessView(message.AttendeeId, message.BventId, message.CheckinStatus, "");
            }
        }

        private void MessageClient_ActiveCheckinPointChanged(object sender, ActivedCheckinPointChangedMessage message)
        {
            _checkinPointId = message.CheckinPointId;
            _checkinDirection = message.Direction;
        }

        #region ICheckinScreenView

        public string CheckinPointId => _checkinPointId;

        public string CheckinDirection => _checkinDirection;

        /// <summary>
        /// 单人人脸识别（启动参数与模板都不带多人识别的设置）
        /// </summary>
        public bool IsMultipleFaceCheckin => false;

        public SimpleAttendee ActiveAttendeeOfFaceIdentify { get; set; }

        public SimpleAttendee LatestAttendeeOfFaceIdentifySuccessed { get; set; }

        public Attendee LatestRePrintAttendee { get; set; }

        public string BventId => _argument.BventId;

        /// <summary>
        /// Template name, screen type and template id take DataContext's value once it is set and
        /// that value is non-null. Before that they fall back to the start argument.
        /// </summary>
        public string TemplateName => DataContext?.Name ?? _argument.TemplateName;

        public string ScreenType => DataContext?.ScreenType ?? _argument.ScreenType;

        public Size ScreenSize { get; set; }

        public string TemplateId => DataContext?.Id ?? _argument.ScreenTemplateId;

        /// <summary>
        /// Unlike the template values, the state always comes from the start argument.
        /// </summary>
        public ScreenState ScreenState => _argument.State;

        public UcCefBrowser Browser { get; }

        public ScreenStyleTemplate DataContext { get; set; }

        public List<CheckinPoint> CheckinPointsForAttendee { get; set; }

        public List<CheckinPoint> CheckinPointsForExhibitor { get; set; }

        public void GoBack()
        {
            // This form is the one passed to Application.Run, so closing it ends the message loop
            // and with it the process.
            this.SafeRunMethod(this.Close);
        }

        public void CloseScreen()
        {
            _presenter.CloseScreen();
        }

        public void SaveSucceed()
        {
        }

        public void StartPreview()
        {
        }

        public void StopPerview()
        {
        }

        #endregion ICheckinScreenView
    }
}
