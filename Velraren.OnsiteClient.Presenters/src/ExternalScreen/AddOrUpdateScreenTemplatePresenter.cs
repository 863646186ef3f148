/*
 * Backs a browser-hosted editor for screen templates: the page's script calls the public methods,
 * which share one template object kept in the view's DataContext. InitNewScreenTemplate loads or
 * builds that template and returns it as JSON, and UploadImage copies a picked image into the temp
 * folder for the page to reference. SaveTemplate, SaveAsTemplate and SaveTemplateSettings each
 * produce a template and pass it to InnerSave. InnerSave validates and stores it on a
 * BackgroundWorker, first uploading temp images and rendering a PNG cover with GenerateCover.
 * Failures reach the page as util.saveFail scripts; success calls the view's SaveSucceed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autofac;
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using WebApiClient;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen
{
    public class AddOrUpdateScreenTemplatePresenter : BaseExtScreenJsObject
    {
        /// <summary>
        /// Kept as the typed view so DataContext, BventId, ScreenSize and navigation can be reached
        /// without casting the base view.
        /// </summary>
        private readonly IScreenTemplateView _screenView;
        /// <summary>
        /// Reference width for the 1920x1080 default-size test and for scaling the check-in QR code
        /// offsets in GetZoomSizeByPageWidth.
        /// </summary>
        private const int DefaultPageWidth = 1920;
        public AddOrUpdateScreenTemplatePresenter(IScreenTemplateView view, string jsObjectName = "extScreen") : base(view, jsObjectName)
        {
            _screenView = view ?? throw new ArgumentNullException(nameof(view));
        }
        /// <summary>
        /// Returns "" when the dialog is cancelled or the file is over the limit. path is only set
        /// inside the delegate handed to Browser.SafeRunMethod, so a non-empty result requires that
        /// delegate to have run before the return.
        /// </summary>
        public string UploadImage()
        {
            string path = "";
            Browser.SafeRunMethod(() =>
            {
                var dlg = new OpenFileDialog();
                dlg.Filter = "图片文件|*.png;*.jpg;*.jpeg;*.gif;";
                using (dlg)
                    if (dlg.ShowDialog(Browser) == DialogResult.OK)
                    {
                        var fileName = dlg.FileName;
                        FileInfo file = new FileInfo(fileName);
                        // Limit is 5 * 1024 * 1024 = 5,242,880 bytes; a file of exactly that size
                        // is accepted.
                        if (file.Length > 1024 * 1024 * 5)
                        {
                            ExecScript("util.saveFail('图片不能超过5MB，请调整后重新上传!');");
                            return;
                        }
                        // A GUID name with the original extension keeps copies from colliding,
                        // e.g. "logo.PNG" becomes "<guid>.PNG".
                        var tempFileName = $"{ Guid.NewGuid()}{ Path.GetExtension(fileName)}";
                        if (!Directory.Exists(DefaultConstant.TempDirectoryPath))
                        {
                            Directory.CreateDirectory(DefaultConstant.TempDirectoryPath);
                        }
                        var newfileName = Path.Combine(DefaultConstant.TempDirectoryPath, tempFileName);
                        File.Copy(fileName, newfileName, true);
                        // The relative path goes to the page; on save UploadScreenImagesToRemote
                        // converts it back and uses IsLocalTempFile to see it still needs
                        // uploading.
                        path = ConvertToRelativePath(newfileName);
                    }
            });
            return path;
        }
        /// <summary>
        /// Reuses an existing DataContext and only asks the model for a new template when none is
        /// set, blocking on the async call.
        /// </summary>
        public string InitNewScreenTemplate()
        {
            var screenTemplate = _screenView.DataContext;
            if (screenTemplate == null)
            {
                screenTemplate = ModelContainer.GetComponent<IExtScreenTemplateModel>().InitNewScreenTemplateAsync(_screenView.BventId, _screenView.ScreenType, _screenView.ScreenSize.Width, _screenView.ScreenSize.Height).Result;
                screenTemplate.Name = _screenView.TemplateName;
                // Only exactly 1920x1080 counts as standard size; 1920x1200 or 1280x1080 is marked
                // custom.
                screenTemplate.IsCustomSize = !(screenTemplate.Width == DefaultPageWidth && screenTemplate.Height == 1080);
            }

            // Runs for both new and existing templates, so self check-in is forced on, scan
            // check-in off, and the point lists are reloaded on every call.
            if (screenTemplate.ScreenType == "SelfHelpCheckin")
            {
                screenTemplate.CheckinSetting.OpenSelfCheckIn = true;
                screenTemplate.CheckinSetting.OpenScanCheckIn = false;

                var checkinModel = ModelContainer.GetComponent<ICheckinPointModel>();
                // Page 1 with int.MaxValue as page size fetches every point in one request; the
                // exhibitor query differs only by passing "Organization" as the first filter.
                var checkinPointsForAttendee = checkinModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, ScreenView.BventId, "", "", "", "").Result;
                if (checkinPointsForAttendee != null && checkinPointsForAttendee.List != null)
                {
                    // When a query returns null or a null List, the template's existing list is
                    // left as it was.
                    screenTemplate.CheckinPointsForAttendee = checkinPointsForAttendee.List.ToList();
                }
                var checkinPointsForExhibitor = checkinModel.GetPaginatedCheckinPointsAsync(1, int.MaxValue, ScreenView.BventId, "Organization", "", "", "").Result;
                if(checkinPointsForExhibitor != null && checkinPointsForExhibitor.List != null)
                {
                    screenTemplate.CheckinPointsForExhibitor = checkinPointsForExhibitor.List.ToList();
                }
                
            }

            // Stored back so later saves, SaveTemplateSettings and cover generation all work on
            // the same object.
            _screenView.DataContext = screenTemplate;
            return Json(_screenView.DataContext);
        }
        /// <summary>
        /// This catch only sees deserialization errors and errors raised before the worker starts;
        /// validation and storage errors surface in InnerSave's RunWorkerCompleted handler.
        /// </summary>
        public void SaveTemplate(string json)
        {
            try
            {
                var finalTemplate = Newtonsoft.Json.JsonConvert.DeserializeObject<ScreenStyleTemplate>(json);

                InnerSave(finalTemplate, true);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                ExecScript("util.saveFail('保存失败：" + FormatJavascriptStringParamater(e.GetInnerMessage()) + "');");
            }
        }

        /// <summary>
        /// 是否需要生成第二屏封面
        /// </summary>
        private bool IsNeedGenerateCover(ScreenStyleTemplate newTemplate, ScreenStyleTemplate oldTemplate)
        {
            // Both templates are ignored, so every save with saveScreenStyle set rebuilds and
            // uploads a cover.
            return true;
        }


        /// <summary>
        /// True when any of the 18 listed visual properties differ; Id, PageId, BventId,
        /// DisplayName, TextAlign and VerticalAlign are not compared.
        /// </summary>
        private bool IsNotEqualElementStyle(ScreenPageElement element, ScreenPageElement oldElement)
        {
            return element.BackColor != oldElement.BackColor || element.Bold != oldElement.Bold || element.CurvatureSize != oldElement.CurvatureSize
                        || element.ElementName != oldElement.ElementName || element.ElementType != oldElement.ElementType || element.FieldName != oldElement.FieldName
                        || element.FontColor != oldElement.FontColor || element.FontName != oldElement.FontName || element.FontSize != oldElement.FontSize || element.FontStyle != oldElement.FontStyle || element.Height != oldElement.Height
                        || element.ImagePath != oldElement.ImagePath || element.LocationX != oldElement.LocationX || element.LocationY != oldElement.LocationY || element.Opacity != oldElement.Opacity || element.Text != oldElement.Text
                        || element.Width != oldElement.Width || element.Zindex != oldElement.Zindex;
        }


        /// <summary>
        /// Saves a copy. The template, every page, every element and the check-in setting get fresh
        /// GUIDs, and PageId/TemplateId are rewired to them, so the store gets a new record rather
        /// than an update.
        /// </summary>
        public void SaveAsTemplate(string json)
        {
            try
            {
                var finalTemplate = Newtonsoft.Json.JsonConvert.DeserializeObject<ScreenStyleTemplate>(json);
                finalTemplate.Id = Guid.NewGuid().ToString();
                if (!finalTemplate.Pages.IsEmpty())
                {
                    foreach (var page in finalTemplate.Pages)
                    {
                        page.Id = Guid.NewGuid().ToString();
                        page.TemplateId = finalTemplate.Id;
                        var elements = page.Elements;
                        if (!elements.IsEmpty())
                        {
                            foreach (var element in elements)
                            {
                                element.Id = Guid.NewGuid().ToString();
                                element.PageId = page.Id;
                            }
                        }
                    }
                }
                // An existing setting keeps its ScreenTemplateId; only a newly created one is
                // given the new template Id.
                if (finalTemplate.CheckinSetting == null)
                {
                    finalTemplate.CheckinSetting = new ScreenCheckinSetting() { ScreenTemplateId = finalTemplate.Id, BventId = finalTemplate.BventId };
                }

                finalTemplate.CheckinSetting.Id = Guid.NewGuid().ToString();

                InnerSave(finalTemplate, true);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                // Quotes in the message are replaced by spaces so the text can sit inside the
                // single-quoted script literal.
                ExecScript("util.saveFail('另存失败：" + e.GetInnerMessage().Replace('\'', ' ').Replace('"', ' ') + "');");
            }
        }

        /// <summary>
        /// The template object is changed in place (BventIds, image paths, CoverPath, check-in
        /// flags) before it is stored. The first check that fails decides the message shown.
        /// </summary>
        protected void InnerSave(ScreenStyleTemplate template, bool saveScreenStyle = false)
        {
            var workDoer = new BackgroundWorker();
            workDoer.DoWork += (s, e) =>
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(template.Name))
                    {
                        throw new Exception("扩展屏名称不能为空！");
                    }
                    if (template.Name.Length > 20)
                    {
                        throw new Exception("扩展屏名称长度不能超过20！");
                    }
                    var model = ModelContainer.GetComponent<IExtScreenTemplateModel>();
                    // This remote name check runs before the cheaper page and size checks, so a
                    // duplicate name is reported even when other fields are also invalid.
                    if (model.IsExistTemplateNameAsync(template.BventId, template.Name, template.Id).Result)
                    {
                        throw new Exception("扩展屏名称与已有扩展屏名称重复！");
                    }
                    if (template.Pages == null || template.Pages.Count == 0)
                    {
                        throw new Exception("扩展屏页面不能为空！");
                    }
                    // Width must be 640 to 15260 and height 128 to 8640, both inclusive: 1920x1080
                    // passes, 600x1080 and 1920x100 fail.
                    if (template.Width < 640 || template.Width > 15260 || template.Height < 128 || template.Height > 8640)
                    {
                        throw new Exception("扩展屏最大支持分辨率15260*8640，最小支持分辨率为640*480");
                    }
                    if (template.CheckinSetting == null)
                    {
                        // A missing setting gets a default one before the wait-time checks, which
                        // then judge its default values.
                        template.CheckinSetting = new ScreenCheckinSetting() { BventId = template.BventId, ScreenTemplateId = template.Id };
                    }
                    // Both wait times must lie in 1..20 inclusive: 0 and 21 fail, 20 passes.
                    if (template.CheckinSetting.FaceCheckinSucceedWaitSeconds <= 0)
                    {
                        throw new Exception("人脸识别成功后等待时间必须大于0");
                    }
                    if (template.CheckinSetting.FaceCheckinSucceedWaitSeconds > 20)
                    {
                        throw new Exception("人脸识别成功后等待时间必须小于20");
                    }
                    if (template.CheckinSetting.CheckinSucceedWaitGobackSeconds <= 0)
                    {
                        throw new Exception("签到成功后等待时间必须大于0");
                    }
                    if (template.CheckinSetting.CheckinSucceedWaitGobackSeconds > 20)
                    {
                        throw new Exception("签到成功后等待时间必须小于20");
                    }
                    // The view's BventId replaces whatever came in the JSON and is pushed to every
                    // page and element.
                    template.BventId = ScreenView.BventId;
                    foreach (var page in template.Pages)
                    {
                        page.BventId = template.BventId;
                        if (!page.Elements.IsEmpty())
                        {
                            foreach (var element in page.Elements)
                            {
                                element.BventId = page.BventId;
                            }
                        }
                    }

                    if (saveScreenStyle)
                    {
                        // Done before storing so the saved paths are file-site relative URLs and
                        // CoverPath is set, not local temp paths.
                        UploadScreenImagesToRemote(template);
                    }

                    if (template.ScreenType == "SelfHelpCheckin")
                    {
                        template.CheckinSetting.OpenSelfCheckIn = true;
                        template.CheckinSetting.OpenScanCheckIn = false;
                    }

                    // Blocks the worker thread. The stored result replaces DataContext, so the
                    // next save and IsNeedGenerateCover start from it.
                    var result = model.CreateOrUpdateScreenTemplateAsync(ScreenView.BventId, template).ConfigureAwait(false).GetAwaiter().GetResult();
                    _screenView.DataContext = result;
                }
                catch (Exception x)
                {
                    Logger.Error(x);
                    // The exception is put in e.Result rather than rethrown; a successful run
                    // leaves Result null, which is how the completed handler tells the two apart.
                    e.Result = x;
                }
            };


            // BackgroundWorker raises this on the synchronization context captured by
            // RunWorkerAsync, which is the UI thread when the save starts there.
            workDoer.RunWorkerCompleted += (s, e) =>
            {
                if (e.Result != null)
                {
                    if (e.Result is Exception ex)
                    {
                        // Looks up to two levels down: for AggregateException → X →
                        // HttpStatusFailureException it takes the grandchild, and with only one
                        // inner level it takes the child.
                        Exception innerEx = ex.InnerException?.InnerException ?? ex.InnerException;
                        if (innerEx is HttpStatusFailureException httpEx)
                        {
                            // Only ReasonPhrase "NetworkError" gets the network message; other
                            // HTTP failures fall through to the generic text.
                            if (httpEx.ResponseMessage?.ReasonPhrase == "NetworkError")
                            {
                                ExecScript("util.saveFail('保存失败：网络异常，请检查网络连接');");
                                return;
                            }
                        }
                        ExecScript("util.saveFail('保存失败：" + FormatJavascriptStringParamater(ex.GetInnerMessage()) + "');");
                        return;
                    }
                }
                // Reached only when DoWork finished without storing an exception.
                this.ScreenView.SaveSucceed();
            };
            workDoer.RunWorkerAsync();
        }

        /// <summary>
        /// Rewrites every non-built-in image path. Temp files are uploaded, copied into the bvent's
        /// ExtScreenImages folder under the returned relative URL, and the path is replaced by that
        /// URL. Other background paths are cut to their file name. If an upload returns null, the
        /// path still points at the temp file.
        /// </summary>
        protected void UploadScreenImagesToRemote(ScreenStyleTemplate template)
        {
            if (!template.Pages.IsEmpty())
            {
                var screenImageVisitor = BventImageVisitorFactory.GetEventImageVisitor(_screenView.BventId);
                var screenImagePath = screenImageVisitor.BasePath;
                foreach (var page in template.Pages)
                {
                    if (!string.IsNullOrWhiteSpace(page.BackgroundImagePath) && !page.BackgroundImagePath.IsBuiltinImage())
                    {
                        var absolutePath = ConvertToAbsolutePath(page.BackgroundImagePath);
                        if (absolutePath.IsLocalTempFile())
                        {
                            //临时目录的, 需要移动到本地活动图片目录下并上传到文件服务器
                            var imageInfo = FileUploadExtensions.UploadToFileSite(absolutePath);
                            if (imageInfo != null)
                            {
                                // Copying under the upload's relative URL lets TryReadElementImage
                                // find the image locally by that same path, as GenerateCover does
                                // later in this save.
                                File.Copy(absolutePath, screenImageVisitor.GetFullPath(EventImageType.ExtScreenImages, imageInfo.RelativeUrl), true);
                                page.BackgroundImagePath = imageInfo.RelativeUrl;
                            }
                        }
                        else
                        {
                            //是本地文件的，使用文件名
                            page.BackgroundImagePath = Path.GetFileName(absolutePath);
                        }
                    }
                    if (!page.Elements.IsEmpty())
                    {
                        // Empty and built-in image paths are skipped, so built-in images keep
                        // their relative form.
                        foreach (var element in page.Elements.Where(t => !string.IsNullOrWhiteSpace(t.ImagePath) && !t.ImagePath.IsBuiltinImage()))
                        {
                            var elementAbsolutePath = ConvertToAbsolutePath(element.ImagePath);
                            if (elementAbsolutePath.IsLocalTempFile())
                            {
                                //临时目录的, 需要移动到本地活动图片目录下并上传到文件服务器
                                var imageInfo = FileUploadExtensions.UploadToFileSite(elementAbsolutePath);
                                if (imageInfo != null)
                                {
                                    File.Copy(elementAbsolutePath, screenImageVisitor.GetFullPath(EventImageType.ExtScreenImages, imageInfo.RelativeUrl), true);
                                    element.ImagePath = imageInfo.RelativeUrl;
                                }
                            }
                            else if (elementAbsolutePath.StartsWith(screenImagePath, StringComparison.OrdinalIgnoreCase))
                            {
                                //是本地文件的，使用文件名
                                element.ImagePath = Path.GetFileName(elementAbsolutePath);
                            }

                        }
                    }
                }

                if (IsNeedGenerateCover(template, _screenView.DataContext))
                {
                    // The first Welcome or FaceCheckin page in list order is used; with neither,
                    // no cover is made and CoverPath keeps its value.
                    var firstPage = template.Pages.FirstOrDefault(x => x.PageType == "Welcome" || x.PageType == "FaceCheckin");
                    if (firstPage != null)
                    {
                        var coverImage = GenerateCover(template, firstPage);
                        // Saved as a GUID-named PNG in the temp folder, which is created here if
                        // missing.
                        var picName = Path.Combine(DefaultConstant.TempDirectoryPath, $"{Guid.NewGuid()}.png");
                        var path = Path.GetDirectoryName(picName);
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        try
                        {
                            // The finally disposes the bitmap even when Save throws; the exception
                            // still reaches DoWork's catch.
                            coverImage.Save(picName, ImageFormat.Png);
                        }
                        finally
                        {
                            coverImage.Dispose();
                        }
                        //上传封面图
                        var imageInfo = FileUploadExtensions.UploadToFileSite(picName);
                        // CoverPath changes only when the upload returns info.
                        if (imageInfo != null)
                        {
                            File.Copy(picName, screenImageVisitor.GetFullPath(EventImageType.ExtScreenImages, imageInfo.RelativeUrl), true);
                            template.CoverPath = imageInfo.RelativeUrl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Built-in paths load from the application's own files; all others come from the
        /// ExtScreenImages store of the presenter's BventId. A returned image is owned and disposed
        /// by the caller.
        /// </summary>
        private bool TryReadElementImage(string path, out Image image)
        {
            IBventImageVisitor visitor = BventImageVisitorFactory.GetEventImageVisitor(BventId);
            if (path.IsBuiltinImage())
            {
                return ImageHelper.SafeLoadImage(ConvertToAbsolutePath(path), out image);
            }
            return visitor.TryGetImage(EventImageType.ExtScreenImages, path, out image);
        }

        /// <summary>
        /// Paints in layers: white fill, then the background image stretched to the page or else
        /// BackColor, then elements by ascending Zindex so higher values land on top. The caller
        /// owns the returned bitmap.
        /// </summary>
        protected Image GenerateCover(ScreenStyleTemplate template, ScreenPage page)
        {
            Bitmap bitmap = new Bitmap(page.Width, page.Height);
            using (Graphics gpDraw = Graphics.FromImage(bitmap))
            {
                IBventImageVisitor visitor = BventImageVisitorFactory.GetEventImageVisitor(page.BventId);
                //白底
                using (var whiteBrush = new SolidBrush(Color.White))
                    gpDraw.FillRectangle(whiteBrush, 0, 0, page.Width, page.Height);
                //背景图优先
                if (!string.IsNullOrWhiteSpace(page.BackgroundImagePath) && TryReadElementImage(page.BackgroundImagePath, out Image image))
                {
                    gpDraw.DrawImage(image, 0, 0, page.Width, page.Height);
                    image.Dispose();
                }
                else if (!string.IsNullOrWhiteSpace(page.BackColor))
                {
                    // ColorTranslator.FromHtml accepts forms such as "#FF0000" or named colors.
                    Color color = System.Drawing.ColorTranslator.FromHtml(page.BackColor);
                    using (var backBrush = new SolidBrush(color))
                        gpDraw.FillRectangle(backBrush, 0, 0, page.Width, page.Height);
                }
                //再绘制元素
                if (!page.Elements.IsEmpty())
                {
                    // OrderBy is stable, so elements with equal Zindex keep their list order.
                    foreach (var element in page.Elements.OrderBy(t => t.Zindex))
                    {
                        // Element types match case-insensitively; a null type becomes "" and hits
                        // default.
                        switch ((element.ElementType ?? "").ToLower())
                        {
                            case "image":
                                {
                                    if (string.IsNullOrWhiteSpace(element.ImagePath) || !TryReadElementImage(element.ImagePath, out Image imageElement))
                                    {
                                        // break leaves only the switch, so a missing or unreadable
                                        // image skips that element and the loop goes on.
                                        break;
                                    }
                                    gpDraw.DrawImage(imageElement, (float)element.LocationX, (float)element.LocationY, (float)element.Width, (float)element.Height);
                                    imageElement.Dispose();
                                }
                                break;
                            case "rectangle":
                                {
                                    // Check-in rectangles are hidden when their mode is off; these
                                    // FieldName values match case-sensitively.
                                    if ((element.FieldName == "scancheckin" && !template.CheckinSetting.OpenScanCheckIn) || (element.FieldName == "selfcheckin" && !template.CheckinSetting.OpenSelfCheckIn))
                                    {
                                        break;
                                    }
                                    if (!string.IsNullOrWhiteSpace(element.BackColor))
                                    {
                                        var color = System.Drawing.ColorTranslator.FromHtml(element.BackColor);
                                        // Opacity below 1 sets alpha to 255 * Opacity truncated
                                        // (0.5 → 127); at 1 or above the color's own alpha is
                                        // kept.
                                        if (element.Opacity < 1)
                                        {
                                            color = Color.FromArgb((int)(255 * element.Opacity), color);
                                        }
                                        using (var rectBrush = new SolidBrush(color))
                                            gpDraw.FillRectangle(rectBrush, (float)element.LocationX, (float)element.LocationY, (float)element.Width, (float)element.Height);
                                    }
                                    if ((element.FieldName == "selfcheckin" || element.FieldName == "scancheckin") && !string.IsNullOrWhiteSpace(element.ImagePath) && TryReadElementImage(element.ImagePath, out Image elementImg))
                                    {
                                        //缩放,编辑时边框是96*96,二维码是128*128，居中,所以左上角偏移
                                        double x = element.LocationX + GetZoomSizeByPageWidth(template.Width, 98);
                                        double y = element.LocationY + GetZoomSizeByPageWidth(template.Width, 78);

                                        // Offsets and size scale from the 1920 editor width: for a
                                        // 3840-wide template, 98 → 196, 78 → 156 and 128 → 256.
                                        gpDraw.DrawImage(elementImg, (float)x, (float)y, GetZoomSizeByPageWidth(template.Width, 128), GetZoomSizeByPageWidth(template.Width, 128));
                                        elementImg.Dispose();
                                    }
                                }
                                break;
                            case "text":
                                {
                                    // && binds tighter than ||, so each title is hidden only when
                                    // its own mode is off.
                                    if (element.FieldName == "ScanCheckInTitle" && !template.CheckinSetting.OpenScanCheckIn || element.FieldName == "SelfCheckInTitle" && !template.CheckinSetting.OpenSelfCheckIn)
                                    {
                                        break;
                                    }
                                    // DisplayName takes priority over Text whenever it is
                                    // non-null, even if it is blank.
                                    var textCon = element.DisplayName ?? element.Text;
                                    if (!string.IsNullOrWhiteSpace(textCon))
                                    {
                                        // FontSize must parse as a plain float; a value such as
                                        // "24px" fails and the text is not drawn.
                                        if (float.TryParse(element.FontSize, out float emSize))
                                        {
                                            var nameFont = FontHelper.GetFontByName(element.FontName);
                                            // The integer FontStyle is cast straight to FontStyle
                                            // flags, e.g. 3 gives Bold | Italic.
                                            var toFont = new Font(nameFont.FontFamily, emSize, (FontStyle)(element.FontStyle));
                                            // Position and size are truncated to int for the
                                            // TextRenderer rectangle.
                                            Rectangle rc = new Rectangle((int)element.LocationX, (int)element.LocationY, (int)element.Width, (int)element.Height);
                                            // Horizontal alignment: "left" or "right" ignoring
                                            // case, anything else centered.
                                            System.Windows.Forms.TextFormatFlags sf = ("left".Equals(element.TextAlign, StringComparison.OrdinalIgnoreCase) ? System.Windows.Forms.TextFormatFlags.Left
                                            : ("right".Equals(element.TextAlign, StringComparison.OrdinalIgnoreCase) ? System.Windows.Forms.TextFormatFlags.Right : System.Windows.Forms.TextFormatFlags.HorizontalCenter));
                                            // TextFormatFlags.Default is 0, the same as Top, so
                                            // "flex-start" leaves the flags as they were and the
                                            // text stays top-aligned.
                                            if ("flex-start".Equals(element.VerticalAlign, StringComparison.OrdinalIgnoreCase))
                                            {
                                                sf |= System.Windows.Forms.TextFormatFlags.Default;
                                            }
                                            else if ("flex-end".Equals(element.VerticalAlign, StringComparison.OrdinalIgnoreCase))
                                            {
                                                sf |= System.Windows.Forms.TextFormatFlags.Bottom;
                                            }
                                            else
                                            {
                                                sf |= System.Windows.Forms.TextFormatFlags.VerticalCenter;
                                            }
                                            var textColor = System.Drawing.ColorTranslator.FromHtml(element.FontColor);
                                            TextRenderer.DrawText(gpDraw, textCon, toFont, rc, textColor, sf);
                                            // Both fonts are disposed only on this path; an
                                            // exception from FromHtml or DrawText would skip these
                                            // calls.
                                            toFont.Dispose();
                                            nameFont.Dispose();
                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Edits the DataContext in place, so InitNewScreenTemplate must have set it first; if it
        /// is null, the NullReferenceException is reported through the catch. The whole check-in
        /// setting is replaced by the parsed one.
        /// </summary>
        public void SaveTemplateSettings(string name, int width, int height, string settingJson)
        {
            try
            {
                var finalTemplate = _screenView.DataContext;
                finalTemplate.Name = name;
                finalTemplate.Width = width;
                finalTemplate.Height = height;

                var setting = Newtonsoft.Json.JsonConvert.DeserializeObject<ScreenCheckinSetting>(settingJson);
                finalTemplate.CheckinSetting = setting;

                InnerSave(finalTemplate, true);
            }
            catch (Exception e)
            {
                Logger.Error(e);
                ExecScript("util.saveFail('保存失败：" + FormatJavascriptStringParamater(e.GetInnerMessage()) + "');");
            }
        }

        /// <summary>
        /// Navigation and preview calls are passed straight to the view; StopPreview calls the
        /// view's StopPerview.
        /// </summary>
        public void GoBack()
        {
            _screenView.GoBack();
        }

        public void StartPreview()
        {
            _screenView.StartPreview();
        }

        public void StopPreview()
        {
            _screenView.StopPerview();
        }

        /// <summary>
        /// Scales linearly by pageWidth / 1920 and truncates: 1280 wide turns 128 into 85 (85.33),
        /// and 1920 returns size unchanged.
        /// </summary>
        private int GetZoomSizeByPageWidth(int pageWidth, int size)
        {
            if (pageWidth == DefaultPageWidth) return size;
            return (int)((float)pageWidth / DefaultPageWidth * size);
        }
    }
}
