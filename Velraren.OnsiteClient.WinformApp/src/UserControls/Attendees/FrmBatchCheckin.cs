/*
 * Checks in a list of attendees one per timer tick through the presenter, at a fixed check-in
 * point and direction. Each tick disables the timer, awaits one quick check-in and files the
 * result into SuccessList or FailedList. It then advances CurrentIndex, whose setter moves the
 * progress bar and count label, and re-arms the timer. The run ends with DialogResult OK after the
 * last attendee, or with Cancel once the operator confirms the close button. The cancel flag is
 * shared with the tick handler, so no further tick is scheduled after that.
 */
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class FrmBatchCheckin : FrmBase, IBatchCheckinView
    {       
        private BatchCheckinPersenter _persenter;
        /// <summary>
        /// Set only by btnClose_Click; timer_Tick checks it before each check-in and before
        /// re-arming the timer.
        /// </summary>
        private bool cancle = false;

        private string _checkinPointId;
        private string _direction;

        /// <summary>
        /// Defaults come from resource strings; the short constructor keeps them and the long one
        /// overwrites them.
        /// </summary>
        public string FormTitle { get; set; } =
         ResourceVisitor.GetString("ScanBatchCheckinView_Btn_BatchCheckin", "批量签到");
         public string ProgressingTitle { get; set; } =
         ResourceVisitor.GetString("BatchCheckinView_Lable_BatchCheckin", "正在进行批量签到");

        public string ProcessingTitle { get; set; } =
        ResourceVisitor.GetString("BatchCheckinView_Lable_CheckIn", "已签到");

        private string _strPgbStatus;
        /// <summary>
        /// The label shows ProcessingTitle, a full-width colon, then the value, for example the
        /// title followed by " 3 / 10".
        /// </summary>
        public string StrPgbStatus
        {
            get { return _strPgbStatus; }
            set 
            {
                _strPgbStatus = value;
                this.lblStrPgbStatus.Text = this.ProcessingTitle + "：" + _strPgbStatus;
                
            }
        }
        private int _currentIndex;

        /// <summary>
        /// The index is shown one-based: index 2 of 10 gives pb.Value 3 and the label " 3 / 10", so
        /// the bar counts the attendee being processed, not only finished ones. TotalCount must be
        /// set first, since a value above pb.Maximum makes the ProgressBar throw.
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return _currentIndex;
            }
            set
            {
                _currentIndex = value;
                pb.Value = _currentIndex + 1;
                StrPgbStatus = string.Format(" {0} / {1}", pb.Value, TotalCount);
            }
        }
        private int _totalCount;

        /// <summary>
        /// Also sets the progress bar maximum, so it has to be assigned before CurrentIndex.
        /// </summary>
        public int TotalCount
        {
            get 
            {
               return _totalCount;
            }
            set 
            {
                _totalCount = value;
                pb.Maximum = _totalCount;
            }
        }
      

        private IList<Attendee> _entites;
        public IList<Attendee> Entites
        {
            get
            {
                return _entites;
            }
            // When IsEmpty reports false, this sets the total and shows the first attendee as 1 /
            // N. Otherwise the bar and label keep their designer values.
            set
            {
                this._entites = value;
                if (!_entites.IsEmpty())
                {
                    this.TotalCount = _entites.Count;
                    this.CurrentIndex = 0;
                }
            }
        }
        /// <summary>
        /// Holds one entry per processed attendee. A status of Success or Repeat goes here; any
        /// other status, a missing record or an exception goes to FailedList.
        /// </summary>
        public List<CheckinResult> SuccessList = new List<CheckinResult>();
        public List<CheckinResult> FailedList = new List<CheckinResult>();

        public FrmBatchCheckin(string title, string progressingTitle, string processingTitle,
            string checkinPointId, string direction, List<Attendee> attendees)
        {
            InitializeComponent();

            this._checkinPointId = checkinPointId;
            this._direction = direction;
            this.Entites = attendees;
            this._persenter = new BatchCheckinPersenter(this);

            this.FormTitle = title;
            this.ProgressingTitle = progressingTitle;
            this.ProcessingTitle = processingTitle;
            this.lblTitle.Text = this.FormTitle;
            this.lblRight.Text = this.ProgressingTitle;
        }

        public FrmBatchCheckin(string checkinPointId, string direction, List<Attendee> attendees)
        {
            InitializeComponent();

            this._checkinPointId = checkinPointId;
            this._direction = direction;
            this.Entites = attendees;
            this._persenter = new BatchCheckinPersenter(this);

            this.lblTitle.Text = this.FormTitle;
            this.lblRight.Text = this.ProgressingTitle;
        }

        private async void timer_Tick(object sender, EventArgs e)
        {
            Attendee attendee = null;
            try
            {
                // Disabled first because the await below yields the UI thread, and a still-running
                // timer could fire another tick on the same index.
                timer.Enabled = false;

                attendee = this.Entites[CurrentIndex];
                if (cancle)
                {
                    // This return still runs the finally block, which advances the index but does
                    // not re-arm the timer.
                    return;//取消了                   
                }
                CheckinResult result = null;
                result = await _persenter.QuickCheckinAsync(attendee, this._checkinPointId, this._direction);
                // A null result or a missing ScanRecord is filed as a failure with status Error,
                // so each processed attendee lands in exactly one list.
                if (result == null)
                {
                    result = new CheckinResult() { Attendee = attendee };
                }
                if (result.ScanRecord == null)
                {
                    result.ScanRecord = new ScanRecord() { MatchStatus = "Error" };
                    //不通过
                    FailedList.Add(result);
                }
                else
                {
                    if (result.ScanRecord.MatchStatus == "Success" || result.ScanRecord.MatchStatus == "Repeat")
                    { //通过 
                        SuccessList.Add(result);
                    }
                    else
                    { //不通过
                        FailedList.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                // attendee is still null if the index lookup threw, for example on an empty list,
                // which is why the log message uses null-conditional access.
                CheckinResult result = new CheckinResult() { Attendee = attendee };
                result.ScanRecord = new ScanRecord() { MatchStatus = "Error" };
                FailedList.Add(result);
                Infrastructure.Logger.Error<FrmBatchCheckin>($"批量签到异常，参会人Id:{attendee?.AttendeeId}，姓名：{attendee?.FullName}", ex);
            }
            finally
            {
                // With 3 attendees, the ticks at index 0 and 1 advance and re-arm the timer, and
                // the tick at index 2 sets DialogResult OK, which closes the modal dialog. An
                // empty list gives 0 >= -1 and closes at once.
                if (CurrentIndex >= Entites.Count - 1)
                {
                    this.DialogResult = DialogResult.OK;//签到结束
                }
                else
                {
                    CurrentIndex++;

                    if (!cancle)
                        timer.Enabled = true;
                }
            }
        }

        private void FrmBatchCheckin_Load(object sender, EventArgs e)
        {
            // Starts the first tick; every later tick is re-armed by the one before it.
            timer.Start();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only a confirmed OK stops the run. A check-in already being awaited still finishes
            // and is filed.
            if (MessageBoxEx.ShowQuestion("确定要结束批量签到吗？", "", "", null) == DialogResult.OK)
            {
                this.cancle = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
