/*
 * Lists check-in points page by page for the selected event and exports them as a zip archive. The
 * view's PageMoving event and the public query methods all lead to MoveToAsync, which sends the
 * view's filter state to the model and writes the result back to the view. One BackgroundWorker
 * loads counts by type. A second builds the export: a spreadsheet, one QR image per point and, for
 * non-exhibition events, a WeChat image. These are zipped into exportFileName, with progress
 * published on the "ExportCheckinPointStateChanged" event. ExportAsync must fill exportFileName
 * and checkinPoints before that worker starts, since the worker reads them.
 */
using ClientRuntimes = Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Views.EventArgs;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;

namespace Velraren.OnsiteClient.Presenters
{
    public class CheckinPointListPersenter : AbstractPresenterBase<CheckinPoint>
    {
        /// <summary>
        /// Runs BgWoker_DoWork on a pool thread; it is started by DoInitView and RefreshStatistics.
        /// </summary>
        private readonly BackgroundWorker _refreshCountWorker = new BackgroundWorker();
        /// <summary>
        /// Runs ExportCheckinPointWorker_DoWork; ExportAsync checks IsBusy so that only one export
        /// runs at a time.
        /// </summary>
        private readonly BackgroundWorker _exportCheckinPointWorker = new BackgroundWorker();

        /// <summary>
        /// Written by ExportAsync just before the export worker starts and read by that worker as
        /// the destination zip path.
        /// </summary>
        private string exportFileName;
        /// <summary>
        /// Points to export, also set by ExportAsync for the worker; never null once an export has
        /// started.
        /// </summary>
        private List<CheckinPoint> checkinPoints;

        /// <summary>
        /// The base class receives the model from ModelContainer, and Model casts CurrentModel back
        /// to ICheckinPointModel for typed calls.
        /// </summary>
        public CheckinPointListPersenter(ICheckinPointListView view) : base(view, ModelContainer.GetComponent<ICheckinPointModel>())
        {
            View = view;
            this.Model = (ICheckinPointModel)CurrentModel;

            View.PageMoving += View_PageMoving;
            this._refreshCountWorker.DoWork += (BgWoker_DoWork);
            this._exportCheckinPointWorker.DoWork += (ExportCheckinPointWorker_DoWork);

            
        }

        /// <summary>
        /// async void because it is an event handler; it loads the page index carried by the event.
        /// </summary>
        private async void View_PageMoving(object sender, PageMovingEventArgs e)
        {
            await MoveToAsync(e.MoveToPageIndex);
        }

        protected ICheckinPointListView View { get; }

        protected ICheckinPointModel Model { get; }

        /// <summary>
        /// Read from settings on each access, so it always follows the currently selected event.
        /// </summary>
        protected string BventId => ClientRuntimes.Settings.SelectedBventId;

        /// <summary>
        /// BackgroundWorker.RunWorkerAsync throws if the worker is already busy; RefreshStatistics
        /// guards against that, this call does not.
        /// </summary>
        protected override void DoInitView(params string[] args)
        {
            this._refreshCountWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Blocks on both model tasks via Result. "Enable" statistics are passed whole, but
        /// "Filing" ones only as a summed count (e.g. counts 3 and 4 give 7). These view calls run
        /// on the worker thread.
        /// </summary>
        private void BgWoker_DoWork(object sender, DoWorkEventArgs e)
        {
            var enableTypeStatistics = this.Model.GetCheckinPointCountByTypeAsync(this.BventId, "Enable").Result;
            var filingTypeStatistics = this.Model.GetCheckinPointCountByTypeAsync(this.BventId, "Filing").Result;
            View.ShowCheckinPointTypeCountStatistics(enableTypeStatistics, filingTypeStatistics.Sum(t => t.Count));
            View.RefreshCurrentPage();
        }

        private void ExportCheckinPointWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //基础目录
            string baseFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportFiles");

            //当前导出打包目录
            string currentFileFolder = System.IO.Path.Combine(baseFolder, Guid.NewGuid().ToString("N"));

            // Deletes the whole ExportFiles tree, including folders of any earlier export, then
            // creates this export's empty GUID folder.
            ClearFolder(baseFolder, currentFileFolder);

            // Spreadsheet name comes from a resource string, with the given text as fallback.
            string exportListFileName = System.IO.Path.Combine(currentFileFolder, ResourceVisitor.GetString("CheckinPoint_Account", "签到点账号") +".xls");

            // With no points, the export publishes a Completed status carrying the failure text
            // and returns before any file or zip is written.
            if (this.checkinPoints != null && this.checkinPoints.Count > 0)
            {
                // Maps each column header (the entity display name) to the property it reads, for
                // ExportHelper.
                Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    { nameof(CheckinPoint.Name).GetEntityDisplayName<CheckinPoint>(), nameof(CheckinPoint.Name) },
                    { nameof(CheckinPoint.Location).GetEntityDisplayName<CheckinPoint>(), nameof(CheckinPoint.Location) },
                    { nameof(CheckinPoint.Account).GetEntityDisplayName<CheckinPoint>(), nameof(CheckinPoint.Account) },
                    { nameof(CheckinPoint.Password).GetEntityDisplayName<CheckinPoint>(), nameof(CheckinPoint.Password) }
                };



                ExportHelper.ExportDataListToExcel<CheckinPoint>(this.checkinPoints, dict, exportListFileName);
                EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged", new
                    ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, ResourceVisitor.GetString("System_Tips_Exporting", "正在导出签到点账号...")));
            }
            else
            {
                ClearFolder(baseFolder, currentFileFolder);
                EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged",
                    new ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, ResourceVisitor.GetString("System_Tips_ExportFailed", "签到点导出失败！")));
                return;
            }
            // Any exception while writing images ends the export: it is logged, the folder
            // (spreadsheet included) is wiped, and failure is reported as Completed.
            try
            {
                for (int i = 0; i < this.checkinPoints.Count; i++)
                {
                    // Removes every match of Regexs.FileNameRegex from the point name to get a
                    // file name.
                    string fileName = System.Text.RegularExpressions.Regex.Replace(this.checkinPoints[i].Name, Regexs.FileNameRegex, "");
                    // E.g. a 60-character name becomes its first 45 characters, "_" and 5 random
                    // hex characters, 51 in total, so long names with the same prefix still
                    // differ.
                    if (fileName.Length > 50)
                    {
                        fileName = fileName.Substring(0, 45) + "_" + Guid.NewGuid().ToString("N").Substring(0, 5);
                    }
                    // Checked after stripping, so a name made only of removed characters falls
                    // back to the point Id.
                    if (string.IsNullOrWhiteSpace(fileName))
                    {
                        fileName = this.checkinPoints[i].Id;
                    }
                    var qrCodeSaveFile = System.IO.Path.Combine(currentFileFolder, fileName + ".jpg");
                    // The generated image is disposed as soon as it is saved.
                    using (var checkinPointQRCode = BarcodeHelper.CreateCheckinPointCode(this.checkinPoints[i], 240))
                    {
                        checkinPointQRCode.Save(qrCodeSaveFile);
                    }

                    // Exhibition events skip the WeChat image; for others the auth QR code URL is
                    // fetched synchronously per point.
                    if (!ClientRuntimes.Settings.IsExhibitionBvent)
                    {
                        var wechatQRCodeUrl = this.Model.GetAuthQrCodeAsync(this.checkinPoints[i].Id).Result;
                        if (string.IsNullOrWhiteSpace(wechatQRCodeUrl) == false)
                        {
                            // Double quotes are removed before the string is used as the image
                            // key.
                            wechatQRCodeUrl = wechatQRCodeUrl.Replace("\"", "");
                            // If the event's image source has no such appendix image, the point
                            // gets only its check-in QR image.
                            if (BventImageVisitorFactory
                                .GetEventImageVisitor(ClientRuntimes.Settings.SelectedBventId)
                                .TryGetImage(EventImageType.AppendixImage, wechatQRCodeUrl,
                                    out var checkinWechatAccountImage))
                            {
                                var wechatQRCodeSaveFile = System.IO.Path.Combine(currentFileFolder, fileName + "_wx.jpg");
                                // Both the fetched image and its Bitmap copy are disposed after
                                // the copy is saved.
                                using (checkinWechatAccountImage)
                                using (System.Drawing.Bitmap objImagememP =
                                    new System.Drawing.Bitmap(checkinWechatAccountImage))
                                {
                                    objImagememP.Save(wechatQRCodeSaveFile);
                                }
                            }
                        }
                    }

                    // Progress text ends with a counter, e.g. "(3/10)" for the third of ten
                    // points.
                    var currentProgress = ResourceVisitor.GetString("Export_CheckinPoint_Tips_GeneratingQrCode", "正在生成签到点二维码")+ $"({i + 1}/{this.checkinPoints.Count})";

                    EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged",
                        new ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, currentProgress));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                ClearFolder(baseFolder, currentFileFolder);
                EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged",
                    new ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, ResourceVisitor.GetString("System_Tips_ExportFailed", "签到点导出失败！")));
                return;
            }

            EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged",
                new ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Processing, "正在压缩文件..."));
            // Only files directly in the working folder are collected; there are no subfolders.
            string[] filenames = System.IO.Directory.GetFiles(currentFileFolder);
            if (filenames.Any())
            {
                // File.Create replaces any existing file at the chosen path.
                using (ZipOutputStream s = new ZipOutputStream(System.IO.File.Create(this.exportFileName)))
                {
                    // Level 0 stores entries without compression.
                    s.SetLevel(0);
                    byte[] buffer = new byte[4096];

                    foreach (string file in filenames)
                    {
                        // Entry name is the full path with the folder prefix cut off, so it keeps
                        // its leading separator, e.g. "\name.jpg".
                        var entry = new ZipEntry(file.Replace(currentFileFolder, "")) { DateTime = System.DateTime.Now };

                        s.PutNextEntry(entry);

                        using (System.IO.FileStream fs = System.IO.File.OpenRead(file))
                        {
                            int sourceBytes;
                            // Copies in 4096-byte chunks; the final pass writes zero bytes when
                            // Read returns 0 and then ends the loop.
                            do
                            {
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);
                                s.Write(buffer, 0, sourceBytes);
                            } while (sourceBytes > 0);
                        }
                    }
                    // Finish writes the zip's central directory before the using block closes the
                    // stream.
                    s.Finish();
                }
            }

            // Leaves an empty working folder behind, since ClearFolder recreates it.
            ClearFolder(baseFolder, currentFileFolder);

            EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged",
                new ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Completed, ResourceVisitor.GetString("System_Tips_ExportSuccessful","签到点导出完成！")));
        }

        /// <summary>
        /// Reloads the page the view is already showing, e.g. after a delete or restore.
        /// </summary>
        public async Task MoveAsync()
        {
            int currentPageIndex = View.CurrentPageIndex;
            await MoveToAsync(currentPageIndex);
        }

        /// <summary>
        /// The page index is set on the view before the query. IsFiled selects the "Filing" or
        /// "Enable" status; a null result gives TotalCount 0 and a null DataSource.
        /// </summary>
        public async Task MoveToAsync(int index)
        {
            View.CurrentPageIndex = index;
            string bventId = ClientRuntimes.Settings.SelectedBventId;

            PaginatedItemsBody<CheckinPoint> result = await this.Model.GetPaginatedCheckinPointsAsync(index, View.PageSize, bventId
                , View.CheckinPointType
                , View.IsFiled ? "Filing" : "Enable"
                , View.SearchQuery
                , View.ScreenQuery);

            View.TotalCount = result?.TotalCount ?? 0;

            View.DataSource = result;
        }

        public async Task MoveToFirstAsync()
        {
            await MoveToAsync(1);
        }

        /// <summary>
        /// Clears every filter, including the filed flag, and then reloads from page 1.
        /// </summary>
        public async Task ResetQueryAsync()
        {
            View.CheckinPointType = "";
            View.IsFiled = false;
            View.SearchQuery = "";
            View.ScreenQuery = "";
            await QueryAsync();
        }

        public async Task QueryAsync()
        {
            await MoveToFirstAsync();
        }

        /// <summary>
        /// Loads everything as a single page of int.MaxValue items, enabled points only. It keeps
        /// the type filter but ignores the search and screen queries; it returns an empty list when
        /// none are found.
        /// </summary>
        public async Task<List<CheckinPoint>> GetViewAllCheckinPointsAsync()
        {
            var result = await this.Model.GetPaginatedCheckinPointsAsync(1, int.MaxValue, this.BventId, View.CheckinPointType, "Enable","", "");
            if (result.List != null && result.List.Count > 0)
            {
                return result.List.ToList();
            }
            return new List<CheckinPoint>();
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public async Task<bool> BatchDeleteAsync(List<CheckinPoint> checkinPoints)
        {
            // Only the Ids of the given points are sent, together with the current event Id.
            return await this.Model.BatchDeleteAsync(this.BventId, checkinPoints.Select(t => t.Id).ToList());
        }

        public async Task<bool> BatchRestoreAsync(List<CheckinPoint> checkinPoints)
        {
            return await this.Model.BatchRestoreAsync(this.BventId, checkinPoints.Select(t => t.Id).ToList());
        }
       
        /// <summary>
        /// Returns false and does nothing while an export is running. Otherwise it publishes a
        /// Default status and stores the file name. The points are the caller's list if it is
        /// non-empty, otherwise all enabled points of the current type filter. It then starts the
        /// worker, so true means started, not finished; the outcome arrives through EventBus.
        /// </summary>
        public async Task<bool> ExportAsync(string fileName, List<CheckinPoint> _checkinPoints = null)
        {
            if (this._exportCheckinPointWorker.IsBusy)
            {
                return false;
            }
            EventBus.Publish<ExportCheckinPointStateChangedEventArgs>("ExportCheckinPointStateChanged", new
                ExportCheckinPointStateChangedEventArgs(ExportDataStatusEnum.Default, $"准备导出签到点"));
            exportFileName = fileName;

            if (_checkinPoints != null && _checkinPoints.Any())
            {
                this.checkinPoints = _checkinPoints;
            }
            else
            {
                var result = await this.Model.GetPaginatedCheckinPointsAsync(1, int.MaxValue, this.BventId, View.CheckinPointType,"Enable","", "");
                if (result.List != null && result.List.Count > 0)
                {
                    this.checkinPoints = result.List.ToList();
                }
                else
                {
                    this.checkinPoints = new List<CheckinPoint>();
                }
            }

            this._exportCheckinPointWorker.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// Deletes folder recursively if present, then creates fileFolder; CreateDirectory also
        /// recreates any missing parent, here the base folder.
        /// </summary>
        public void ClearFolder(string folder, string fileFolder)
        {
            if (System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.Delete(folder, true);
            }

            System.IO.Directory.CreateDirectory(fileFolder);

            return;
        }

        /// <summary>
        /// 后台刷新统计数据
        /// </summary>
        public void RefreshStatistics()
        {
            // A call made while a refresh is running is dropped, not queued.
            if (_refreshCountWorker.IsBusy == false)
            {
                _refreshCountWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// 全量刷新签到点
        /// </summary>
        public async Task<bool> FullRefreshAsync()
        {
            // Statistics are reloaded only when the model reports success.
            bool rfs = await this.Model.FullRefreshAsync(this.BventId);
            if (rfs)
            {
                this.RefreshStatistics();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 差量刷新签到点
        /// </summary>
        public async Task<bool> DiffRefreshAsync()
        {
            bool rfs = await this.Model.DiffRefreshAsync(this.BventId);
            if (rfs)
            {
                this.RefreshStatistics();
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Passes the flag straight to the model; neither the page nor the statistics are reloaded.
        /// </summary>
        public async Task<bool> SetOfflineCheckIn(string checkPointId, bool useOfflineCheckin)
        {
            return await this.Model.SetOfflineCheckinAsync(checkPointId, useOfflineCheckin);
        }
    }
}
