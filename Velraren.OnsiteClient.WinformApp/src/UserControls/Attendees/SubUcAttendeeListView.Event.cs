/*
 * Handles the attendee grid's selection, batch actions, session switching and filtering. Selection
 * works in two modes that the checkbox handlers keep in step. In explicit mode SelectedAttendees
 * holds ticked attendees across pages. In select-all mode (IsSelectedAllPage) every attendee
 * matching the query counts except the ids in UnSelectedAttendeeIds. GetSelectedAttendeesAsync
 * turns either mode into a concrete list, and each batch action runs that list through the same
 * gate: stop on an empty selection, keep only Registered attendees, confirm before dropping the
 * rest, then open its own dialog.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.BaseControls;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints;
using Velraren.OnsiteClient.WinformApp.UserControls.Delivery;
using Velraren.OnsiteClient.WinformApp.UserControls.PrintBadge;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Velraren.OnsiteClient.WinformApp.UserControls.Attendees
{
    public partial class SubUcAttendeeListView
    {
        /// <summary>
        /// 选中列单元格值变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAttendeeList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header-row events (RowIndex -1) and changes in any column other than the
            // selection checkbox, so only tick changes reach the bookkeeping below.
            if (e.RowIndex < 0 || e.ColumnIndex != colSelect.Index)
                return;
            var row = dgvAttendeeList.Rows[e.RowIndex];
            if (row.Tag is Attendee attendee)
            {
                // The cell value is the new tick state: ticking puts the attendee back into the
                // selection, unticking takes it out.
                if ((bool)row.Cells[colSelect.Index].Value)
                {
                    // In select-all mode a tick removes the id from the exclusion set. Otherwise
                    // the attendee is appended only when no entry with the same AttendeeId exists,
                    // so revisiting a page never creates duplicates.
                    if (IsSelectedAllPage)
                        UnSelectedAttendeeIds.Remove(attendee.AttendeeId);
                    else if (!SelectedAttendees.Exists(x => x.AttendeeId == attendee.AttendeeId))
                        SelectedAttendees.Add(attendee);
                }
                else
                {
                    // Unticking in select-all mode records an exclusion, and the HashSet ignores
                    // repeats. In explicit mode every entry with that AttendeeId is removed.
                    if (IsSelectedAllPage)
                        UnSelectedAttendeeIds.Add(attendee.AttendeeId);
                    else
                        SelectedAttendees.RemoveAll(x => x.AttendeeId == attendee.AttendeeId);
                }
            }
            // Runs even when the row carries no Attendee tag, so the counter label is redrawn
            // after every tick change.
            RefreshSelectStatusInfo();
        }

        /// <summary>
        /// 选中列全部选择状态变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ColSelect_CheckAllStateChanged(object sender, EventArgs e)
        {
            // The header checkbox chooses the mode: checked means every attendee matching the
            // current query is selected, not just the visible page.
            IsSelectedAllPage = colSelect.IsAllChecked;
            // Explicit picks are dropped on either transition. The exclusion set is emptied only
            // when entering select-all mode, and it is consulted only in that mode.
            ClearSelectedAttendees();
            if (IsSelectedAllPage)
            {
                ClearUnSelectedAttendees();
            }
            // Reuses the cell handler with a synthetic event for the first row's selection cell.
            // This applies that row's current tick to the new mode's bookkeeping and redraws the
            // counter.
            if (dgvAttendeeList.Rows.Count > 0)
                dgvAttendeeList_CellValueChanged(dgvAttendeeList, new DataGridViewCellEventArgs(colSelect.Index, 0));
            else
                RefreshSelectStatusInfo();
        }

        /// <summary>
        /// 重置选中
        /// </summary>
        private void ResetSelectedAttendees()
        {
            ClearSelectedAttendees();
            ClearUnSelectedAttendees();
        }

        private void ClearSelectedAttendees()
        {
            if (SelectedAttendees != null && SelectedAttendees.Any())
                SelectedAttendees.Clear();
        }

        private void ClearUnSelectedAttendees()
        {
            if (UnSelectedAttendeeIds != null && UnSelectedAttendeeIds.Any())
                UnSelectedAttendeeIds.Clear();
        }

        private void RefreshSelectStatusInfo()
        {
            // In explicit mode, first records any ticked rows on the current page that are not yet
            // stored. This sweep only adds entries and never removes them.
            if (!IsSelectedAllPage)
            {
                for (int i = 0; i < dgvAttendeeList.Rows.Count; i++)
                {
                    var row = dgvAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                    {
                        if (row.Tag is Attendee attendee && !SelectedAttendees.Exists(x => x.AttendeeId == attendee.AttendeeId))
                        {
                            SelectedAttendees.Add(attendee);
                        }
                    }
                }
            }
            var unCheckInCount = UnSelectedAttendeeIds?.Count ?? 0;
            long selectCount = 0;
            if (IsSelectedAllPage)
            {
                // The select-all count is the query total minus exclusions, floored at zero: Total
                // 120 with 5 excluded shows 115 selected.
                selectCount = Math.Max(Total - unCheckInCount, 0);
            }
            else
            {
                selectCount = SelectedAttendees.Count;
            }
            lblSelectStatus.Text = string.Format(ResourceVisitor.GetString("System_ListView_SelectStatus", "共{0}个，已选{1}"), Total, selectCount);
            // The text turns black once at least one attendee is selected and stays light grey
            // (206,207,211) at zero.
            lblSelectStatus.ForeColor = selectCount > 0 ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb(206, 207, 211);
        }

        /// <summary>
        /// 全部刷新
        /// </summary>
        public async Task FullRefreshAsync(bool isReSyncESAttendee = false)
        {
            // The re-sync path only asks the presenter to refresh; it skips the show-field setup
            // and the jump to the first page.
            if (isReSyncESAttendee)
            {
                using var layer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm);
                await _persenter.FullRefreshAsync(isReSyncESAttendee);
            }
            else
            {
                // The loading layer is a using declaration, so it stays up until the end of this
                // block, covering both awaits.
                using var layer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm);
                _persenter.InitShowFields();
                var refreshed = await _persenter.FullRefreshAsync(isReSyncESAttendee);
                // Moves to page one only when the presenter reports that the refresh took place.
                if (refreshed)
                    await _persenter.MoveToFirstAsync();
            }
        }

        /// <summary>
        /// 新建参会人
        /// </summary>
        public async Task AddExhibitionAttendee()
        {
            try
            {
                // Only exhibition events support adding visitors here; for any other industry type
                // the method returns without opening anything.
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code)
                    return;
                // A fresh web auth code is fetched and combined with the event-scoped path into
                // the console redirect URL that OpenUrl launches.
                var authCode = await _persenter.GetWebAuthCodeAsync();
                var path = "home/" + ClientRuntimes.Settings.SelectedBventId + "/audience/adduser";
                var result = AppInfrastructure.Utilities.HttpHelper.OpenUrl(AppInfrastructure.Utilities.HttpHelper.BuildDbmsSiteRedirectUrl(authCode, path));
                // A false result from OpenUrl is reported to the user as a missing default
                // browser.
                if (!result)
                {
                    BaseControls.MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including fetching the auth code, is shown as an error dialog
                // instead of escaping the async call.
                ShowError(ex.Message, "错误");
            }
        }
        /// <summary>
        /// 批量导入观众
        /// </summary>
        public async Task ImportExhibitionAttendees()
        {
            try
            {
                if (ClientRuntimes.Settings.SelectedBvent.IndustryType != IndustryType.Exhibition.Code)
                    return;
                var authCode = await _persenter.GetWebAuthCodeAsync();
                // Same flow as AddExhibitionAttendee, but the path points at the bulk import page.
                var path = "home/" + ClientRuntimes.Settings.SelectedBventId + "/audience/userimport";
                var result = AppInfrastructure.Utilities.HttpHelper.OpenUrl(AppInfrastructure.Utilities.HttpHelper.BuildDbmsSiteRedirectUrl(authCode, path));
                if (!result)
                {
                    BaseControls.MessageBoxEx.ShowWarning("请设置默认浏览器", "");
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message, "错误");
            }
        }

        /// <inheritdoc/>
        public override async Task<List<Attendee>> GetSelectedAttendeesAsync()
        {
            List<Attendee> attendees = new List<Attendee>();
            // Select-all mode cannot read the grid, which holds only one page. Instead it fetches
            // every attendee of the current view from the presenter and then drops the excluded
            // ids.
            if (IsSelectedAllPage)
            {
                using (var layer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    attendees = await _persenter.GetViewAllAttendeesAsync();
                    if (UnSelectedAttendeeIds != null && UnSelectedAttendeeIds.Any())
                    {
                        // Filtering runs only when exclusions exist; for example, 300 fetched with
                        // 2 excluded yields 298.
                        attendees = attendees.Where(x => !UnSelectedAttendeeIds.Contains(x.AttendeeId)).ToList();
                    }
                }
                return attendees;
            }
            // Explicit mode returns a copy, so callers that filter the result don't alter the
            // stored selection.
            if (SelectedAttendees != null && SelectedAttendees.Any())
            {
                return SelectedAttendees.ToList();
            }
            // Fallback when nothing is recorded: the ticks are read straight from the current
            // page's rows, using each row's Tag as the attendee.
            using (var layer = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
            {
                for (int i = 0; i < dgvAttendeeList.Rows.Count; i++)
                {
                    var row = dgvAttendeeList.Rows[i];
                    if ((bool)row.Cells[colSelect.Index].Value)
                        attendees.Add(row.Tag as Attendee);
                }
            }
            return attendees;
        }

        /// <summary>
        /// 批量打印胸卡
        /// </summary>
        public async Task<PrintTask> BatchPrintBadgeAsync()
        {
            // Every batch action shares this gate: count the selection, keep only Registered
            // attendees, then compare the two counts.
            var attendees = await GetSelectedAttendeesAsync();
            var selectedTotal = attendees.Count;
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var printTotal = attendees.Count;
            // The checks run in order: empty selection, then no registered attendee, then a mixed
            // selection that needs confirmation. Every abort returns null instead of a print task.
            if (selectedTotal <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请先选择要打印的参会人"),
                    ResourceVisitor.GetString("PrintBadge_Tips_NotRegistered_Remark", "只有注册成功的参会人才能打印胸卡"));
                return null;
            }
            if (printTotal <= 0)
            {
                MessageBoxEx.ShowWarning(ResourceVisitor.GetString("PrintBadge_Tips_NotRegistered", "您选择的参会人未注册成功"),
                    ResourceVisitor.GetString("PrintBadge_Tips_NotRegistered_Remark", "只有注册成功的参会人才能打印胸卡"));
                return null;
            }
            // Only a mixed selection prompts. For example, 10 selected with 7 registered asks
            // whether to print just the 7, and declining cancels.
            if (selectedTotal != printTotal && !ShowCannotPrintWarning(selectedTotal, printTotal))
            {
                return null;
            }
            var selectedTemplateId = "";
            var printTaskName = "";
            var containCode = false;
            var isAutoSelectTemplate = false;
            // The template dialog supplies the template id, task name and auto-select flag.
            // containCode is true only when the chosen template is a person-code template that
            // actually holds a code.
            using (var frm = new FrmSelectBadgeTemplate(true, true))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return null;
                selectedTemplateId = frm.SelectedTemplateId;
                printTaskName = frm.TaskName;
                isAutoSelectTemplate = frm.IsAutoSeletetTemplate;
                containCode = frm.SelectedTemplate.IsPersonCode && frm.SelectedTemplate.HasCode();
            }

            //如果有打印过，弹出有打印过胸卡的提示框
            if (attendees.Any(t => t.PrintCount > 0))
            {
                // Shown only when someone was printed before. IsPrintAll decides between printing
                // everyone again and keeping only those never printed.
                using (var frm = new FrmHasBadgeMessageBox(attendees, containCode))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return null;
                    if (!frm.IsPrintAll)
                    {
                        // A null PrintCount counts as never printed. If nobody is left, the user
                        // is warned and no task is created.
                        attendees = attendees.Where(t => t.PrintCount == null || t.PrintCount == 0).ToList();
                        if (!attendees.Any())
                        {
                            MessageBoxEx.ShowWarning("没有未打印胸卡的参会人", "");
                            return null;
                        }
                    }
                }
            }

            // The loading layer stays up until the presenter has created the print task, which is
            // then returned to the caller.
            using (var loading = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
            {
                return await _persenter.PrintBadgeAsync(attendees, selectedTemplateId, printTaskName, isAutoSelectTemplate);
            }
        }

        /// <summary>
        /// 显示不可打印胸卡提示框
        /// </summary>
        public bool ShowCannotPrintWarning(long allSelectedAttendeeCount, long printAttendeeCount)
        {
            // The second placeholder is the number that cannot print: 10 selected and 7 printable
            // gives 10 and 3.
            var message = string.Format(ResourceVisitor.GetString("PrintBadge_Tips_CanNotPrintAll", "您选择的{0}人中有{1}人未注册成功，无法打印"),
                allSelectedAttendeeCount, allSelectedAttendeeCount - printAttendeeCount);
            using var frm = new FrmQuestionMessageBox()
            {
                Message = message,
                Descrption = ResourceVisitor.GetString("PrintBadge_Tips_CanNotPrintAll_Remark", "您可以选择仅为成功注册的参会人打印证件"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认打印")
            };
            // True only when the user presses the confirm button; closing the dialog any other way
            // cancels.
            return frm.ShowDialog() == DialogResult.OK;
        }

        #region 匹配RFID

        /// <summary>
        /// 批量匹配RFID卡
        /// </summary>
        public async Task BatchBindRfidAsync()
        {
            // Same selection gate as printing, but nothing is returned; each abort only shows a
            // warning and exits.
            var attendees = await GetSelectedAttendeesAsync();
            var selectedTotal = attendees.Count;
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var bindTotal = attendees.Count;
            if (selectedTotal <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请选择参会人"), "");
                return;
            }
            if (bindTotal <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("MatchRfid_Tips_CanNotMatch", "您选择的人员不能匹配RFID卡"),
                    ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }
            if (selectedTotal != bindTotal && !ShowCannotBindRfidCodeWarning(selectedTotal, bindTotal))
            {
                return;
            }
            bool clearAll = false;
            // The RFID dialog appears only when at least one remaining attendee already has a card
            // code.
            if (attendees.Any(t => !t.RfidCode.IsNullOrWhiteSpace()))
            {
                using (var frm = new FrmHasRfidMessageBox(attendees))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                    // IsClearAll switches the whole action from binding cards to removing them.
                    clearAll = frm.IsClearAll;
                    var bindAll = frm.IsBindAll;
                    // IsBindNoRfidCode narrows the list to attendees without a code. Otherwise,
                    // when clearing, only attendees holding a code are kept; with neither flag set
                    // the list stays whole.
                    if (frm.IsBindNoRfidCode)
                        attendees = attendees.Where(t => t.RfidCode.IsNullOrWhiteSpace()).ToList();
                    else
                    {
                        if (clearAll)
                            attendees = attendees.Where(t => !string.IsNullOrWhiteSpace(t.RfidCode)).ToList();
                    }
                }
            }
            // The list may be empty after narrowing. These warnings fire only in explicit mode or
            // when there is a single page, and the wording depends on whether the user chose to
            // clear or to bind.
            if (attendees.Count == 0)
            {
                if (!IsSelectedAllPage || PageCount == 1)
                {
                    if (clearAll)
                    {
                        BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "没有需要解除绑定RFID卡的人员"), "");
                        return;
                    }
                    else
                    {
                        BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "没有可以匹配RFID卡的人员"),
                        ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                        return;
                    }
                }
            }

            // Clearing goes straight to the presenter under a loading layer, then the grid reloads
            // from the first page.
            if (clearAll)
            {
                using (var loading = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), ParentForm))
                {
                    await _persenter.ClearAttendeeRfidCodeAsync(attendees);
                }
                this.PageMoveToFirst();
                return;
            }
            BindAttendeesRfid(attendees);
        }

        /// <summary>
        /// 弹出绑定RFID对话框
        /// </summary>
        /// <param name="attendees"></param>
        private void BindAttendeesRfid(List<Attendee> attendees)
        {
            // The result dialog opens only after a confirmed bind and receives the number of
            // attendees handled. The grid returns to page one only when that result is confirmed
            // too.
            using (var frm = new UserControls.Delivery.FrmBindRfidCodes(attendees))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (var frmResult = new UserControls.Delivery.FrmBindRfidCodesResult(attendees.Count))
                    {
                        if (frmResult.ShowDialog() == DialogResult.OK)
                        {
                            PageMoveToFirst();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 显示不可匹配RFID卡提示框
        /// </summary>
        public bool ShowCannotBindRfidCodeWarning(long allSelectedAttendeeCount, long canBindAttendeeCount)
        {
            // Unlike the print warning, only the count that cannot bind goes into the message: 10
            // selected with 8 registered gives 2.
            var cannotBindAttendeeCount = allSelectedAttendeeCount - canBindAttendeeCount;
            var message = string.Format(ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll", "您选择的人中有{0}人未注册成功，无法匹配RFID卡"), cannotBindAttendeeCount);
            using var frm = new FrmQuestionMessageBox()
            {
                Message = message,
                Descrption = ResourceVisitor.GetString("BatchMatch_Tips_CanNotMatchAll_Remark", "您可以选择仅为成功注册的参会人匹配RFID卡"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认匹配")
            };
            return frm.ShowDialog() == DialogResult.OK;
        }

        #endregion

        #region 同步头像

        /// <summary>
        /// 批量同步头像
        /// </summary>
        public async Task BatchSyncAvatarAsync()
        {
            // Photo sync checks for an empty selection before filtering by status, so "nothing
            // selected" and "nobody registered" get different warnings.
            var attendees = await GetSelectedAttendeesAsync();
            if (attendees.Count <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请选择参会人"), "");
                return;
            }
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            if (attendees.Count <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning("没有可以同步头像的人员",
                    ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }
            SyncAvatar(attendees);
        }

        /// <summary>
        /// 打开参会登记批量照片同步界面
        /// </summary>
        private void SyncAvatar(List<Attendee> attendees)
        {
            // The sync view receives the registered attendees; confirming it reloads the grid from
            // the first page.
            using (var frm = new FrmSyncAvatarView(attendees))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    PageMoveToFirst();
                }
            }
        }

        public async Task ExportAsync()
        {
            await Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// 点击查看详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAttendeeList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the link column of a data row open the detail view; header clicks
            // have RowIndex -1.
            if (e.ColumnIndex == colAction.Index && e.RowIndex >= 0)
            {
                using (var loading = new LoadingLayer(ResourceVisitor.GetString("System_Tips_Loading", "数据加载中..."), this, false))
                {
                    var row = dgvAttendeeList.Rows[e.RowIndex];
                    var attendee = (Attendee)row.Tag;

                    // The row Tag set in DoBindData supplies the attendee, and the detail view is
                    // shown through MainContainer.
                    var view = new UcAttendeeAggregateDetailView(attendee);
                    MainContainer.ShowView(view);
                }
            }
        }

        /// <summary>
        /// 批量签到
        /// </summary>
        /// <returns></returns>
        public async Task BatchCheckinAsync()
        {
            // Same gate again. When every selected attendee is unregistered, the message reports
            // the full selected count.
            var attendees = await GetSelectedAttendeesAsync();
            var selectedTotal = attendees.Count;
            attendees = attendees.Where(p => p.Status == RegStatus.Registered.Code).ToList();
            var total = attendees.Count;

            if (selectedTotal <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning(ResourceVisitor.GetString("System_Tips_NoParticipantsSelected", "请先选择参会人"), "");
                return;
            }
            if (total <= 0)
            {
                BaseControls.MessageBoxEx.ShowWarning(string.Format(ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll", "您选择的人中有{0}人未注册成功，无法签到"), selectedTotal),
                    ResourceVisitor.GetString("System_Tips_NotRegistered", "您选择的参会人未注册成功"));
                return;
            }
            if (selectedTotal != total)
            {
                if (!ShowCannotCheckinWarning(selectedTotal, total))
                {
                    return;
                }
            }


            // Step one picks a check-in point and direction from the list the presenter loads,
            // passing whether the current user is a clerk.
            using FrmBatchCheckinSeletCheckinPoint frmBatchCheckinSeletCheckinPoint = new FrmBatchCheckinSeletCheckinPoint(await _persenter.GetCheckinList(ClientRuntimes.IsClerk()));
            if (frmBatchCheckinSeletCheckinPoint.ShowDialog() != DialogResult.OK)
                return;


            // Point and direction are read from static members of the picker form after it closes,
            // then the check-in dialog runs over the registered attendees.
            using FrmBatchCheckin frmBatchCheckin = new FrmBatchCheckin(FrmBatchCheckinSeletCheckinPoint.selectCheckinPoint.Id, FrmBatchCheckinSeletCheckinPoint.selectDirection, attendees);
            if (frmBatchCheckin.ShowDialog() != DialogResult.OK)
                return;
            // The result dialog lists successes and failures using the current ShowFields.
            // Afterwards the current page is reloaded in place rather than moved back to page one
            // as the other batch actions do.
            using var frm = new FrmBatchCheckinResult(frmBatchCheckin.SuccessList, frmBatchCheckin.FailedList, ShowFields, CheckInModes.CheckIn);
            frm.ShowDialog();
            RefreshCurrentPage();
        }

        /// <summary>
        /// 显示不可签到提示框
        /// </summary>
        public bool ShowCannotCheckinWarning(long allSelectedAttendeeCount, long canCheckinAttendeeCount)
        {
            // The message count is selected minus eligible: 6 selected with 4 registered reports
            // 2.
            var cannotCheckinAttendeeCount = allSelectedAttendeeCount - canCheckinAttendeeCount;
            var message = string.Format(ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll", "您选择的人中有{0}人未注册成功，无法签到"), cannotCheckinAttendeeCount);
            using var frm = new FrmQuestionMessageBox()
            {
                Message = message,
                Descrption = ResourceVisitor.GetString("BatchCheckin_Tips_CanNotCheckinAll_Remark", "您可以选择仅为成功注册的参会人签到"),
                OkButtonText = ResourceVisitor.GetString("System_Btn_Confirm", "确认签到")
            };
            return frm.ShowDialog() == DialogResult.OK;
        }

        #region 同期活动相关事件

        private void BindBventList()
        {
            // Item 0 is always the synthetic All entry whose Id is MergeBventId, followed by the
            // sub-events. Load relies on this position when it selects index 0.
            var list = new List<Bvent>();
            list.Add(new Bvent()
            {
                Title = ResourceVisitor.GetString("ComboBox_All", "全部"),
                Id = AppInfrastructure.Constants.EventConstant.MergeBventId
            });
            list.AddRange(ClientRuntimes.Settings.SubBventList);
            // Items are replaced rather than merged, so repeated calls never duplicate entries.
            cbBvent.Items.Clear();
            cbBvent.Items.AddRange(list.Cast<object>().ToArray());
        }

        private async void cbBvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            var id = "";
            if (cbBvent.SelectedItem is Bvent item)
            {
                id = item.Id;
            }
            // Reselecting the current session does nothing, so picking the same entry again after
            // a rebuild does not reload the grid.
            if (SelectedSubBventId == id)
                return;
            SelectedSubBventId = id;
            // SelectedSubBventId is set before the await, so the query the presenter runs uses the
            // new session.
            await _persenter.MoveToFirstAsync();
        }

        private void timerBvent_Tick(object sender, EventArgs e)
        {
            // && binds tighter than ||. The tick does nothing when the current event is a
            // non-master, or when the combo already holds every sub-event plus the All entry (3
            // sub-events means 4 items).
            if (ClientRuntimes.Settings.SelectedBvent != null && !ClientRuntimes.Settings.SelectedBvent.IsMaster || cbBvent.Items.Count == ClientRuntimes.Settings.SubBventList.Count + 1)
                return;
            BindBventList();
            // After a rebuild, the entry matching SelectedSubBventId is reselected so the picker
            // keeps the chosen session; if none matches, nothing is selected.
            for (int i = 0; i < cbBvent.Items.Count; i++)
            {
                if (cbBvent.Items[i] is Bvent item && item.Id == SelectedSubBventId)
                {
                    cbBvent.SelectedIndex = i;
                    break;
                }
            }
        }

        private void cbBvent_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 means no item and is drawn as the first item.
            int index = e.Index >= 0 ? e.Index : 0;
            e.DrawBackground();
            if (cbBvent.Items.Count > 0)
            {
                // Reads the property named by DisplayMember (Title, set in the constructor) by
                // reflection. An empty combo draws only the background and the focus rectangle.
                var displayMember = cbBvent.Items[index].GetType().GetProperty(cbBvent.DisplayMember).GetValue(cbBvent.Items[index], null);

                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    e.Graphics.DrawString(displayMember?.ToString() ?? "", e.Font, System.Drawing.Brushes.White, e.Bounds, System.Drawing.StringFormat.GenericDefault);
                }
                else
                {
                    e.Graphics.DrawString(displayMember?.ToString() ?? "", e.Font, System.Drawing.Brushes.Black, e.Bounds, System.Drawing.StringFormat.GenericDefault);
                }
            }
            e.DrawFocusRectangle();
        }
        #endregion

        #region 筛选

        private async void UcSearchInput_SearchAsync(object sender, SearchEventArgs e)
        {
            // Only a changed search text resets the selection; repeating the same search keeps the
            // ticks but still queries again.
            if (e.SearchText != _latestSearchQuery)
            {
                _latestSearchQuery = e.SearchText;
                ResetSelectedAttendees();
            }
            await _persenter.QueryAsync();
        }

        private async void lblScreen_Click(object sender, EventArgs e)
        {
            // The filter dialog starts from the current condition and the known attendee types and
            // tickets.
            using (var frmSearch = new FrmSearchAttendee(SearchCondition, AttendeeTypes, Tickets))
            {
                if (frmSearch.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // If there was no condition before and none was chosen, nothing changes and no
                    // query runs.
                    if (SearchCondition == null && frmSearch.SearchCondition == null)
                        return;
                    SearchCondition = frmSearch.SearchCondition;
                    // The clear button is visible exactly when a condition is in force.
                    btnResetCondition.Visible = SearchCondition != null;
                    ResetSelectedAttendees();
                    await _persenter.QueryAsync();
                }
            }
        }

        private async void btnResetCondition_Click(object sender, EventArgs e)
        {
            // Clearing the condition keeps the selection, unlike applying one through the filter
            // dialog.
            SearchCondition = null;
            btnResetCondition.Visible = false;
            await _persenter.QueryAsync().ConfigureAwait(false);
        }
        #endregion

    }
}
