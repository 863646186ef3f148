/*
 * Copies each attendee's avatar in turn once the form loads, counting successes and failures and
 * showing progress as it goes. The list comes in through Entites, which sets the total and the
 * first attendee. The CurrentIndex setter then moves the progress bar, the percentage label and
 * CurrentAttendee to match the index. So the loop in SyncAvatarAsync only asks the presenter to
 * sync CurrentAttendee, adjusts a counter and advances the index. Control updates go through
 * SafeRunMethod, because after ConfigureAwait(false) the loop may continue off the UI thread.
 */
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Delivery
{
    public partial class FrmSyncAvatarView : FrmBase, ISyncAttendeeAvatarView, IEntityListOperationView<Attendee>, IViewBase
    {
        private readonly SyncAttendeeAvatarPersenter _persenter;
        private string _strPgbStatus;
        private int _successCount;
        private int _failedCount;
        /// <summary>
        /// Zero-based position in _entites; it equals the number of attendees already tried.
        /// </summary>
        private int _currentIndex;
        private int _totalCount;
        private Attendee _currentAttendee;
        private IList<Attendee> _entites;

        public FrmSyncAvatarView(IList<Attendee> attendees)
        {
            InitializeComponent();
            Entites = attendees;
            _persenter = new SyncAttendeeAvatarPersenter(this);
            lblTitle.Text = ResourceVisitor.GetString("SyncAvatar_Title", "");
            lblProcess.Text = ResourceVisitor.GetString("SyncAvatar_Tips_Synchronizing", "");
            lblFullNameTitle.Text = ResourceVisitor.GetString("SyncAvatar_Lable_SyncAttendeeName", "");
            lblSuccessCountTitle.Text = ResourceVisitor.GetString("SyncAvatar_Lable_SyncSuccessCount", "");
            lblFailedCountTitle.Text = ResourceVisitor.GetString("SyncAvatar_Lable_SyncFailedCount", "");
        }

        /// <summary>
        /// Set on every index change to text such as " 2 / 5"; nothing in this form displays it.
        /// </summary>
        public string StrPgbStatus
        {
            get { return _strPgbStatus; }
            set { _strPgbStatus = value; }
        }

        public int SyncSuccessCount
        {
            get { return _successCount; }
            set
            {
                _successCount = value;
                this.SafeRunMethod(() =>
                {
                    lblSuccessCount.Text = string.Format("{0}", _successCount);
                });
            }
        }

        public int SyncFailedCount
        {
            get { return _failedCount; }
            set
            {
                _failedCount = value;
                this.SafeRunMethod(() =>
                {
                    lblFailedCount.Text = string.Format("{0}", _failedCount);
                });
            }
        }

        public int CurrentIndex
        {
            get { return _currentIndex; }
            set
            {
                _currentIndex = value;
                this.SafeRunMethod(() =>
                {
                    // ProgressBar.Value throws outside Minimum..Maximum, so out-of-range indexes
                    // leave the bar unchanged.
                    if (_currentIndex <= pgbRfid.Maximum && _currentIndex >= pgbRfid.Minimum)
                    {
                        pgbRfid.Value = _currentIndex;
                    }
                    StrPgbStatus = string.Format(" {0} / {1}", _currentIndex, TotalCount);
                    // With 1 of 3 done this gives 33.33%; a zero total shows 0.00% instead of
                    // dividing by zero.
                    double percent = TotalCount > 0 ? (double)_currentIndex / TotalCount * 100d : 0d;
                    lblProgress.Text = percent.ToString("F2") + "%";
                    // Once the index passes the last attendee, the name label is cleared and no
                    // attendee is selected.
                    if (_currentIndex >= Entites.Count)
                    {
                        CurrentAttendee = null;
                        return;
                    }
                    CurrentAttendee = Entites.ElementAtOrDefault(_currentIndex);
                });
            }
        }

        public int TotalCount
        {
            get { return _totalCount; }
            set
            {
                _totalCount = value;
                this.SafeRunMethod(() =>
                {
                    pgbRfid.Maximum = _totalCount;
                });
            }
        }

        /// <summary>
        /// Writes lblFullName directly; the loop only reaches this setter from inside the
        /// CurrentIndex SafeRunMethod block.
        /// </summary>
        public Attendee CurrentAttendee
        {
            get { return _currentAttendee; }
            set
            {
                _currentAttendee = value;
                if (_currentAttendee != null)
                {
                    lblFullName.Text = _currentAttendee.FullName;
                    return;
                }
                lblFullName.Text = "";
            }
        }

        public IList<Attendee> Entites
        {
            get { return _entites; }
            set
            {
                _entites = value;
                // A null or empty list leaves TotalCount and CurrentIndex at their previous
                // values.
                if (_entites != null && _entites.Any())
                {
                    TotalCount = _entites.Count;
                    CurrentIndex = 0;
                }
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private async Task SyncAvatarAsync()
        {
            // Starting from zero also runs the CurrentIndex setter, which selects the first
            // attendee before the first await.
            CurrentIndex = 0;
            // Each pass tries the attendee chosen by the previous index update. The finally block
            // always advances the index, so every attendee is tried exactly once, even when the
            // call throws.
            while (CurrentIndex < Entites.Count)
            {
                try
                {
                    var message = await _persenter.SyncAvatarAsync(CurrentAttendee).ConfigureAwait(false);
                    // A null result counts as a failure, the same as an unsuccessful message or an
                    // exception.
                    if (message != null && message.IsSuccess)
                    {
                        SyncSuccessCount += 1;
                    }
                    else
                    {
                        SyncFailedCount += 1;
                    }
                }
                catch (Exception)
                {
                    SyncFailedCount += 1;
                }
                finally
                {
                    // Waits 500 ms before moving to the next attendee, blocking whichever thread
                    // the continuation is running on.
                    Thread.Sleep(500);
                    CurrentIndex += 1;
                }
            }

            // Runs only after every attendee has been tried; it swaps the status text to the
            // completed message and hides the name caption.
            this.SafeRunMethod(() =>
            {
                lblProcess.Text = ResourceVisitor.GetString("SyncAvatar_Tips_SyncCompleted", "");
                lblFullNameTitle.Text = "";
            });
        }

        /// <summary>
        /// Starts the sync when the form is loaded; Load returns at the first await while the loop
        /// continues on its own.
        /// </summary>
        private async void FrmSyncAvatarView_Load(object sender, EventArgs e)
        {
            await SyncAvatarAsync().ConfigureAwait(false);
        }
    }
}
