/*
 * Serves as the script-facing base object for external-screen pages in the embedded browser.
 * InitView loads or creates a screen template on a background worker and stores it as the view's
 * DataContext. Only after that does it load the local index.html with query parameters. The page
 * then calls the public methods, which return JSON for fonts, the active screen, event details
 * with display fields, frequent fields, and templates whose image paths are rewritten. Check-in
 * point lists gathered while loading are kept on ScreenView and copied into templates by
 * GetScreenTemplate, so that method depends on InitView having run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing.Text;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using System.Collections;
using System.ComponentModel;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using System.Windows.Forms;
using Screen = System.Windows.Forms.Screen;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen
{
    public class BaseExtScreenJsObject : AbstractSupportLocalCookieCefJsObject
    {
        private string[] removeFields = new[] { "FullName", "Company", "Position", "AttendeeTypeId", "CheckinStatus", "CheckinCode", "AttendeeRole", "CreatedDate", "TicketName", "ReceptionStatus", "InvitationCode", "DataSources" };


        /// <summary>
        /// Fixed field set returned unchanged by GetFrequentlyUsedFields and shared by all
        /// instances.
        /// </summary>
        protected static readonly BventField[] SystemFields = new []
        { 
            BventField.EventTitleField, 
            BventField.EventDateField, 
            BventField.AttendeeTypeField,  
            BventField.CustomTextField, 
            BventField.CodeImageField, 
            BventField.CardImageField, 
            BventField.BarCodeImageField, 
            BventField.CustomImageField 
        };
        
        /// <summary>
        /// Reads through to the view on every access, so it follows the view's current event id;
        /// GetBventDetail uses it as a fallback and GetScreenViewUrl puts it in the page URL.
        /// </summary>
        public string BventId
        {
            get { return ScreenView.BventId; }
        }

        /// <summary>
        /// Cache for GetBventDetail. It is replaced only when a different event id is requested,
        /// and it holds the event with its fields already reduced by GetShowFields.
        /// </summary>
        protected Bvent CurrentBvent { private set; get; }

        protected IScreenTemplateView ScreenView { private set; get; }

        protected BaseExtScreenJsObject(IScreenTemplateView screenView, string jsObjectName = "extScreen")
            : base(screenView.Browser, jsObjectName, "")
        {
            ScreenView = screenView;
        }

        /// <summary>
        /// Builds the address from index.html under htmls\html in the application base directory.
        /// Edit state passes the screen type, while any other state passes the template id instead;
        /// for example, state Edit, type T and event E give
        /// index.html?state=Edit&amp;type=T&amp;bventId=E.
        /// </summary>
        protected virtual string GetScreenViewUrl()
        {
            var defaultScreenView = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"htmls\html\index.html");

            if (ScreenView.ScreenState == ScreenState.Edit)
            {
                return $"{defaultScreenView}?state={ScreenView.ScreenState}&type={ScreenView.ScreenType}&bventId={BventId}";
            }
            else
            {
                return $"{defaultScreenView}?state={ScreenView.ScreenState}&bventId={BventId}&templateId={ScreenView.TemplateId}";
            }
        }

        /// <summary>
        /// The base version only starts template loading, and it returns before that work
        /// completes.
        /// </summary>
        public virtual void InitView()
        {
            LoadCurrentTemplate();
        }

        /// <summary>
        /// Runs the load on a BackgroundWorker so the .Result waits inside do not block the UI
        /// thread. The browser page is loaded only in the completion handler, after DataContext is
        /// set, so the page never starts before the template data and check-in points exist.
        /// </summary>
        protected void LoadCurrentTemplate()
        {
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (s, e) =>
            {
                var model = ModelContainer.GetComponent<IExtScreenTemplateModel>();
                var templateId = ScreenView.TemplateId;
                ScreenStyleTemplate data;

                // With no template id, a new template is created for the view's event, type and
                // size, and it is named from the view.
                if (string.IsNullOrWhiteSpace(templateId))
                {
                    data = model.InitNewScreenTemplateAsync(ScreenView.BventId, ScreenView.ScreenType, ScreenView.ScreenSize.Width,
                        ScreenView.ScreenSize.Height).Result;
                    data.Name = ScreenView.TemplateName;
                }
                else
                {
                    data = model.GetScreenTemplateAsync(templateId).Result;
                }

                // Self-help check-in screens always get both self and scan check-in switched on,
                // whatever the stored template said.
                if (data.ScreenType == "SelfHelpCheckin")
                {
                    data.CheckinSetting.OpenSelfCheckIn = true;
                    data.CheckinSetting.OpenScanCheckIn = true;

                    var checkinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
                    // Page 1 with size int.MaxValue fetches every check-in point in one call. The
                    // empty filter gives the attendee list and the "Organization" filter below
                    // gives the exhibitor list. A null result or null list leaves the view's
                    // previous list in place.
                    var attendeePoints = checkinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, ScreenView.BventId, "", "","","").Result;

                    if (attendeePoints != null && attendeePoints.List != null)
                    {
                        ScreenView.CheckinPointsForAttendee = attendeePoints.List.ToList();
                    }

                    var exhibitorPoints = checkinPointModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, ScreenView.BventId, "Organization", "", "", "").Result;

                    if (exhibitorPoints != null && exhibitorPoints.List != null)
                    {
                        ScreenView.CheckinPointsForExhibitor = exhibitorPoints.List.ToList();
                    }
                }

                // Any size other than 1920 by 1080 counts as custom; for example, 1080 by 1920 is
                // custom.
                data.IsCustomSize = data.Width != 1920 || data.Height != 1080;
                ScreenView.DataContext = data;
            };
            backgroundWorker.RunWorkerCompleted += (s, e) =>
            {
                // Exceptions thrown in DoWork, including those wrapped by .Result, arrive here in
                // e.Error, and the page is then not loaded.
                if (e.Error != null)
                {
                    ScreenView.HandleException(e.Error);
                    return;
                }

                ScreenView.Browser.LoadPage(GetScreenViewUrl());
            };

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Returns a JSON array with one entry per installed font family, each flagging which of
        /// the five styles that family supports. The collection is disposed after serializing.
        /// </summary>
        public string GetInstalledFonts()
        {
            using (InstalledFontCollection installedFontCollection = new InstalledFontCollection())
            {
                List<FontInfo> data = new List<FontInfo>();

                // Get the array of FontFamily objects.
                foreach (var f in installedFontCollection.Families)
                {
                    var info = new FontInfo { Name = f.Name };
                    info.IsSupportRegular = f.IsStyleAvailable(System.Drawing.FontStyle.Regular);
                    info.IsSupportBold = f.IsStyleAvailable(System.Drawing.FontStyle.Bold);
                    info.IsSupportItalic = f.IsStyleAvailable(System.Drawing.FontStyle.Italic);
                    info.IsSupportUnderline = f.IsStyleAvailable(
                        System.Drawing.FontStyle.Underline);
                    info.IsSupportStrikeout = f.IsStyleAvailable(
                        System.Drawing.FontStyle.Strikeout);
                    data.Add(info);
                }

                return Json(data);
            }
        }

        public string GetActiveScreenInfo()
        {
            // Picks the monitor holding the largest part of the browser control, so the page
            // learns the bounds of the screen it is shown on.
            var activeScreen = Screen.FromControl(Browser);

            return Json(activeScreen);
        }

        public string GetBventDetail(string bventId)
        {
            // A blank id falls back to the view's event id.
            bventId = string.IsNullOrWhiteSpace(bventId) ? BventId : bventId;

            // Fetches only on a cache miss. The blocking .Result makes the calling thread wait for
            // the service.
            if (CurrentBvent == null || CurrentBvent.Id != bventId)
            {
                var bvent = ModelContainer.GetComponent<IBventModel>().GetDetailAsync(bventId).Result;
                bvent.BventFields = GetShowFields(bvent.BventFields);

                CurrentBvent = bvent;
            }

            return Json(CurrentBvent);
        }

        /// <summary>
        /// 当注册路径为空时，获取所有的字段
        /// </summary>
        public List<BventField> GetShowFields(List<BventField> allFields, string regPathId = "")
        {
            // The result lists these five fixed fields first, then the event's registration-path
            // fields, then nine more fixed fields. The final loop drops duplicate names and keeps
            // the first, so an event field named CheckinCode wins over the fixed one added later.
            List<BventField> data = new List<BventField>()
            {
                new BventField{FieldName = "FullName",DisplayName = "姓名",FieldType = "Textbox"},
                new BventField{FieldName = "Company",DisplayName = "公司",FieldType = "Textbox"},
                new BventField{FieldName = "Position",DisplayName = "职务",FieldType = "Textbox"},
                 new BventField{FieldName = "AttendeeTypeId",DisplayName = "人群类别",FieldType = "Textbox"},
                 new BventField{FieldName = "CheckinStatus",DisplayName = "签到状态",FieldType = "Textbox"},
            };

            // Only fields tied to a registration path are added. In-use fields without a path
            // serve only as the source of display names for them.
            var enumerable = allFields.Where(p => !string.IsNullOrEmpty(p.RegPathId));
            IEnumerable<BventField> bventFields = allFields.Where(p => string.IsNullOrEmpty(p.RegPathId) && p.IsUsed);
            foreach (BventField field in enumerable)
            {
                // A path field whose name is already present is skipped. For a name used on two
                // paths only the first is kept; for example, Phone on r1 and on r2 yields only the
                // r1 field.
                if (!data.Any(p => p.FieldName == field.FieldName))
                {
                    BventField field2 = bventFields.FirstOrDefault(p => p.FieldName == field.FieldName);
                    if (field2 != null)
                    {
                        // Changes the display name on the object from allFields itself.
                        field.DisplayName = field2.DisplayName;
                    }
                    data.Add(field);
                }
            }
            data.Add(new BventField { FieldName = "CheckinCode", DisplayName = "签到码", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "AttendeeRole", DisplayName = "参会人角色", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "CreatedDate", DisplayName = "报名时间", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "TicketName", DisplayName = "门票名称", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "ReceptionStatus", DisplayName = "接待状态", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "InvitationCode", DisplayName = "邀约码", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "DataSources", DisplayName = "数据来源", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "DistributionCode", DisplayName = "渠道码", FieldType = "Textbox" });
            data.Add(new BventField { FieldName = "DistributionName", DisplayName = "渠道名称", FieldType = "Textbox" });
            List<BventField> filteredFields = new List<BventField>();
            foreach (var item in data)
            {
                // A blank regPathId keeps every item; otherwise only items whose RegPathId equals
                // it pass.
                if (string.IsNullOrWhiteSpace(regPathId) || item.RegPathId == regPathId)
                {
                    if (!filteredFields.Any(p => p.FieldName == item.FieldName))
                    {
                        filteredFields.Add(item);
                    }
                }
            }

            return filteredFields;
        }

        public string GetFrequentlyUsedFields()
        {
            return Json(SystemFields);
        }


        /// <summary>
        /// Rewrites image paths so the page can load them. Blank paths and builtin images are left
        /// alone. Images found in the event's local functional store become paths relative to the
        /// page, and the rest become remote addresses via GetRemoteFromPart. A null template
        /// serializes as the JSON literal null.
        /// </summary>
        public string GetScreenTemplate(string templateId)
        {
            var unitofwork = ModelContainer.GetComponent<IExtScreenTemplateModel>();
            var data = unitofwork.GetScreenTemplateAsync(templateId).Result;

            if (data != null)
            {
                if (!data.Pages.IsEmpty())
                {
                    var imageVisitor = BventImageVisitorFactory.GetEventImageVisitor(data.BventId);

                    foreach (var page in data.Pages)
                    {
                        if (!string.IsNullOrWhiteSpace(page.BackgroundImagePath)
                            && !BventExt.IsBuiltinImage(page.BackgroundImagePath))
                        {
                            if (imageVisitor.Exist(EventImageType.Functional, page.BackgroundImagePath))
                            {
                                var localPath = imageVisitor.GetFullPath(EventImageType.Functional, page.BackgroundImagePath);
                                page.BackgroundImagePath = ConvertToRelativePath(localPath);
                            }
                            else
                            {
                                page.BackgroundImagePath = BventExt.GetRemoteFromPart(page.BackgroundImagePath, 0);
                            }
                        }

                        if (!page.Elements.IsEmpty())
                        {
                            foreach (var e in page.Elements.Where(t => !string.IsNullOrWhiteSpace(t.ImagePath) && !BventExt.IsBuiltinImage(t.ImagePath)))
                            {
                                if (imageVisitor.Exist(EventImageType.Functional, e.ImagePath))
                                {
                                    var localPath = imageVisitor.GetFullPath(EventImageType.Functional, e.ImagePath);
                                    e.ImagePath = ConvertToRelativePath(localPath);
                                }
                                else
                                {
                                    e.ImagePath = BventExt.GetRemoteFromPart(e.ImagePath, 0);
                                }
                            }
                        }
                    }

                    // Pages are returned sorted by PageIndex, regardless of their stored order.
                    data.Pages = data.Pages.OrderBy(t => t.PageIndex).ToList();
                }

                data.IsCustomSize = data.Width != 1920 ||
                                    data.Height != 1080;
                // These lists are filled by LoadCurrentTemplate; before it completes, they are
                // whatever the view already held.
                data.CheckinPointsForAttendee = ScreenView.CheckinPointsForAttendee;
                data.CheckinPointsForExhibitor = ScreenView.CheckinPointsForExhibitor;
            }

            return Json(data);
        }

        /// <summary>
        /// Replaces single and double quotes, carriage returns and line feeds with spaces so the
        /// text can sit inside a script string literal. Blank or null input gives an empty string.
        /// </summary>
        protected virtual string FormatJavascriptStringParamater(string message)
        {
            if (string.IsNullOrWhiteSpace(message)) return "";
            return message.Replace('\'', ' ').Replace('"', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        protected virtual string Json(object data)
        {
            return JsonConvert.SerializeObject(data);
        }


        /// <summary>
        /// The page lives in htmls/html under the base directory, so ../../ leads back to the base.
        /// For example, base C:\app\ and C:\app\img\a.png give ../../img/a.png. A path outside the
        /// base directory keeps its full text after the prefix.
        /// </summary>
        protected virtual string ConvertToRelativePath(string absolutePath)
        {
            if (!string.IsNullOrWhiteSpace(absolutePath))
            {
                var localPath = absolutePath.Replace(AppDomain.CurrentDomain.BaseDirectory, "");
                localPath = localPath.Replace("\\", "/");
                return $"../../{localPath}";
            }

            return "";
        }

        /// <summary>
        /// Reverses ConvertToRelativePath. A path containing ../../ is resolved from the base
        /// directory and any other path from the htmls folder, after every ../ is removed. For
        /// example, ../../img/a.png gives C:\app\img\a.png and ../css/x.css gives
        /// C:\app\htmls\css\x.css.
        /// </summary>
        protected virtual string ConvertToAbsolutePath(string relativePath)
        {
            if (!string.IsNullOrWhiteSpace(relativePath))
            {
                return Path.Combine(relativePath.Contains("../../") ?
                    AppDomain.CurrentDomain.BaseDirectory : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "htmls"),
                    relativePath.Replace("../", "")).Replace("/", "\\");
            }

            return "";
        }
    }
}
