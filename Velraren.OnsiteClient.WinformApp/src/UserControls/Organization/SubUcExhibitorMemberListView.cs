/*
 * Shows one exhibitor's members in a checkbox grid, where desk staff can search, filter by print
 * status, print badges, bind or clear RFID cards, or open the web page for adding members.
 * BuildCondition turns the exhibitor, the search box and the print-status box into a condition
 * group for queries that run through the presenter. DoBindData fills the grid from the Attendee
 * list it is given and stores each Attendee in its row Tag. The checked cells of the selection
 * column are the shared state: the selection label, the print flow and the RFID flow all rebuild
 * their lists from those cells and Tags. Printing and RFID binding keep only registered members,
 * use dialogs to ask about badges already printed or cards already bound, and then pass what is
 * left to the presenter or a binding form.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Enums;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Presenters;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.WinformApp.UserControls.Attendees;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Organization
{
    //
    //  展商详情参会人列表
    //
    public partial class SubUcExhibitorMemberListView : UcSupportPagingBase, IExhibitorMemberListView
    {
        ////////////////////////////////////////////////////////
        /// fields
        private readonly ExhibitorMemberListPersenter _persenter;

        /// <summary>
        /// Raised only by the cancel button, with the button as sender; the host decides what
        /// closing means.
        /// </summary>
        public event EventHandler CloseForm;
        

        /// <summary>
        /// Explicit contact name and phone; while either is blank, its property below falls back to
        /// the exhibitor's contact data.
        /// </summary>
        private string _checkinName;
        private string _checkinPhone;
        /// <summary>
        /// Comes from the constructor and may be null; its PrintTemplateId is the default badge
        /// template in BatchPrintBadgeAsync.
        /// </summary>
        private CheckinPoint _checkinPoint;

        /// <summary>
        /// Reads and writes the search box directly, so BuildCondition always uses the text
        /// currently shown.
        /// </summary>
        public string SearchQuery
        {
            get
            {
                return ucSearchInput.Text;
            }

            set
            {
                ucSearchInput.Text = value;
            }
        }

        /// <summary>
        /// Returns the stored name unless it is blank, in which case it returns
        /// Exhibitor.ContactsFullName when that is set. Example: with _checkinName "" and a contact
        /// name on the exhibitor, the exhibitor's name is returned, so setting an empty string
        /// restores the fallback.
        /// </summary>
        public string CheckinName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_checkinName) 
                    && Exhibitor != null
                    && !string.IsNullOrWhiteSpace(Exhibitor.ContactsFullName)
                    )
                {
                    return Exhibitor.ContactsFullName;
                }
                return _checkinName;
            }
            set
            {
                _checkinName = value;
            }
        }

        /// <summary>
        /// Same fallback rule as CheckinName, using Exhibitor.ContactsPhone; btnPrint_Click checks
        /// this resolved value against Regexs.ChinaMobile.
        /// </summary>
        public string CheckinPhone
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_checkinPhone) 
                    && Exhibitor != null
                    && !string.IsNullOrWhiteSpace(Exhibitor.ContactsPhone)
                    )
                {
                    return Exhibitor.ContactsPhone;
                }
                return _checkinPhone;
            }
            set
            {
                _checkinPhone = value;
            }
        }


        public string ReceiveStatus { get; set; }

        /// <summary>
        /// Only CheckState.Checked counts as true, so an indeterminate box reads as false.
        /// </summary>
        public bool IsAutoReciveCertificate
        {
            get
            {
                return ckbAutoReciveCertificate.CheckState == CheckState.Checked;
            }
            set
            {
                ckbAutoReciveCertificate.CheckState = value ? CheckState.Checked : CheckState.Unchecked;
            }
        }



        /// <summary>
        /// Returns the key of the selected pair: "" for all, "0" for not printed and "1" for
        /// printed. Any other selected item gives "", which means no print filter; this also covers
        /// the designer's plain string items that are present before Load binds the pairs.
        /// </summary>
        public string PrintStatus
        {
            get
            {
                if (this.cbxPrintStatus.SelectedItem is KeyValuePair<string, string> keyValuePair)
                {
                    return keyValuePair.Key;
                }
                return "";
            }
        }

        /// <summary>
        /// Must be set before loading, searching or clicking Add, because BuildCondition and
        /// btnAdd_Click read Exhibitor.Id and Exhibitor.Name without a null check.
        /// </summary>
        public Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate.Exhibitor Exhibitor { get; set; }

        public SubUcExhibitorMemberListView(Exhibitor exhibitor, CheckinPoint checkinPoint)
        {
            Exhibitor = exhibitor;
            _checkinPoint = checkinPoint;
            InitializeComponent();
            // The presenter is bound to this view instance; querying, printing, clearing RFID
            // codes and fetching the web auth code all go through it.
            this._persenter = new ExhibitorMemberListPersenter(this);

            // Checking or unchecking the header box is routed to ColSelect_CheckAllStateChanged so
            // the selection label and IsSelectedAllPage stay current.
            this.colSelect.CheckAllStateChanged += ColSelect_CheckAllStateChanged;

            this.VisibleChanged += SubUcExhibitorMemberListView_VisibleChanged;
        }

        void SubUcExhibitorMemberListView_VisibleChanged(object sender, EventArgs e)
        {
            // Border colours and the search tip text are set again each time the control becomes
            // visible, not only at load.
            if (this.Visible)
            {
                this.panelSelectStatus.BorderColor = Builtin.DefaultPanelBorderColor;
                this.autoDrawBorderPanel2.BorderColor = Builtin.DefaultPanelBorderColor;
                this.ucSearchInput.TipText = ResourceVisitor.GetString("ExhibitorMembersView_Tips_Search");
            }

        }

        /////////////////////////////////////////////////////////
        /// event handler

        private void SubUcExhibitorMemberListView_Load(object sender, EventArgs e)
        {
            // The Add button stays hidden when nobody is logged in or the current user is a clerk.
            btnAdd.Visible = ClientRuntimes.Settings.CurrentLoginUser != null && !ClientRuntimes.Settings.CurrentLoginUser.IsClerk;

            // These keys are the values PrintStatus returns and BuildCondition parses: "" adds no
            // filter, "0" matches unprinted and "1" matches printed.
            var printStatus = new Dictionary<string, string>
            {
                { "",  ResourceVisitor.GetString("ComboBox_All", "全部")},
                { "0", ResourceVisitor.GetString("System_Enum_CertificateStatus_Normal", "未制证") },
                { "1",ResourceVisitor.GetString("System_Enum_CertificateStatus_Printed", "已制证")},
            };
            // Binding a list of KeyValuePair items is what lets PrintStatus pattern-match the
            // selected item.
            this.cbxPrintStatus.DataSource = printStatus.ToList();
            this.cbxPrintStatus.DisplayMember = "Value";
            this.cbxPrintStatus.ValueMember = "Key";
            // The handler is attached after DataSource is set, so the selection change caused by
            // binding starts no query; the first query comes from SearchExhibitorMember below.
            this.cbxPrintStatus.SelectedValueChanged += this.cbxPrintStatus_SelectedValueChanged;

            btnAdd.Text = ResourceVisitor.GetString("ExhibitorMembersView_Btn_Add");
            this.ucSearchInput.TipText = ResourceVisitor.GetString("ExhibitorMembersView_Tips_Search");

            this.colFullName.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("FullName");
            this.colMobile.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("Mobile");
            this.colEmail.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("Email");
            this.colAttendStatus.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("AttendStatus");
            this.colCheckinCode.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("CheckinCode");
            this.colPrintStatus.HeaderText = BventFieldExt.GetAttendeeFieldDisplayName("CertificateStatus");

            this.btnCancel.Text = ResourceVisitor.GetString("System_Btn_Cancel");
            this.btnPrint.Text = ResourceVisitor.GetString("CheckinResultView_Btn_Print");
            this.btnBindRfid.Text = ResourceVisitor.GetString("CheckinResultView_Btn_BindRFID");
            
            this.lblAutoCollected.Text = ResourceVisitor.GetString("CheckinResultView_Lable_AutoCollected");
            
            

            // The label shows 0 of 0 until a bind or a selection change recounts it.
            this.lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), 0, 0);

            SearchExhibitorMember();
        }

        private void UcSearchInput_SearchAsync(object sender, SearchEventArgs e)
        {
            SearchExhibitorMember();
        }

        private async void cbxPrintStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            await _persenter.QueryAsync();
        }

        /// <summary>
        /// The method is async void, so callers carry on before the query finishes.
        /// </summary>
        private async void SearchExhibitorMember()
        {
            await _persenter.QueryAsync();
        }

        ///////////////////////////////////////////////////////////////
        /// inherit member
        
        protected override void DoBindData(object entites)
        {
            // Clears the grid and rebuilds it from the given list. Exceptions are logged and
            // swallowed, so a bind that fails partway leaves the rows already added in place.
            try
            {
                RemoveNotFoundResult();
                dgvAttendeeList.Rows.Clear();

                dgvAttendeeList.ColumnHeadersDefaultCellStyle = new DataGridViewCellStyle
                {
                    Font = Builtin.GridHeaderFont
                };
                // A null value or any object that is not a List<Attendee> is handled the same way
                // as an empty list.
                if (!(entites is List<Attendee> attendees) || !attendees.Any())
                {
                    AddNotFoundResult();
                    this.Total = 0;
                }
                else
                {
                    // Total is set here from the number of rows bound; the empty branch sets it
                    // to 0.
                    this.Total = attendees.Count;

                    var attendeeStatusColor = Color.FromArgb(31, 185, 74);
                    foreach (var attendee in attendees)
                    {
                        // Codes "3" and "4" both count as printed, the same pair the print-status
                        // filter in BuildCondition uses.
                        var certificateStatus = attendee.CertificateStatus == "3" || attendee.CertificateStatus == "4";
                        // Values must follow the column order: selection, name, mobile, email,
                        // attend status, check-in code, print status. The leading false starts
                        // every row unchecked, and the selection code relies on that because it
                        // casts each cell to bool.
                        var rowData = new List<object> {false, 
                            attendee.FullName, 
                            attendee.Mobile, 
                            attendee.Email, 
                            attendee.GetFormatedFieldValue("AttendStatus", attendee.AttendStatus),
                            attendee.CheckinCode,
                            certificateStatus? ResourceVisitor.GetString("System_Enum_CertificateStatus_Printed", "已制证"): ResourceVisitor.GetString("System_Enum_CertificateStatus_Normal", "未制证")
                            
                        };

                        dgvAttendeeList.Rows.Add(rowData.ToArray());
                        var tr = dgvAttendeeList.Rows[dgvAttendeeList.Rows.Count - 1];
                        // Selection, printing and RFID binding read the Attendee back from this
                        // Tag, so every row must get one.
                        tr.Tag = attendee;
                        ///设置样式
  
                        if (attendee.AttendStatus == AttendStatus.Attended.Code)
                        {
                            tr.Cells[colAttendStatus.Index].Style.ForeColor = attendeeStatusColor;
                            tr.Cells[colAttendStatus.Index].Style.SelectionForeColor = attendeeStatusColor;

                        }
                        if (certificateStatus)
                        {

                            tr.Cells[colPrintStatus.Index].Style.ForeColor = attendeeStatusColor;
                            tr.Cells[colPrintStatus.Index].Style.SelectionForeColor = attendeeStatusColor;
                        }
                    }
                }
                // Every row is unchecked after a rebind, so the label is recounted as 0 selected
                // out of the new Total.
                this.RefreshSelectStatusInfo(0);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            
        }

        private void DgvCheckinPointList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                System.Drawing.Graphics g = e.Graphics;
                using (Pen p = new System.Drawing.Pen(this.dgvAttendeeList.GridColor))
                {
                    var rectangle = this.dgvAttendeeList.GetCellDisplayRectangle(-1, -1, true);
                    g.DrawLine(p, new System.Drawing.Point(rectangle.Left, this.dgvAttendeeList.ColumnHeadersHeight),
                        new System.Drawing.Point(this.dgvAttendeeList.Width, this.dgvAttendeeList.ColumnHeadersHeight));
                }
            }
        }



        public void AddNotFoundResult()
        {
        }

        /// <summary>
        /// Copies the matching child controls into a list before removing them, because removing
        /// them while enumerating Controls would change the collection being read.
        /// </summary>
        public void RemoveNotFoundResult()
        {
            var uc = this.panelTable.Controls.OfType<UcSearchAttendeeNotFoundView>().ToList();
            foreach(var a in uc)
            {
                this.panelTable.Controls.Remove(a);
            }
        }

        private void dgvAttendeeList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for any cell value change but reacts only to the selection column. The (bool)
            // cast needs every selection cell to hold a bool, which DoBindData ensures.
            if (e.RowIndex >= 0 && e.ColumnIndex == this.colSelect.Index)
            {
                int selectedCount = 0;
                for (int i = 0; i < this.dgvAttendeeList.Rows.Count; i++)
                {
                    var check = (bool)this.dgvAttendeeList[e.ColumnIndex, i].Value;
                    if (check)
                    {
                        selectedCount += 1;
                    }
                }
                this.RefreshSelectStatusInfo(selectedCount);
            }
        }

        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            // Keeps IsSelectedAllPage in step with the header box, then reuses the cell handler
            // with a made-up row 0 event so the selection label is recounted.
            this.IsSelectedAllPage = colSelect.IsAllChecked;
            dgvAttendeeList_CellValueChanged(dgvAttendeeList, new DataGridViewCellEventArgs(colSelect.Index, 0));

        }

        /// <summary>
        /// Rebuilds SelectedAttendees from the checked rows whose Tag is an Attendee and shows
        /// Total together with that count. Example: with Total 12 and 3 rows checked, the label is
        /// formatted with 12 and 3 and drawn in black; with none checked it turns grey.
        /// </summary>
        private void RefreshSelectStatusInfo(int selectedCount)
        {
            this.SelectedAttendees = new List<Attendee>();
            for(int i = 0; i < this.dgvAttendeeList.Rows.Count; i++)
            {
                var row = this.dgvAttendeeList.Rows[i];
                var isSelected = (bool)row.Cells[colSelect.Index].Value;
                if (isSelected)
                {
                    var attendee = row.Tag as Attendee;
                    if (attendee != null)
                    {
                        this.SelectedAttendees.Add(attendee);
                    }
                }

            }
            var count = this.SelectedAttendees.Count;
            this.lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), Total, count);
            this.lblSelectStatus.ForeColor = count > 0 ? Color.Black : Color.FromArgb(206, 207, 211);
        }

        /// <summary>
        /// A new list is assigned on each refresh, and the property is null until the first
        /// refresh.
        /// </summary>
        public List<Attendee> SelectedAttendees { get; private set; }

        /// <summary>
        /// Prints the checked members and returns the print task from the presenter. Every stop
        /// along the way (nothing selected, any unregistered member, a cancelled dialog, nothing
        /// left to print) returns null.
        /// </summary>
        public async Task<PrintTask> BatchPrintBadgeAsync()
        {

            var attendeeList = new List<Attendee>();
            // The loading layer covers only the scan of grid rows and is removed before any
            // warning or dialog appears.
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在加载需要打印胸卡的展商证件信息..."), this.ParentForm, changeBackgroundColor: false))
            {
                for (int i = 0; i < this.dgvAttendeeList.Rows.Count; i++)
                {
                    var row = this.dgvAttendeeList.Rows[i];
                    var isSelected = (bool)row.Cells[colSelect.Index].Value;
                    if (isSelected)
                    {
                        attendeeList.Add(row.Tag as Attendee);
                    }
                }
            }
            var allSelectedAttendeeCount = attendeeList.Count;
            // Only registered members can be printed, and one unregistered member stops the whole
            // batch. Example: 5 selected with 1 unregistered gives 5 against 4, a warning naming 1
            // person, and nothing printed.
            attendeeList = attendeeList.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            ////存在未注册成功的参会人，提示
            var canPrintAttendeeLsitCount = attendeeList.Count;
            if (allSelectedAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("ExhibitorPrintBadgeView_Tips_NoBadgeSelected", "请先选择要打印的展商证件"),
                    ResourceVisitor.GetString("ExhibitorPrintBadgeView_Tips_CannotPrint", "只有注册成功的展商证件才能制证"));
                return null;
            }
            else if (allSelectedAttendeeCount != canPrintAttendeeLsitCount)
            {
                MessageBoxEx.ShowWarning(string.Format(ResourceVisitor.GetString("PrintBadge_Tips_CanNotPrintAll", "您选择的{0}人中有{1}人未注册成功，无法打印"), allSelectedAttendeeCount, allSelectedAttendeeCount - canPrintAttendeeLsitCount),
                    ResourceVisitor.GetString("ExhibitorPrintBadgeView_Tips_CannotPrint", "只有注册成功的展商证件才能制证"));
                return null;
            }

            // The checkpoint's template is the default; without a checkpoint this starts as null.
            var templateId = this._checkinPoint?.PrintTemplateId;

            var taskName = "";

            var isShowExhibitorTemplate = false;
            // Three fixed organization type ids replace the default with fixed template ids; the
            // first two share the same template.
            if (Exhibitor.AttendeeOrganizationTypeId == "40d50000-265c-0a03-87ed-08dc80caac33" ||
                Exhibitor.AttendeeOrganizationTypeId == "40d50000-265c-0a03-8844-08dc80caac33")
            {
                templateId = "68384f42-b383-40ec-a7c7-b214010c7214";
            }
            else if (Exhibitor.AttendeeOrganizationTypeId == "40d50000-265c-0a03-884e-08dc80caac33")
                templateId = "899ebfd3-3f5f-43b1-9708-b21700f18d64";
            // When a template id is known, no dialog is shown, the task name is "PrintTask_"
            // followed by the local time in yyyy-MM-dd HH:mm:ss, and isShowExhibitorTemplate stays
            // false.
            if (!string.IsNullOrWhiteSpace(templateId))
            {
                taskName = "PrintTask_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                // Otherwise the user picks the template and task name, and cancelling stops the
                // print. isShowExhibitorTemplate becomes true only for a template that has
                // IsPersonCode set and HasCode() returning true.
                using (var frmSelectBadgeTemplate = new FrmSelectBadgeTemplate(true, isShowExhibitorTemplate))
                {
                if (frmSelectBadgeTemplate.ShowDialog() != DialogResult.OK)
                {
                        return null;
                }
                templateId = frmSelectBadgeTemplate.SelectedTemplateId;
                taskName = frmSelectBadgeTemplate.TaskName;
                isShowExhibitorTemplate = frmSelectBadgeTemplate.SelectedTemplate.IsPersonCode && frmSelectBadgeTemplate.SelectedTemplate.HasCode();

            }

            }
            // Asked only when someone has been printed before. If the user does not choose to
            // print all, only members with a PrintCount of null or 0 remain. Example: 4 members, 3
            // already printed gives a batch of 1; if all 4 were printed, the batch stops with a
            // warning.
            if (attendeeList.Any(t => t.PrintCount > 0))
            {
                using (var frmHasBadgeMessageBox = new FrmHasBadgeMessageBox(attendeeList, isShowExhibitorTemplate))
                {
                if (frmHasBadgeMessageBox.ShowDialog() != DialogResult.OK)
                {
                        return null;
                }
                else
                {
                    if (!frmHasBadgeMessageBox.IsPrintAll)
                    {
                        attendeeList = attendeeList.Where(t => t.PrintCount == null || t.PrintCount == 0).ToList();
                        if (!attendeeList.Any())
                        {
                            MessageBoxEx.ShowWarning("没有未制证的证件", "");
                            return null;
                        }
                    }
                }
                }
            }
            // The auto-receive flag and the resolved contact name and phone go with the task, so
            // the exhibitor's contact fills in for empty fields.
            using (var loading =  new LoadingLayer(ResourceVisitor.GetString("PrintBadge_Tips_CreatingPrintTask", "正在创建打印任务..."), this.ParentForm, changeBackgroundColor: false))
            {
                return await this._persenter.PrintBadgeAsync(attendeeList, templateId, taskName, this.IsAutoReciveCertificate, this.CheckinName, this.CheckinPhone);
            }
        }

        /// <summary>
        /// Puts "/" in front of each listed character before the text goes into LIKE conditions.
        /// Example: "50%_a" becomes "50/%/_a".
        /// </summary>
        private static string EscapeQueryString(string searchQuery)
        {
            var builder = new StringBuilder(searchQuery);
            var strArray = new string[] { "/", "[", "]", "&", "_", "(", ")", "%" };
            foreach (var str in strArray)
            {
                builder = builder.Replace(str, "/" + str);
            }
            return builder.ToString();
        }

        public AttendeeConditionGroup BuildCondition()
        {
            // The top-level group ANDs its conditions, so every condition added below narrows the
            // result.
            var conditionGroup = new AttendeeConditionGroup();
            conditionGroup.GroupOperator = "AND";
            conditionGroup.Conditions = new List<AttendeeCondition>();
            // Base filter: only this exhibitor's members who are in the exhibitor-member role and
            // have registered status are ever listed.
            conditionGroup.Conditions.Add(new AttendeeCondition
            {
                GroupOperator = "AND",
                FieldConditions = new List<AttendeeFieldCondition>
                {
                    new AttendeeFieldCondition
                    {
                        FieldName = "AttendeeOrganizationId",
                        FieldValue = this.Exhibitor.Id,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition
                    {
                        FieldName = "AttendeeRole",
                        FieldValue = AttendeeRole.ExhibitorMember.Code,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition
                    {
                        FieldName = "Status",
                        FieldValue = RegStatus.Registered.Code,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    }
                }
            });

            // The search text becomes an OR across name, mobile, email and FullNamePY. Email and
            // FullNamePY get the escaped text upper-cased, while name and mobile get it as typed;
            // for "li" that is "li", "li", "LI", "LI".
            if (!this.SearchQuery.IsNullOrWhiteSpace())
            {
                var searchQuery = EscapeQueryString(this.SearchQuery);
                var searchCondition = new AttendeeCondition
                {
                    GroupOperator = "OR",
                    //姓名，手机，邮箱，姓名拼音
                    FieldConditions = new List<AttendeeFieldCondition>
                    {
                        new AttendeeFieldCondition
                        {
                            FieldName = "FullName",
                            FieldValue = searchQuery,
                            Operator = "LIKE",
                            FieldType = "Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName = "Mobile",
                            FieldValue = searchQuery,
                            Operator = "LIKE",
                            FieldType = "Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName = "Email",
                            FieldValue = searchQuery.ToUpper(),
                            Operator = "LIKE",
                            FieldType = "Textbox"
                        },
                        new AttendeeFieldCondition
                        {
                            FieldName = "FullNamePY",
                            FieldValue = searchQuery.ToUpper(),
                            Operator = "LIKE",
                            FieldType = "Textbox"
                        },
                    }
                };

                conditionGroup.Conditions.Add(searchCondition);
            }
            // An empty key adds no print filter, and a key that does not parse adds none either.
            if (!string.IsNullOrWhiteSpace(PrintStatus))
            {
                var printStatus = 0;
                if (int.TryParse(this.PrintStatus, out printStatus))
                {
                    // Any positive key counts as printed: CertificateStatus equal to 3 or to 4.
                    // Zero or a negative key means neither 3 nor 4, which is the opposite set,
                    // matching the row colouring in DoBindData.
                    if (printStatus > 0)
                    {
                        conditionGroup.Conditions.Add(new AttendeeCondition
                        {
                            GroupOperator = "OR",
                            FieldConditions = new List<AttendeeFieldCondition>
                            {
                                new AttendeeFieldCondition
                                {
                                    FieldName = "CertificateStatus",
                                    FieldValue = $"3",
                                    Operator = "EQ",
                                    FieldType = "Numeric"
                                },
                                new AttendeeFieldCondition
                                {
                                    FieldName = "CertificateStatus",
                                    FieldValue = $"4",
                                    Operator = "EQ",
                                    FieldType = "Numeric"
                                },
                            }
                        });
                    }
                    else
                    {
                        conditionGroup.Conditions.Add(new AttendeeCondition
                        {
                            GroupOperator = "AND",
                            FieldConditions = new List<AttendeeFieldCondition>
                            {
                                new AttendeeFieldCondition
                                {
                                    FieldName = "CertificateStatus",
                                    FieldValue = $"3",
                                    Operator = "NotEq",
                                    FieldType = "Numeric"
                                },
                                new AttendeeFieldCondition
                                {
                                    FieldName = "CertificateStatus",
                                    FieldValue = $"4",
                                    Operator = "NotEq",
                                    FieldType = "Numeric"
                                },
                            }
                        });
                    }
                }
            }

            return conditionGroup;
        }


        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is passed on as sender together with its click arguments.
            CloseForm?.Invoke(sender, e);
        }

        /// <summary>
        /// 打印机打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnPrint_Click(object sender, EventArgs e)
        {
            // Contact checks apply only when printed badges are to be marked as collected: the
            // resolved name and phone must both be non-blank, and the phone must match
            // Regexs.ChinaMobile; otherwise printing does not start.
            if (IsAutoReciveCertificate)
            {
                if (string.IsNullOrWhiteSpace(this.CheckinName) || string.IsNullOrWhiteSpace(this.CheckinPhone))
                {
                    MessageBoxEx.ShowWarning(ResourceVisitor.GetString("CollectBadgeView_Tips_EmptyContactInfo", "展商联系人姓名和手机号不能为空！"));
                    return;
                }
                if (!Regexs.ChinaMobile.IsMatch(this.CheckinPhone))
                {
                    MessageBoxEx.ShowWarning("展商联系人手机号格式错误！");
                    return;
                }
            }
            // The returned print task is not used here.
            await this.BatchPrintBadgeAsync();
        }

        /// <summary>
        /// 添加参会人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnAdd_Click(object sender, EventArgs e)
        {

            try {
                // The presenter supplies an auth code that is combined with a relative page path
                // for the current event into a redirect URL; the exhibitor name is URL-encoded
                // because it is placed in the query string.
                var result = await this._persenter.GetWebAuthCodeAsync();
                
                var serverUrl = ClientRuntimes.Settings.TopOrgId;
                var relationType = ClientRuntimes.Settings.SelectedBvent.RelationType;
                var url = $"bventManage/bvent/{ClientRuntimes.Settings.SelectedBventId}/documentsManage/add?operation=add&exhibitorId={Exhibitor.Id}&exhibitorName={HttpHelper.UrlEncode(Exhibitor.Name)}";
                var isSuccess = HttpHelper.OpenUrl(HttpHelper.BuildEventExpoSiteRedirectUrl(result, url));
                // OpenUrl returning false gets a prompt to set a default browser, and any
                // exception is shown to the user with its message.
                if (!isSuccess)
                {
                    MessageBoxEx.ShowWarning("请设置默认浏览器");
                }
            }
            catch(Exception ex)
            {
                ShowError(ex.Message, "错误");
            }

        }

        /// <summary>
        /// 切换是否领取胸卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ckbAutoReciveCertificate_Click(object sender, EventArgs e)
        {
            // Flips the box state itself; IsAutoReciveCertificate and the print checks read this
            // state.
            this.IsAutoReciveCertificate = !this.IsAutoReciveCertificate;
        }

        /// <summary>
        /// 匹配RFID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnBindRfid_Click(object sender, EventArgs e)
        {
            // Collects the checked rows the same way the print flow does, so both flows see the
            // same selection.
            var attendeeList = new List<Attendee>();
            using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "正在加载需要匹配RFID的展商证件信息..."), this.ParentForm, changeBackgroundColor: false))
            {
                for (int i = 0; i < this.dgvAttendeeList.Rows.Count; i++)
                {
                    var row = this.dgvAttendeeList.Rows[i];
                    var isSelected = (bool)row.Cells[colSelect.Index].Value;
                    if (isSelected)
                    {
                        attendeeList.Add(row.Tag as Attendee);
                    }
                }
            }
            var allSelectedAttendeeCount = attendeeList.Count;
            attendeeList = attendeeList.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var canBindAttendeeCount = attendeeList.Count;
            // With nothing selected the flow stops. With some unregistered members the user is
            // asked, and OK goes on with only the registered ones.
            if (allSelectedAttendeeCount <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("MatchRfid_Tips_CanNotMatch", "您选择的人员不能匹配RFID卡"),
                    ResourceVisitor.GetString("ExhibitorPrintBadgeView_Tips_CannotMatchRfid", "只有注册成功的展商证件才能匹配Rfid"));
                return;
            }
            else if (allSelectedAttendeeCount != canBindAttendeeCount)
            {
                if (!ShowCannotBindRfidCodeWarning(allSelectedAttendeeCount, canBindAttendeeCount))
                {
                    return;
                }
            }
            var isContainsClearAll = false;

            // Asked only when someone already has an RFID code. Choosing to bind only missing
            // codes keeps members without a code; choosing to clear keeps those with a code; any
            // other OK keeps everyone.
            if (attendeeList.Any(t => !t.RfidCode.IsNullOrWhiteSpace()))
            {
                using (var frm = new FrmHasRfidMessageBox(attendeeList))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                {
                        return;
                }
                    isContainsClearAll = frm.IsClearAll;
                    var isBindAll = frm.IsBindAll;

                    if (frm.IsBindNoRfidCode)
                    {
                        attendeeList = attendeeList.Where(t => t.RfidCode.IsNullOrWhiteSpace()).ToList();
                    }
                    else if (isContainsClearAll)
                    {
                        attendeeList = attendeeList.Where(t => !t.RfidCode.IsNullOrWhiteSpace()).ToList();
                    }
                }
            }

            if (attendeeList.Count == 0)
            {
                // An empty list stops the flow only when not every page is selected or there is a
                // single page; with every page selected across several pages it goes on to the
                // clear or bind step.
                if (!this.IsSelectedAllPage || this.PageCount == 1)
                {
                    if (isContainsClearAll)
                    {
                        MessageBoxEx.ShowWarning("没有需要解除绑定RFID卡的人员");
                        return;
                    }
                    MessageBoxEx.ShowWarning("没有可以匹配RFID卡的人员",
                        ResourceVisitor.GetString("ExhibitorPrintBadgeView_Tips_CannotMatchRfid", "只有注册成功的展商证件才能匹配Rfid"));
                    return;
                }
            }
            
            // Clearing runs through the presenter under a loading layer and then returns to the
            // first page; binding goes through the bind dialog instead.
            if (isContainsClearAll)
            {
                using (new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading_UnboundRfid", "正在解除绑定RFID，请稍后..."), this.ParentForm, changeBackgroundColor: false))
                {
                    await this._persenter.ClearAttendeeRfidCodeAsync(attendeeList);
                }
                PageMoveToFirst();
            }
            else
            {
                this.BindAttendeesRfid(attendeeList);
            }
            
        }

        /// <summary>
        /// Asks whether to continue with the registered members only, and returns true only on OK.
        /// Example: 6 selected and 4 bindable gives a message naming 2 people.
        /// </summary>
        public bool ShowCannotBindRfidCodeWarning(long allSelectedAttendeeCount, long canBindAttendeeCount)
        {
            var text = ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll", "您选择的人中有{0}人未注册成功，无法匹配RFID卡");

            using var form = new FrmQuestionMessageBox
            {
                Message = string.Format(text, allSelectedAttendeeCount - canBindAttendeeCount),
                Descrption = ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll_Remark", "您可以选择仅为成功注册的参会人匹配RFID卡"),
                OkButtonText = ResourceVisitor.GetString("BtnOk"),
            };

            return form.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Binding needs OK on both the bind dialog and its result dialog before the view returns
        /// to the first page; cancelling either leaves the current page unchanged.
        /// </summary>
        private void BindAttendeesRfid(List<Attendee> attendees)
        {
            using (var frm = new Delivery.FrmBindRfidCodes(attendees))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (var result = new Delivery.FrmBindRfidCodesResult(attendees.Count))
                    {
                        if (result.ShowDialog() == DialogResult.OK)
                        {
                            this.PageMoveToFirst();
                        }

                        return;
                    }
                }
            }
        }

    }
}
