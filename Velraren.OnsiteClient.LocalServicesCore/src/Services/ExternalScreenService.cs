/*
 * Builds, stores and synchronises the page layouts that check-in display screens show for an
 * event. Default templates are assembled in memory from fixed element specs designed for a
 * 1920-wide canvas. GetZoomSizeByPageWidth scales those specs to the requested width, and helper
 * builders add the manual-entry keypad page, the scan page, the welcome buttons and the
 * badge-print row. A save first upgrades a template by adding manual or scan check-in pages that
 * its settings switch on but it lacks. It then sends the template to the remote proxy and stores
 * the returned entity in the local repository. The face-recognition confidence is kept in local
 * settings: a save writes it there, and reading a template copies it back onto the template's
 * check-in setting.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.LocalServicesCore.Interfaces;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis;
using Velraren.OnsiteClient.Repository.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.LocalServicesCore.Services
{
    /// <summary>
    /// 自助屏/人脸屏服务
    /// </summary>
    public class ExternalScreenService : AbstractBaseService<ScreenStyleTemplate>, IExternalScreenService
    {
        /// <summary>
        /// 默认画布宽度
        /// </summary>
        const int DefaultPageWidth = 1920;

        /// <summary>
        /// 默认画布高度
        /// </summary>
        const int DefaultPageHeight = 1080;

        /// <summary>
        /// Local settings store that holds the face identification confidence for each event and
        /// template pair. GetScreenStyleTemplateAsync reads the value from here onto a loaded
        /// template, and CreateOrUpdateScreenTemplateAsync writes it back after a save. Both paths
        /// address the row by event id and template id.
        /// </summary>
        private readonly ILocalSettingService _localSettingService;
        /// <summary>
        /// The repository passed in becomes the base class's Repository.
        /// GetScreenStyleTemplatesAsync and IsExistNameAsync later cast Repository back to
        /// IExternalScreenRepository. That cast succeeds because this constructor accepts only that
        /// interface type.
        /// </summary>
        public ExternalScreenService(IExternalScreenRepository repository
            , ILocalSettingService localSettingService) : base(repository)
        {
            // Stored once and never reassigned. Every method that touches the confidence value
            // shares this one instance.
            _localSettingService = localSettingService;
        }

        /// <summary>
        /// Deletes a template on the server first and locally second. The result is false when the
        /// remote call reports failure, and the local copy is then left in place. Otherwise the
        /// result is whatever the local delete reports. An exception from either await reaches the
        /// caller. If the local delete throws after the remote delete succeeded, the server copy is
        /// already gone while the local one remains.
        /// </summary>
        public async Task<bool> DeleteTemplateAsync(string bventId, string templateId)
        {
            // The remote outcome gates the local deletion. Reversing the two steps would remove
            // local data even when the server refuses the delete.
            var result = await HttpApi.Resolve<IExternalScreenProxyApi>().DeleteScreenTemplateAsync(bventId, templateId);
            if (result)
            {
                // result is overwritten here, so after a successful remote call the caller sees
                // only the local outcome.
                result = await Repository.DeleteAsync(templateId);
            }
            // Reached on both branches: with false from the server when the remote step failed, or
            // with the repository's answer otherwise.
            return result;
        }

        /// <summary>
        /// 获取屏幕模板
        /// </summary>
        /// <param name="templateId"></param>
        /// <returns></returns>
        public async Task<ScreenStyleTemplate> GetScreenStyleTemplateAsync(string templateId)
        {
            // The template is read from the local repository only; no remote call happens on this
            // path. A null result skips the settings lookup and is returned as null.
            var template = await Repository.GetDetailAsync(templateId);
            if (template != null)
            {
                // The lookup key is the stored template's BventId plus the requested templateId.
                // CreateOrUpdateScreenTemplateAsync writes the value under the same pair
                // (template.BventId, template.Id), so a value written on save is the one read back
                // here.
                var setting = await _localSettingService.GetLocalSettingAsync(template.BventId, templateId);
                if (setting != null)
                {
                    // Only the confidence is overlaid; every other CheckinSetting field stays as
                    // the repository stored it. This assignment needs CheckinSetting to be
                    // non-null whenever a matching setting exists. When no setting row exists, the
                    // confidence already inside the stored template is left as is.
                    template.CheckinSetting.FaceIdentifyConfidence = setting.FaceIdentifyConfidence;
                }
            }
            // The same instance the repository returned, possibly with its confidence replaced by
            // the local setting's value.
            return template;
        }

        /// <summary>
        /// Lists an event's templates straight from the local repository with no remote call. The
        /// screenType default of an empty string is forwarded unchanged.
        /// </summary>
        public async Task<List<ScreenStyleTemplate>> GetScreenStyleTemplatesAsync(string bventId, string screenType = "")
        {
            // The cast is valid because the constructor accepts only IExternalScreenRepository.
            // The generic base exposes Repository without the list-by-event method used here.
            return await ((IExternalScreenRepository)Repository).GetScreenStyleTemplatesAsync(bventId, screenType);
        }

        /// <summary>
        /// The save path runs four steps in a fixed order. It upgrades the template's page set in
        /// memory when check-in modes are switched on, sends the template to the remote proxy, and
        /// stores the entity the proxy returns locally. For face screens it then writes the
        /// confidence into local settings. The caller receives the proxy's entity rather than the
        /// argument, so any field the server fills comes from there. A null template skips the
        /// upgrade and settings steps but is still sent to the proxy.
        /// </summary>
        public async Task<ScreenStyleTemplate> CreateOrUpdateScreenTemplateAsync(string bventId, ScreenStyleTemplate template)
        {
            // 多屏幕版本兼容旧版本
            if (template != null && template.CheckinSetting != null)
            {
                // A manual check-in page is added when OpenSelfCheckIn is on and no page has
                // PageType "SelfCheckin", the name of ScreenPageType.SelfCheckin that the default
                // builders write. The Exists check makes the step repeatable: saving the same
                // template twice adds the page only once. It also needs Pages to be non-null.
                if (template.CheckinSetting.OpenSelfCheckIn)
                {
                    // 先判断页面是否已经存在，如果不存在，那么新加一个页面
                    if (!template.Pages.Exists(x => x.PageType == "SelfCheckin"))
                    {
                        // The page is built from the template's own width and height, so the
                        // keypad scales and re-centers on this canvas. InitSelfCheckinPage gives
                        // it PageIndex 2. It joins the list only after the loop below, so the
                        // renumbering never touches it.
                        var selfCheckinPage = InitSelfCheckinPage(template.Id, template.BventId, template.Width, template.Height);

                        // 首页模板要求：插入自助
                        template.Pages.ForEach(x =>
                        {
                            // Pages typed "Welcome" receive the manual check-in button and
                            // caption. The default face screen's first page is typed FaceCheckin,
                            // not Welcome. A face template therefore gains the new page here but
                            // gets no welcome button for it.
                            if (x.PageType == "Welcome")
                            {
                                // Element positions scale by template.Width, not by the page's own
                                // Width. In templates built by GetDefaultScreenTemplateAsync every
                                // page carries the template's width, so the two agree.
                                x.Elements.AddRange(InitWelcomeSelefCheckInElements(x.Id, template.Width));
                            }
                            // 其他页面的顺序往后调整
                            if (x.PageType == "CheckinSucceed" || x.PageType == "CheckinFailed")
                            {
                                // Success and failure pages move back one slot to make room for
                                // the inserted page. Trace for a default face template
                                // (recognition page 1, success 2, failure 3): after this step
                                // success is 3 and failure is 4, and the new page takes 2. If the
                                // scan block below also runs, they become 4 and 5 with scan at 3,
                                // giving 1 to 5.
                                x.PageIndex += 1;
                            }
                        });

                        // The new page goes to the end of the list, so list position no longer
                        // follows PageIndex for this template.
                        template.Pages.Add(selfCheckinPage);
                    }
                }

                // The same upgrade for scan check-in, keyed on a page typed "ScanCheckin". It runs
                // after the manual block. When both modes are switched on and both pages are
                // missing, the success and failure indexes shift twice and both welcome buttons
                // are appended, manual first. The manual page added above is typed SelfCheckin, so
                // this loop leaves it alone.
                if (template.CheckinSetting.OpenScanCheckIn)
                {
                    // 先判断页面是否已经存在，如果不存在，那么新加一个页面
                    if (!template.Pages.Exists(x => x.PageType == "ScanCheckin"))
                    {
                        // 首页模板要求：插入扫码
                        template.Pages.ForEach(x =>
                        {
                            if (x.PageType == "Welcome")
                            {
                                // The scan button is placed at x 999 (1920 units), beside the
                                // manual one at x 598, so the two sit side by side when both modes
                                // are on.
                                x.Elements.AddRange(InitWelcomeScanCheckInElements(x.Id, template.Width));
                            }
                            // 其他页面的顺序往后调整
                            if (x.PageType == "CheckinSucceed" || x.PageType == "CheckinFailed")
                            {
                                // This is the second shift of the same pages when both blocks run.
                                // It is unconditional, so it shifts relative to the current values
                                // even where an index is already unused.
                                x.PageIndex += 1;
                            }
                        });

                        // Built after the renumbering loop and carrying PageIndex 3 from
                        // InitScanCheckinPage. Unlike the manual page it has no keypad and uses
                        // the height only as a stored page property.
                        var scanCheckinPage = InitScanCheckinPage(template.Id, template.BventId, template.Width, template.Height);
                        template.Pages.Add(scanCheckinPage);
                    }
                }
            }

            // The proxy receives the upgraded template, including any pages added above. Its
            // return value, not the argument, is what gets stored locally and returned to the
            // caller.
            var entity = await HttpApi.Resolve<IExternalScreenProxyApi>().CreateOrUpdateScreenTemplateAsync(bventId, template);
            // Wrapped in a one-element list because this repository save takes a batch. It runs
            // only after the remote call has returned, so an exception from the proxy leaves local
            // storage unchanged.
            await Repository.BatchSaveAsync(new List<ScreenStyleTemplate>() { entity });

            // The confidence is written only for face screens, detected by comparing ScreenType
            // with the FaceCheckin enum member's name. This runs after both the remote and the
            // local save. An exception here therefore surfaces after the template itself has
            // already been stored in both places.
            if (template != null && template.CheckinSetting != null && template.ScreenType == ScreenTypeEnum.FaceCheckin.ToString())
            {
                // 人脸识别设置从template移动到了localsetting，保存人脸识别设置到localsetting表，这里的可信值以template为准
                var setting = await _localSettingService.GetLocalSettingAsync(template.BventId, template.Id);
                // Only an existing setting is updated. When no row exists for this event and
                // template, nothing is created and the confidence does not reach local settings.
                if (setting != null)
                {
                    // The value comes from the caller's template, not from the proxy's returned
                    // entity. The setting row is then addressed by its own Id rather than by event
                    // and template.
                    var faceIdentifyConfidence = template.CheckinSetting.FaceIdentifyConfidence;
                    await _localSettingService.UpdateFaceIdentifyConfidence(setting.Id, faceIdentifyConfidence);
                }
            }

            // The caller gets the proxy's entity, which may differ from the upgraded template that
            // was sent.
            return entity;
        }

        /// <summary>
        /// Checks whether a template name is already taken within an event by delegating to the
        /// screen repository. All three arguments are passed on unchanged, including the
        /// empty-string default for excludeTemplateId.
        /// </summary>
        public async Task<bool> IsExistNameAsync(string bventId, string templateName, string excludeTemplateId = "")
        {
            // Uses the same repository cast as GetScreenStyleTemplatesAsync, which holds for the
            // reason given at the constructor.
            return await ((IExternalScreenRepository)Repository).IsExistNameAsync(bventId, templateName, excludeTemplateId);
        }

        /// <summary>
        /// 根据画布宽度自动换算尺寸大小
        /// 相对于源数据，等比换算大小
        /// </summary>
        /// <param name="pageWidth"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        private int GetZoomSizeByPageWidth(int pageWidth, int size)
        {
            // Scales a length designed for the 1920-wide canvas to pageWidth as pageWidth / 1920 ×
            // size, computed in float and truncated toward zero. A width of exactly 1920 returns
            // size unchanged without any float work. Example: width 1366 and size 110 give 1366 /
            // 1920 ≈ 0.7115, times 110 ≈ 78.26, which truncates to 78. Height is never consulted,
            // so heights and y positions also follow the width ratio. A pageWidth of 0 turns every
            // scaled value into 0.
            return pageWidth == DefaultPageWidth ? size : (int)(pageWidth / (DefaultPageWidth * 1.0f) * size);
        }

        /// <summary>
        /// 获取模板模板，包括首页，签到成功页，签到失败页
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<ScreenStyleTemplate> GetDefaultScreenTemplateAsync(string bventId, string screenType, int width = DefaultPageWidth, int height = DefaultPageHeight)
        {
            // The whole layout is built synchronously inside Task.Run; the await only moves the
            // work onto a pool thread, and no I/O takes place. Each call generates fresh GUIDs for
            // the template, its pages and their elements, so separate calls produce unrelated ids.
            // A screenType matching none of the three branches returns a template with an empty
            // Pages list and IsDefault set. Nothing built here is saved.
            return await Task.Run(() =>
            {
                // CheckinNotFoundMessage depends on the screen type: face screens get a
                // low-similarity message, all others a no-matching-user message. The template Id
                // is generated here so that every page below can reference it as TemplateId.
                var template = new ScreenStyleTemplate()
                {
                    Id = Guid.NewGuid().ToString(),
                    BventId = bventId,
                    ScreenType = screenType,
                    Width = width,
                    Height = height,
                    Pages = new List<ScreenPage>(),
                    IsDefault = true,
                    CheckinSetting = new ScreenCheckinSetting()
                    {
                        BventId = bventId,
                        CheckinNotFoundMessage = screenType == ScreenTypeEnum.FaceCheckin.ToString() ? "人脸相似度低或非本人！" : "无匹配用户"
                    }
                };
                // Set after construction because an object initializer cannot read the Id it is
                // assigning in the same expression. It links the check-in setting back to this
                // template.
                template.CheckinSetting.ScreenTemplateId = template.Id;

                // 自助签到/制证主页
                if (screenType == ScreenTypeEnum.GeneralCheckin.ToString())
                {
                    // 首页
                    var welcomePageId = Guid.NewGuid().ToString();
                    // General check-in welcome page at PageIndex 1, typed Welcome. Its inline
                    // elements already include the manual and scan buttons with the same geometry
                    // that InitWelcomeSelefCheckInElements and InitWelcomeScanCheckInElements
                    // produce. The template also receives pages typed SelfCheckin and ScanCheckin,
                    // so a later save with both modes on finds them and adds nothing twice.
                    var welcomePage = new ScreenPage()
                    {
                        Id = welcomePageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 1,
                        PageType = ScreenPageType.Welcome.ToString(),
                        Title = "欢迎屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement() {
                                // Element ids are fresh GUIDs, and PageId ties each element to its
                                // page. This first element is the top-right close control: a fully
                                // transparent box (Opacity 0) carrying the close icon, spanning x
                                // 1680 to 1790 in 1920 units. Background panels use Zindex 447 or
                                // 448 and the text, icons and controls above them use 450 or 451.
                                // CurvatureSize 60 is not scaled while size and position are.
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 60),
                                Width = GetZoomSizeByPageWidth(width, 110),
                                LocationX = GetZoomSizeByPageWidth(width, 1680),
                                LocationY = GetZoomSizeByPageWidth(width, 52),
                                Zindex = 451,
                                BackColor = "#ffffff", //123-247
                                Opacity = 0, //0-1
                                CurvatureSize = 60,
                                FieldName = "closeScreen",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                ImagePath = "../images/icon-closeScreen.png"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 146),
                                LocationX = GetZoomSizeByPageWidth(width, 60),
                                LocationY = GetZoomSizeByPageWidth(width, 60),
                                Zindex = 450,
                                ImagePath = "../images/logo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 140),
                                Width = width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 240),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 100)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "Title", // 指定类型，显示会议名称
                                DisplayName = "{会议名称}",
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 140),
                                Width = width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 394),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 100)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "欢迎您"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 351),
                                Width = GetZoomSizeByPageWidth(width, 323),
                                LocationX = GetZoomSizeByPageWidth(width, 598),
                                LocationY = GetZoomSizeByPageWidth(width, 617),
                                Zindex = 448,
                                BackColor = "#ffffff", //123-247
                                Opacity = 0.34,//0-1
                                CurvatureSize = 20,
                                FieldName = "selfcheckin",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                ImagePath = "../images/icon-selfcheckin.png"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 351),
                                Width = GetZoomSizeByPageWidth(width, 323),
                                LocationX = GetZoomSizeByPageWidth(width, 999),
                                LocationY = GetZoomSizeByPageWidth(width, 617),
                                Zindex = 448,
                                BackColor = "#ffffff", //123-247
                                Opacity = 0.34,//0-1
                                CurvatureSize = 20,
                                FieldName = "scancheckin",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                ImagePath = "../images/icon-scancheckin.png"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 53),
                                Width = GetZoomSizeByPageWidth(width, 152),
                                LocationX = GetZoomSizeByPageWidth(width, 684),
                                LocationY = GetZoomSizeByPageWidth(width, 863),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "SelfCheckInTitle", // Not Use
                                Text = "手动签到",
                                DisplayName = "手动签到", // Not Use
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 53),
                                Width = GetZoomSizeByPageWidth(width, 152),
                                LocationX = GetZoomSizeByPageWidth(width, 1085),
                                LocationY = GetZoomSizeByPageWidth(width, 863),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "ScanCheckInTitle", // Not Use
                                Text = "扫码签到",
                                DisplayName = "扫码签到",
                            },
                        }
                    };

                    // 签到成功
                    var succeedPageId = Guid.NewGuid().ToString();
                    // Success page at PageIndex 4, after the welcome page (1) and the manual and
                    // scan pages (2 and 3). In 1920 units, a header panel 770 wide at x 575,
                    // centered on 960, holds the success icon at x 811 and the message at x 883. A
                    // body panel from y 296 to 820 holds the avatar and the name, company and
                    // position lines at y 584, 640 and 680.
                    var succeedPage = new ScreenPage()
                    {
                        Id = succeedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 4,
                        PageType = ScreenPageType.CheckinSucceed.ToString(),
                        Title = "签到成功屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                             new ScreenPageElement() {
                                // The success icon is 52 square at y 192, vertically centered in
                                // the 116-tall header that starts at y 160 (160 + 58 = 218 = 192 +
                                // 26). Further down, a white 176 circle at (872, 376) frames the
                                // 160 avatar at (880, 384) with an 8-unit ring. CurvatureSize 88
                                // and 80 are half of those sizes, which makes both shapes round.
                                // Elements whose FontSize is the literal "16" keep it at every
                                // width.
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 52),
                                Width = GetZoomSizeByPageWidth(width, 52),
                                LocationX = GetZoomSizeByPageWidth(width, 811),
                                LocationY = GetZoomSizeByPageWidth(width, 192),
                                Zindex = 450,
                                ImagePath = "../images/icon-success.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"// "top middle bottom"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 112),
                                Width = GetZoomSizeByPageWidth(width, 460),
                                LocationX = GetZoomSizeByPageWidth(width, 883),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinSucceed", // 指定类型，普通文字
                                DisplayName = "{签到成功提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 52)}",
                                TextAlign = "left",
                                VerticalAlign = "center",// "top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 116),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 447,
                                BackColor = "#010224", //1-23-36
                                Opacity = 0.4, //0-1
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 524),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 296),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 176),
                                Width = GetZoomSizeByPageWidth(width, 176),
                                LocationX = GetZoomSizeByPageWidth(width, 872),
                                LocationY = GetZoomSizeByPageWidth(width, 376),
                                Zindex = 448,
                                BackColor = "#ffffff", //123-247 123-247 255
                                Opacity = 1,//0-1
                                CurvatureSize = 88,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 160),
                                Width = GetZoomSizeByPageWidth(width, 160),
                                LocationX = GetZoomSizeByPageWidth(width, 880),
                                LocationY = GetZoomSizeByPageWidth(width, 384),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/default-photo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //"top middle bottom",
                                FieldName = "Avatar",
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 584),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "FullName",
                                DisplayName = "{全名}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 44)}",
                                TextAlign = "center",
                                VerticalAlign = "center", //"top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height =  GetZoomSizeByPageWidth(width, 40),
                                Width =  GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 640),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Company",
                                DisplayName = "{公司}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center",
                                VerticalAlign = "center" //"top middle bottom"
                            },
                             new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 680),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Position",
                                DisplayName = "{职位}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //top middle bottom
                            },
                        }
                    };
                    // The shared print-badge button, icon, caption and back control are appended
                    // after the page's own elements. The button spans y 840 to 956, just under the
                    // body panel that ends at 820.
                    succeedPage.Elements.AddRange(InitPrintBadgeElements(succeedPageId, width));

                    // 签到失败
                    var failedPageId = Guid.NewGuid().ToString();
                    // Failure page at PageIndex 5. A 660 by 560 panel at x 630 is centered on 960,
                    // and so is the 236-wide warning icon at x 842 (842 + 118 = 960). The message
                    // line starts at y 532, just below the icon's bottom edge at 295 + 236 = 531.
                    var failedPage = new ScreenPage()
                    {
                        Id = failedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 5,
                        PageType = ScreenPageType.CheckinFailed.ToString(),
                        Title = "签到异常屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement()
                            {
                                // The face and self-help branches repeat these same three failure
                                // elements in their own code. An edit here does not carry over to
                                // them.
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "rectangle",
                                Height =GetZoomSizeByPageWidth(width, 560),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 210),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "image",
                                Height =GetZoomSizeByPageWidth(width, 236),
                                Width = GetZoomSizeByPageWidth(width, 236),
                                LocationX = GetZoomSizeByPageWidth(width, 842),
                                LocationY = GetZoomSizeByPageWidth(width, 295),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/icon-warning-big.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "text",
                                Height =GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 532),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinFailed", // 指定类型，普通文字
                                DisplayName = "{签到异常提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 36)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                            }
                        }
                    };

                    // Both helper pages are built with the same width and height as the rest, so
                    // their coordinates share one scale. They carry PageIndex 2 and 3 from their
                    // builders, filling the slots between welcome (1) and success (4).
                    var selfCheckinPage = InitSelfCheckinPage(template.Id, bventId, width, height);
                    var scanCheckinPage = InitScanCheckinPage(template.Id, bventId, width, height);

                    // 添加页面
                    template.Pages.Add(welcomePage);
                    template.Pages.Add(succeedPage);
                    template.Pages.Add(failedPage);
                    // The manual and scan pages come last in the list even though their PageIndex
                    // values are 2 and 3. The list order is 1, 4, 5, 2, 3, so list position is not
                    // page order.
                    template.Pages.Add(selfCheckinPage);
                    template.Pages.Add(scanCheckinPage);
                }
                else if (screenType == ScreenTypeEnum.FaceCheckin.ToString())
                {
                    // 人脸识别屏
                    var welcomePageId = Guid.NewGuid().ToString();
                    // The face screen's first page is typed FaceCheckin rather than Welcome, so
                    // the save-time upgrade never adds welcome buttons to it. Top to bottom in
                    // 1920 units it has a title at y 60, a greeting at 136, a status strip 880 by
                    // 80 at (520, 214) and a camera area 880 by 660 at (520, 304). All of them are
                    // centered on x 960 (520 + 440).
                    var welcomePage = new ScreenPage()
                    {
                        Id = welcomePageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 1,
                        PageType = ScreenPageType.FaceCheckin.ToString(),
                        Title = "人脸识别屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement()
                            {
                                // The close control has the same geometry as on the general
                                // welcome page. This page's logo keeps a literal FontSize "16",
                                // whereas the general and self-help welcome pages scale it.
                                // Further down, the Checking text occupies exactly the status
                                // strip's rectangle at Zindex 450 over the strip's 447, so the
                                // text lies on the translucent band.
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 60),
                                Width = GetZoomSizeByPageWidth(width, 110),
                                LocationX = GetZoomSizeByPageWidth(width, 1680),
                                LocationY = GetZoomSizeByPageWidth(width, 52),
                                Zindex = 451,
                                BackColor = "#ffffff",
                                Opacity = 0,
                                CurvatureSize = 60,
                                FieldName = "closeScreen",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                ImagePath = "../images/icon-closeScreen.png"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 146),
                                LocationX = GetZoomSizeByPageWidth(width, 60),
                                LocationY = GetZoomSizeByPageWidth(width, 60),
                                Zindex = 450,
                                ImagePath = "../images/logo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 48),
                                Width = width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 60),
                                Zindex = 449,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "Title", // 指定类型，显示会议名称
                                DisplayName = "{会议名称}"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 48),
                                Width = width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 136),
                                Zindex = 448,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "欢迎您"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 80),
                                Width = GetZoomSizeByPageWidth(width, 880),
                                LocationX = GetZoomSizeByPageWidth(width, 520),
                                LocationY = GetZoomSizeByPageWidth(width, 214),
                                Zindex = 447,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "48",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                FieldName = "",
                                Text = "",
                                Opacity = 0.4,//0-1
                                BackColor = "#010224",//1-23-36
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 80),
                                Width = GetZoomSizeByPageWidth(width, 880),
                                LocationX = GetZoomSizeByPageWidth(width, 520),
                                LocationY = GetZoomSizeByPageWidth(width, 214),
                                Zindex = 450,
                                ElementName = "div",
                                FontColor = "#ff9900",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 28)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "Checking", // 软件指定显示文字 不可修改
                                DisplayName = "人脸识别中，请稍后...", // 不可修改(初始化创建时，才显示无法修改)
                                Text = ""
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 660),
                                Width = GetZoomSizeByPageWidth(width, 880),
                                LocationX = GetZoomSizeByPageWidth(width, 520),
                                LocationY = GetZoomSizeByPageWidth(width, 304),
                                Zindex = 447,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                FieldName = "Camera", // 相机 软件点击配置
                                Text = "",
                                Opacity = 1, //0-1
                                BackColor = "#03053F"
                            }
                        }
                    };
                    // This page is added immediately, unlike in the other branches, which add all
                    // their pages at the end. In this branch list order matches PageIndex 1, 2, 3.
                    template.Pages.Add(welcomePage);

                    // 人脸识别成功页面
                    var succeedPageId = Guid.NewGuid().ToString();
                    // Face success page at PageIndex 2, directly after the recognition page. It
                    // repeats the general success layout with one difference: the white avatar
                    // ring's CurvatureSize is scaled by width here, while the other two branches
                    // keep it at a fixed 88.
                    var succeedPage = new ScreenPage()
                    {
                        Id = succeedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 2,
                        PageType = ScreenPageType.CheckinSucceed.ToString(),
                        Title = "签到成功屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                             new ScreenPageElement() {
                                // The coordinates match the general success page element for
                                // element, but each copy is written out separately and has to be
                                // edited separately.
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 52),
                                Width = GetZoomSizeByPageWidth(width, 52),
                                LocationX = GetZoomSizeByPageWidth(width, 811),
                                LocationY = GetZoomSizeByPageWidth(width, 192),
                                Zindex = 450,
                                ImagePath = "../images/icon-success.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"// "top middle bottom"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 112),
                                Width = GetZoomSizeByPageWidth(width, 460),
                                LocationX = GetZoomSizeByPageWidth(width, 883),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinSucceed", // 指定类型，普通文字
                                DisplayName = "{签到成功提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 52)}",
                                TextAlign = "left",
                                VerticalAlign = "center",// "top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 116),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 447,
                                BackColor = "#010224", //1-23-36
                                Opacity = 0.4, //0-1
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 524),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 296),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 176),
                                Width = GetZoomSizeByPageWidth(width, 176),
                                LocationX =GetZoomSizeByPageWidth(width, 872),
                                LocationY = GetZoomSizeByPageWidth(width, 376),
                                Zindex = 448,
                                BackColor = "#ffffff", //123-247 123-247 255
                                Opacity = 1,//0-1
                                CurvatureSize = GetZoomSizeByPageWidth(width, 88),
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 160),
                                Width = GetZoomSizeByPageWidth(width, 160),
                                LocationX = GetZoomSizeByPageWidth(width, 880),
                                LocationY = GetZoomSizeByPageWidth(width, 384),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/default-photo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //"top middle bottom",
                                FieldName = "Avatar",
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 584),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "FullName",
                                DisplayName = "{全名}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 44)}",
                                TextAlign = "center",
                                VerticalAlign = "center", //"top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 640),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Company",
                                DisplayName = "{公司}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center",
                                VerticalAlign = "center" //"top middle bottom"
                            },
                             new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 680),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Position",
                                DisplayName = "{职位}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //top middle bottom
                            },
                        }
                    };
                    // Face screens receive the same badge row and back control as the other
                    // success pages, built by the same helper.
                    succeedPage.Elements.AddRange(InitPrintBadgeElements(succeedPageId, width));
                    // The success page is added before the failure page is built, which keeps this
                    // branch's list in PageIndex order.
                    template.Pages.Add(succeedPage);

                    // 人脸识别失败页面
                    var failedPageId = Guid.NewGuid().ToString();
                    // Failure page at PageIndex 3, the last page for face screens. A save that
                    // adds manual or scan pages renumbers it as traced in
                    // CreateOrUpdateScreenTemplateAsync.
                    var failedPage = new ScreenPage()
                    {
                        Id = failedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 3,
                        PageType = ScreenPageType.CheckinFailed.ToString(),
                        Title = "签到异常屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement()
                            {
                                // The same panel, warning icon and message geometry as the other
                                // two failure pages.
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "rectangle",
                                Height =GetZoomSizeByPageWidth(width, 560),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 210),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "image",
                                Height =GetZoomSizeByPageWidth(width, 236),
                                Width = GetZoomSizeByPageWidth(width, 236),
                                LocationX = GetZoomSizeByPageWidth(width, 842),
                                LocationY = GetZoomSizeByPageWidth(width, 295),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/icon-warning-big.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"// "top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "text",
                                Height =GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 532),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinFailed", // 指定类型，普通文字
                                DisplayName = "{签到异常提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 36)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"// "top middle bottom"
                            },
                        }
                    };
                    // This is the branch's final page; no manual or scan page is built for face
                    // screens here.
                    template.Pages.Add(failedPage);
                }
                else if (screenType == ScreenTypeEnum.SelfHelpCheckin.ToString())
                {
                    // The self-help screen gets a welcome page with written instructions and a
                    // dialog button, followed by success, failure and manual pages. No scan page
                    // is built in this branch, so the indexes in use are 1, 2, 4 and 5, and
                    // nothing holds 3.
                    var welcomePageId = Guid.NewGuid().ToString();
                    var welcomePage = new ScreenPage()
                    {
                        Id = welcomePageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 1,
                        PageType = ScreenPageType.Welcome.ToString(),
                        Title = "自助屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement() {
                                // Welcome layout in 1920 units: a white card 1200 by 540 at (360,
                                // 448), centered on 960 and ending at y 988, is split by a 2-wide
                                // divider at x 1024. The left column at x 440 carries the scan
                                // instructions and an illustration. The right column at x 1110
                                // carries the manual-entry instructions and the element typed
                                // btnShowCheckinDialog. The close control and logo match the
                                // general welcome page.
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 60),
                                Width = GetZoomSizeByPageWidth(width, 110),
                                LocationX = GetZoomSizeByPageWidth(width, 1680),
                                LocationY = GetZoomSizeByPageWidth(width, 52),
                                Zindex = 451,
                                BackColor = "#ffffff", //123-247
                                Opacity = 0, //0-1
                                CurvatureSize = 60,
                                FieldName = "closeScreen",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                                ImagePath = "../images/icon-closeScreen.png"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 146),
                                LocationX = GetZoomSizeByPageWidth(width, 60),
                                LocationY = GetZoomSizeByPageWidth(width, 60),
                                Zindex = 450,
                                ImagePath = "../images/logo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 100),
                                Width = width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 197),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 80)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "Title", // 指定类型，显示会议名称
                                DisplayName = "{会议名称}",
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 80),
                                Width =  width,
                                LocationX = 0,
                                LocationY = GetZoomSizeByPageWidth(width, 319),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 60)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "自助签到制证系统"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 540),
                                Width = GetZoomSizeByPageWidth(width, 1200),
                                LocationX = GetZoomSizeByPageWidth(width, 360),
                                LocationY = GetZoomSizeByPageWidth(width, 448),
                                Zindex = 450,
                                ElementName = "div",
                                BackColor = "#ffffff",
                                Opacity = 1,
                                CurvatureSize = 16,
                                FieldName = "",
                                DisplayName = "",
                                FontColor = "",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                                TextAlign = "",
                                Text = ""
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 50),
                                Width = GetZoomSizeByPageWidth(width, 400),
                                LocationX = GetZoomSizeByPageWidth(width, 440),
                                LocationY = GetZoomSizeByPageWidth(width, 493),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#2061E6",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 36)}",
                                TextAlign = "left",
                                VerticalAlign = "",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "扫码、刷身份证使用须知"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 32),
                                Width = GetZoomSizeByPageWidth(width, 500),
                                LocationX = GetZoomSizeByPageWidth(width, 440),
                                LocationY = GetZoomSizeByPageWidth(width, 549),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#000000",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 20)}",
                                TextAlign = "left",
                                VerticalAlign = "",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "请将注册确认函上的二维码对准微光扫码器进行扫描，扫描成功即可单个领证或批量给贵司成员操作领证",
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 300),
                                Width = GetZoomSizeByPageWidth(width, 500),
                                LocationX = GetZoomSizeByPageWidth(width, 440),
                                LocationY = GetZoomSizeByPageWidth(width, 633),
                                Zindex = 451,
                                ImagePath = "../images/img-scancheckin.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 440),
                                Width = GetZoomSizeByPageWidth(width, 2),
                                LocationX = GetZoomSizeByPageWidth(width, 1024),
                                LocationY = GetZoomSizeByPageWidth(width, 498),
                                Zindex = 451,
                                BackColor = "#D9D9D9",//123-247
                                Opacity = 1, //0-1
                                CurvatureSize = 16,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "",
                                FontName = "MicrosoftYaHei",
                                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                                TextAlign = "",
                                Text = ""
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 32),
                                Width = GetZoomSizeByPageWidth(width, 320),
                                LocationX = GetZoomSizeByPageWidth(width, 1110),
                                LocationY = GetZoomSizeByPageWidth(width, 512),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#2061E6",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "left",
                                VerticalAlign = "",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "没有二维码、身份证怎么办？"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 24),
                                Width = GetZoomSizeByPageWidth(width, 400),
                                LocationX = GetZoomSizeByPageWidth(width, 1110),
                                LocationY = GetZoomSizeByPageWidth(width, 553),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#000000",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                                TextAlign = "left",
                                VerticalAlign = "",
                                FieldName = "common", // 指定类型，普通文字
                                Text = "您可以点击下方输入框手动输入手机号、签到码进行签到/制证"
                            },
                            new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = welcomePageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 80),
                                Width = GetZoomSizeByPageWidth(width, 400),
                                LocationX = GetZoomSizeByPageWidth(width, 1110),
                                LocationY = GetZoomSizeByPageWidth(width, 663),
                                Zindex = 451,
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                                FieldName = "btnShowCheckinDialog", // 指定类型，按钮
                                Text = "点击此处  Click here",
                                CurvatureSize = 8,
                                BackColor = "#2061E6"
                            },
                        }
                    };

                    // 签到成功
                    var succeedPageId = Guid.NewGuid().ToString();
                    // Success page identical in layout to the general branch's, also at PageIndex
                    // 4.
                    var succeedPage = new ScreenPage()
                    {
                        Id = succeedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 4,
                        PageType = ScreenPageType.CheckinSucceed.ToString(),
                        Title = "签到成功屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                             new ScreenPageElement() {
                                // As in the other success pages, the icon, panels, avatar ring and
                                // text lines sit centered on x 960.
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 52),
                                Width = GetZoomSizeByPageWidth(width, 52),
                                LocationX = GetZoomSizeByPageWidth(width, 811),
                                LocationY = GetZoomSizeByPageWidth(width, 192),
                                Zindex = 450,
                                ImagePath = "../images/icon-success.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"// "top middle bottom"
                            },
                             new ScreenPageElement() {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 112),
                                Width = GetZoomSizeByPageWidth(width, 460),
                                LocationX = GetZoomSizeByPageWidth(width, 883),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinSucceed", // 指定类型，普通文字
                                DisplayName = "{签到成功提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 52)}",
                                TextAlign = "left",
                                VerticalAlign = "center",// "top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 116),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 160),
                                Zindex = 447,
                                BackColor = "#010224", //1-23-36
                                Opacity = 0.4, //0-1
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 524),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 296),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "rectangle",
                                Height = GetZoomSizeByPageWidth(width, 176),
                                Width = GetZoomSizeByPageWidth(width, 176),
                                LocationX = GetZoomSizeByPageWidth(width, 872),
                                LocationY = GetZoomSizeByPageWidth(width, 376),
                                Zindex = 448,
                                BackColor = "#ffffff", //123-247 123-247 255
                                Opacity = 1,//0-1
                                CurvatureSize = 88,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "image",
                                Height = GetZoomSizeByPageWidth(width, 160),
                                Width = GetZoomSizeByPageWidth(width, 160),
                                LocationX = GetZoomSizeByPageWidth(width, 880),
                                LocationY = GetZoomSizeByPageWidth(width, 384),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/default-photo.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //"top middle bottom",
                                FieldName = "Avatar",
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 584),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "FullName",
                                DisplayName = "{全名}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 44)}",
                                TextAlign = "center",
                                VerticalAlign = "center", //"top middle bottom"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 640),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Company",
                                DisplayName = "{公司}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center",
                                VerticalAlign = "center" //"top middle bottom"
                            },
                             new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = succeedPageId,
                                ElementType = "text",
                                Height = GetZoomSizeByPageWidth(width, 40),
                                Width = GetZoomSizeByPageWidth(width, 770),
                                LocationX = GetZoomSizeByPageWidth(width, 575),
                                LocationY = GetZoomSizeByPageWidth(width, 680),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "Position",
                                DisplayName = "{职位}",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 24)}",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center", //top middle bottom
                            },
                        }
                    };
                    // The badge row is appended the same way as in the other two branches.
                    succeedPage.Elements.AddRange(InitPrintBadgeElements(succeedPageId, width));

                    // 签到失败
                    var failedPageId = Guid.NewGuid().ToString();
                    // Failure page at PageIndex 5, the same as in the general branch.
                    var failedPage = new ScreenPage()
                    {
                        Id = failedPageId,
                        TemplateId = template.Id,
                        BventId = bventId,
                        Width = width,
                        Height = height,
                        PageIndex = 5,
                        PageType = ScreenPageType.CheckinFailed.ToString(),
                        Title = "签到异常屏",
                        BackgroundImagePath = "../images/default-bg.png",
                        Elements = new List<ScreenPageElement>
                        {
                            new ScreenPageElement()
                            {
                                // The same three-element failure layout again, repeated rather
                                // than shared.
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "rectangle",
                                Height =GetZoomSizeByPageWidth(width, 560),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 210),
                                Zindex = 447,
                                BackColor = "#010224",
                                Opacity = 0.4,
                                CurvatureSize = 12,
                                FieldName = "",
                                DisplayName = "",
                                ElementName = "div",
                                FontColor = "#ffffff",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center",
                                VerticalAlign = "center"
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "image",
                                Height =GetZoomSizeByPageWidth(width, 236),
                                Width = GetZoomSizeByPageWidth(width, 236),
                                LocationX = GetZoomSizeByPageWidth(width, 842),
                                LocationY = GetZoomSizeByPageWidth(width, 295),
                                Zindex = 450,
                                CurvatureSize = GetZoomSizeByPageWidth(width, 80),
                                ImagePath = "../images/icon-warning-big.png",
                                ElementName = "div",
                                FontColor = "#333",
                                FontName = "MicrosoftYaHei",
                                FontSize = "16",
                                TextAlign = "center", //left center right
                                VerticalAlign = "center",
                            },
                            new ScreenPageElement()
                            {
                                Id = Guid.NewGuid().ToString(),
                                PageId = failedPageId,
                                ElementType = "text",
                                Height =GetZoomSizeByPageWidth(width, 36),
                                Width = GetZoomSizeByPageWidth(width, 660),
                                LocationX = GetZoomSizeByPageWidth(width, 630),
                                LocationY = GetZoomSizeByPageWidth(width, 532),
                                Zindex = 451,
                                ImagePath = "",
                                FieldName = "CheckinFailed", // 指定类型，普通文字
                                DisplayName = "{签到异常提示}",
                                ElementName = "div",
                                FontColor = "#19BE6B",
                                FontName = "MicrosoftYaHei",
                                FontSize = $"{GetZoomSizeByPageWidth(width, 36)}",
                                TextAlign = "center",
                                VerticalAlign = "center",
                            }
                        }
                    };

                    // Only the manual page is built; its keypad is centered using this template's
                    // height.
                    var selfCheckinPage = InitSelfCheckinPage(template.Id, bventId, width, height);

                    // 添加页面
                    template.Pages.Add(welcomePage);
                    template.Pages.Add(succeedPage);
                    template.Pages.Add(failedPage);
                    // The list order is welcome, success, failure, manual. If this template is
                    // later saved with OpenScanCheckIn on, the upgrade adds a scan page at
                    // PageIndex 3 and pushes success and failure from 4 and 5 to 5 and 6. That
                    // shift is applied whatever indexes are free, and the welcome page, typed
                    // Welcome, also receives the scan button.
                    template.Pages.Add(selfCheckinPage);
                }

                // Returned from the Task.Run lambda; the awaited outer call hands the same unsaved
                // instance to the caller.
                return template;
            });
        }

        /// <summary>
        /// 初始化自助签到页面
        /// </summary>
        /// <returns></returns>
        private ScreenPage InitSelfCheckinPage(string tempId, string bventId, int width = DefaultPageWidth, int height = DefaultPageHeight)
        {
            // 手动签到
            var selfCheckinPageId = Guid.NewGuid().ToString();
            // Manual check-in page at a fixed PageIndex 2, holding a logo, a title and a top-right
            // control typed goback; the keypad elements are appended afterwards. Every call
            // generates new page and element GUIDs, so pages built for different templates never
            // share ids.
            var selfCheckinPage = new ScreenPage()
            {
                Id = selfCheckinPageId,
                TemplateId = tempId,
                BventId = bventId,
                Width = width,
                Height = height,
                PageIndex = 2,
                PageType = ScreenPageType.SelfCheckin.ToString(),
                Title = "手动签到屏",
                BackgroundImagePath = "../images/default-bg.png",
                Elements = new List<ScreenPageElement>
                {
                    new ScreenPageElement() {
                        // The logo and title have the same geometry as on the scan page, except
                        // that the title here sits at y 57 instead of 77.
                        Id = Guid.NewGuid().ToString(),
                        PageId = selfCheckinPageId,
                        ElementType = "image",
                        Height = GetZoomSizeByPageWidth(width, 36),
                        Width = GetZoomSizeByPageWidth(width, 146),
                        LocationX = GetZoomSizeByPageWidth(width, 60),
                        LocationY = GetZoomSizeByPageWidth(width, 60),
                        Zindex = 451,
                        ImagePath = "../images/logo.png",
                        ElementName = "div",
                        FontColor = "#333",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                        TextAlign = "center", //left center right
                        VerticalAlign = "center"
                    },
                    new ScreenPageElement() {
                        Id = Guid.NewGuid().ToString(),
                        PageId = selfCheckinPageId,
                        ElementType = "text",
                        Height = GetZoomSizeByPageWidth(width, 140),
                        Width = width,
                        LocationX = 0,
                        LocationY = GetZoomSizeByPageWidth(width, 57),
                        Zindex = 450,
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 78)}",
                        TextAlign = "center",
                        VerticalAlign = "center",
                        FieldName = "Title", // 指定类型，显示会议名称
                        DisplayName = "{会议名称}",
                    },
                    new ScreenPageElement()
                    {
                        Id = Guid.NewGuid().ToString(),
                        PageId = selfCheckinPageId,
                        ElementType = "rectangle",
                        Height = GetZoomSizeByPageWidth(width, 60),
                        Width = GetZoomSizeByPageWidth(width, 110),
                        LocationX = GetZoomSizeByPageWidth(width, 1680),
                        LocationY = GetZoomSizeByPageWidth(width, 52),
                        Zindex = 451,
                        BackColor = "#ffffff", //123-247
                        Opacity = 0, //0-1
                        CurvatureSize = 60,
                        FieldName = "goback",
                        DisplayName = "",
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                        TextAlign = "center", //left center right
                        VerticalAlign = "center",
                        ImagePath = "../images/goback.png"
                    },
                }
            };
            // selfCheckinPage.Id equals selfCheckinPageId, so every keypad element references this
            // page. The height is passed so the keypad can be centered vertically on this canvas.
            selfCheckinPage.Elements.AddRange(InitKeyboardElements(selfCheckinPage.Id, width, height));
            return selfCheckinPage;
        }

        /// <summary>
        /// 初始化扫码签到页面
        /// </summary>
        /// <returns></returns>
        private ScreenPage InitScanCheckinPage(string tempId, string bventId, int width = DefaultPageWidth, int height = DefaultPageHeight)
        {
            // 扫码签到
            var scanCheckinPageId = Guid.NewGuid().ToString();
            // Scan check-in page at a fixed PageIndex 3. It holds a logo, a title, a subtitle, a
            // translucent box 1180 by 662 at (370, 324) typed ScanCheckInDiv with an empty
            // BackColor, an instruction heading and text starting at x 1020 in the box's right
            // half, and a goback control. No position here is derived from height; height is only
            // stored on the page.
            var scanCheckinPage = new ScreenPage()
            {
                Id = scanCheckinPageId,
                TemplateId = tempId,
                BventId = bventId,
                Width = width,
                Height = height,
                PageIndex = 3,
                PageType = ScreenPageType.ScanCheckin.ToString(),
                Title = "扫码签到屏",
                BackgroundImagePath = "../images/default-bg.png",
                Elements = new List<ScreenPageElement>
                {
                    new ScreenPageElement() {
                        // The logo, title and subtitle all use Zindex 448. The instruction texts
                        // at 449 and the goback control at 451 sit above them.
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "image",
                        Height = GetZoomSizeByPageWidth(width, 36),
                        Width = GetZoomSizeByPageWidth(width, 146),
                        LocationX = GetZoomSizeByPageWidth(width, 60),
                        LocationY = GetZoomSizeByPageWidth(width, 60),
                        Zindex = 448,
                        ImagePath = "../images/logo.png",
                        ElementName = "div",
                        FontColor = "#333",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 16)}",
                        TextAlign = "center",
                        VerticalAlign = "center",
                    },
                    new ScreenPageElement() {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "text",
                        Height = GetZoomSizeByPageWidth(width, 140),
                        Width = width,
                        LocationX = 0,
                        LocationY = GetZoomSizeByPageWidth(width, 77),
                        Zindex = 448,
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 78)}",
                        TextAlign = "center",
                        VerticalAlign = "center",
                        FieldName = "Title", // 指定类型，显示会议名称
                        DisplayName = "{会议名称}",
                    },
                     new ScreenPageElement() {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "text",
                        Height = GetZoomSizeByPageWidth(width, 140),
                        Width = width,
                        LocationX = 0,
                        LocationY = GetZoomSizeByPageWidth(width, 207),
                        Zindex = 448,
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 58)}",
                        TextAlign = "center",
                        VerticalAlign = "center",
                        FieldName = "common", // 指定类型，普通文字
                        Text = "自助签到系统"
                    },
                    new ScreenPageElement()
                    {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "rectangle",
                        Height = GetZoomSizeByPageWidth(width, 662),
                        Width = GetZoomSizeByPageWidth(width, 1180),
                        LocationX = GetZoomSizeByPageWidth(width, 370),
                        LocationY = GetZoomSizeByPageWidth(width, 324),
                        Zindex = 448,
                        BackColor = "", //123-247
                        Opacity = 0.34, //0-1
                        CurvatureSize = 20,
                        FieldName = "ScanCheckInDiv",
                        DisplayName = "手动签到",
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = "16",
                        TextAlign = "center", //left center right
                        VerticalAlign = "center",
                        ImagePath = ""
                    },
                    new ScreenPageElement() {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "text",
                        Height = GetZoomSizeByPageWidth(width, 90),
                        Width = GetZoomSizeByPageWidth(width, 384),
                        LocationX = GetZoomSizeByPageWidth(width, 1020),
                        LocationY = GetZoomSizeByPageWidth(width, 622),
                        Zindex = 449,
                        ElementName = "div",
                        FontColor = "#000000",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 32)}",
                        TextAlign = "left",
                        VerticalAlign = "center",
                        FieldName = "common", // 指定类型，普通文字
                        DisplayName = "请将您的签到二维码对着微光扫描器进行扫描",
                        Text = "请将您的签到二维码对着微光扫描器进行扫描",
                    },
                    new ScreenPageElement() {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "text",
                        Height = GetZoomSizeByPageWidth(width, 73),
                        Width = GetZoomSizeByPageWidth(width, 430),
                        LocationX = GetZoomSizeByPageWidth(width, 1020),
                        LocationY = GetZoomSizeByPageWidth(width, 484),
                        Zindex = 449,
                        ElementName = "div",
                        FontColor = "#007BFA",
                        FontName = "MicrosoftYaHei",
                        FontSize = $"{GetZoomSizeByPageWidth(width, 52)}",
                        TextAlign = "left",
                        VerticalAlign = "center",
                        FieldName = "common", // 指定类型，普通文字
                        DisplayName = "扫码自助签到须知",
                        Text = "扫码自助签到须知",
                    },
                    new ScreenPageElement()
                    {
                        Id = Guid.NewGuid().ToString(),
                        PageId = scanCheckinPageId,
                        ElementType = "rectangle",
                        Height = GetZoomSizeByPageWidth(width, 60),
                        Width = GetZoomSizeByPageWidth(width, 110),
                        LocationX = GetZoomSizeByPageWidth(width, 1680),
                        LocationY = GetZoomSizeByPageWidth(width, 52),
                        Zindex = 451,
                        BackColor = "#ffffff", //123-247
                        Opacity = 0, //0-1
                        CurvatureSize = 60,
                        FieldName = "goback",
                        DisplayName = "",
                        ElementName = "div",
                        FontColor = "#ffffff",
                        FontName = "MicrosoftYaHei",
                        FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                        TextAlign = "center", //left center right
                        VerticalAlign = "center",
                        ImagePath = "../images/goback.png"
                    },
                }
            };
            // Returned without any keypad; this page has no further elements appended.
            return scanCheckinPage;
        }

        /// <summary>
        /// 手动签到屏初始化键盘
        /// </summary>
        /// <param name="pageId"></param>
        /// <returns></returns>
        private List<ScreenPageElement> InitKeyboardElements(string pageId, int width = DefaultPageWidth, int height = DefaultPageHeight)
        {
            // Keypad layout in 1920 units: a background 936 by 648 at (492, 304) with the input
            // box across its top, 136 tall. Keys are 210 by 104 in columns x 516, 742, 968 and
            // rows y 464, 584, 704, 824, with steps of 226 and 120 leaving 16-unit gaps. A fourth
            // column at x 1194 holds delete on the top row and a 344-tall submit key below it.
            // marginTop is the scaled background height.
            var marginTop = GetZoomSizeByPageWidth(width, 648);
            // offsetY is the background's designed top edge. Subtracting it turns the centered top
            // position into a shift that is added to every element's designed y.
            var offsetY = GetZoomSizeByPageWidth(width, 304);
            // The shift that centers the background vertically: (height − backgroundHeight) / 2 −
            // designedTop. Default 1920x1080: (1080 − 648) / 2 − 304 = 216 − 304 = −88, so the
            // background moves from y 304 to 216 and ends at 864, leaving 216 above and below. At
            // 1280x720, 648 scales to 432 and 304 to 202, giving 144 − 202 = −58; the top lands at
            // 144 and the bottom at 576. Integer division drops a half unit when the difference is
            // odd.
            var tempOffsetY = (height - marginTop) / 2 - offsetY;

            // Sixteen elements in all: input, background, clear, submit, zero, X and delete, then
            // digits 1 to 9. Each builder repeats the layout constants itself, and only the shared
            // shift is passed in.
            var elements = new List<ScreenPageElement>();
            // The input is listed before the background but draws above it, with Zindex 451
            // against 450.
            elements.Add(InitKeyboardInput(pageId, width, tempOffsetY));
            // The background's designed height 648 is the same number used for marginTop above.
            // The two must stay equal for the centering to hold.
            elements.Add(InitKeyboardBg(pageId, width, tempOffsetY));
            elements.Add(InitKeyboardClear(pageId, width, tempOffsetY));
            elements.Add(InitKeyboardSubmit(pageId, width, tempOffsetY));
            elements.Add(InitKeyboardZero(pageId, width, tempOffsetY));
            elements.Add(InitKeyboardX(pageId, width, tempOffsetY));
            elements.Add(InitKeyboardDelete(pageId, width, tempOffsetY));
            // Digits 1 to 9 are built in order; InitKeyboardNumber maps each one to its grid cell.
            for (int i = 1; i < 10; i++)
            {
                // Digit keys get the same shift as the rest, so the whole keypad moves as one
                // block.
                elements.Add(InitKeyboardNumber(pageId, i, width, tempOffsetY));
            }
            // Returned to InitSelfCheckinPage, which appends these elements after the page's logo,
            // title and back control.
            return elements;
        }

        /// <summary>
        /// The input field shares the background's top-left corner. It is identified by FieldName
        /// keyboard-input, and its DisplayName holds the prompt text in a light grey font.
        /// </summary>
        private ScreenPageElement InitKeyboardInput(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // The left edge 492 is duplicated in InitKeyboardBg; both have to change together to
            // stay aligned.
            var kleft = GetZoomSizeByPageWidth(width, 492);
            // Default case: 304 − 88 = 216, the centered top computed in InitKeyboardElements.
            var ktop = (GetZoomSizeByPageWidth(width, 304) + offsetY);

            return new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 136),
                Width = GetZoomSizeByPageWidth(width, 936),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 20,
                FieldName = "keyboard-input",
                DisplayName = "请输入手机号或签到码完成签到",
                ElementName = "div",
                FontColor = "#BFBFBF",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
        }

        /// <summary>
        /// Grey background panel, 936 by 648. Keys are inset 24 units on every side: 492 + 24 = 516
        /// on the left, 304 + 136 + 24 = 464 at the top, and 928 + 24 = 952 = 304 + 648 at the
        /// bottom. On the right, 1194 + 210 = 1404 and 1404 + 24 = 1428 = 492 + 936.
        /// </summary>
        private ScreenPageElement InitKeyboardBg(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // The same designed origin as the input field, recomputed here.
            var kleft = GetZoomSizeByPageWidth(width, 492);
            var ktop = (GetZoomSizeByPageWidth(width, 304) + offsetY);

            return new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 648),
                Width = GetZoomSizeByPageWidth(width, 936),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 450,
                BackColor = "#ECECEC", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 20,
                FieldName = "keyboard-bg",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#FFFFFF",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
        }

        /// <summary>
        /// The clear key sits in the bottom row, third column (968, 824), next to zero and X. Its
        /// DisplayName carries a bilingual label.
        /// </summary>
        private ScreenPageElement InitKeyboardClear(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // Column x 968 is shared with digits 3, 6 and 9.
            var kleft = GetZoomSizeByPageWidth(width, 968);
            // Row y 824 is the bottom row, shared with zero and X; its 104 height ends at 928.
            var ktop = GetZoomSizeByPageWidth(width, 824) + offsetY;

            var element = new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 104),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-clear",
                DisplayName = "清除 Clear",
                ElementName = "div",
                FontColor = "#000000",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
            return element;
        }

        /// <summary>
        /// The submit key sits in the fourth column from y 584. It is 344 tall, covering three key
        /// rows plus two 16-unit gaps (3 × 104 + 2 × 16 = 344), so it ends level with the bottom
        /// row at 928. It is typed keyboard-btnCheckin and has a blue fill with white text.
        /// </summary>
        private ScreenPageElement InitKeyboardSubmit(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // Column x 1194 is 968 + 226, the next step in the key grid.
            var kleft = GetZoomSizeByPageWidth(width, 1194);
            // Starts on the second key row, directly under the delete key.
            var ktop = GetZoomSizeByPageWidth(width, 584) + offsetY;

            return new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 344),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#007BFA", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-btnCheckin",
                DisplayName = "确定 Next",
                ElementName = "div",
                FontColor = "#FFFFFF",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 36)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
        }

        /// <summary>
        /// The delete key sits at the top of the fourth column (1194, 464), level with digits 1 to
        /// 3. Its DisplayName is empty, so it carries no text label of its own.
        /// </summary>
        private ScreenPageElement InitKeyboardDelete(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // Same column as submit, one row higher.
            var kleft = GetZoomSizeByPageWidth(width, 1194);
            var ktop = GetZoomSizeByPageWidth(width, 464) + offsetY;

            var element = new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 104),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-del",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#000000",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
            return element;
        }

        /// <summary>
        /// The zero key sits at the bottom left (516, 824), under digit 7. It shares FieldName
        /// keyboard-number with the digit keys, and only DisplayName tells them apart.
        /// </summary>
        private ScreenPageElement InitKeyboardZero(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // First column, bottom row.
            var kleft = GetZoomSizeByPageWidth(width, 516);
            var ktop = GetZoomSizeByPageWidth(width, 824) + offsetY;

            var element = new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 104),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-number",
                DisplayName = "0",
                ElementName = "div",
                FontColor = "#000000",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
            return element;
        }

        /// <summary>
        /// The X key sits in the middle of the bottom row (742, 824), under digit 8. It is typed
        /// keyboard-number like the digits and is distinguished only by DisplayName "X".
        /// </summary>
        private ScreenPageElement InitKeyboardX(string pageId, int width = DefaultPageWidth, int offsetY = 0)
        {
            // Second column, bottom row, between zero and clear.
            var kleft = GetZoomSizeByPageWidth(width, 742);
            var ktop = GetZoomSizeByPageWidth(width, 824) + offsetY;

            var element = new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 104),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-number",
                DisplayName = "X",
                ElementName = "div",
                FontColor = "#000000",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
            return element;
        }

        /// <summary>
        /// Builds one digit key. Position comes from the switch on num; the remaining fields match
        /// the zero key except for DisplayName.
        /// </summary>
        private ScreenPageElement InitKeyboardNumber(string pageId, int num, int width = DefaultPageWidth, int offsetY = 0)
        {
            // Initial values, kept only when num falls outside 1 to 9.
            var kleft = GetZoomSizeByPageWidth(width, 464);
            var ktop = GetZoomSizeByPageWidth(width, 516) + offsetY;
            // Phone-pad order: row y 464 holds 1 to 3, row 584 holds 4 to 6 and row 704 holds 7 to
            // 9, in columns x 516, 742, 968. Example: num 5 maps to (742, 584) in 1920 units.
            // After scaling and the −88 shift on a 1920x1080 canvas it lands at (742, 496).
            switch (num)
            {
                case 1:
                    kleft = GetZoomSizeByPageWidth(width, 516);
                    ktop = GetZoomSizeByPageWidth(width, 464) + offsetY;
                    break;

                case 2:
                    kleft = GetZoomSizeByPageWidth(width, 742);
                    ktop = GetZoomSizeByPageWidth(width, 464) + offsetY;
                    break;

                case 3:
                    kleft = GetZoomSizeByPageWidth(width, 968);
                    ktop = GetZoomSizeByPageWidth(width, 464) + offsetY;
                    break;

                case 4:
                    kleft = GetZoomSizeByPageWidth(width, 516);
                    ktop = GetZoomSizeByPageWidth(width, 584) + offsetY;
                    break;

                case 5:
                    kleft = GetZoomSizeByPageWidth(width, 742);
                    ktop = GetZoomSizeByPageWidth(width, 584) + offsetY;
                    break;

                case 6:
                    kleft = GetZoomSizeByPageWidth(width, 968);
                    ktop = GetZoomSizeByPageWidth(width, 584) + offsetY;
                    break;

                case 7:
                    kleft = GetZoomSizeByPageWidth(width, 516);
                    ktop = GetZoomSizeByPageWidth(width, 704) + offsetY;
                    break;

                case 8:
                    kleft = GetZoomSizeByPageWidth(width, 742);
                    ktop = GetZoomSizeByPageWidth(width, 704) + offsetY;
                    break;

                case 9:
                    kleft = GetZoomSizeByPageWidth(width, 968);
                    ktop = GetZoomSizeByPageWidth(width, 704) + offsetY;
                    break;

                // No cell is assigned here, so the initial position above is used.
                default:
                    break;
            }
            // The DisplayName is the digit itself, formatted from num.
            var element = new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 104),
                Width = GetZoomSizeByPageWidth(width, 210),
                LocationX = kleft,
                LocationY = ktop,
                Zindex = 451,
                BackColor = "#FCFCFE", //123-247
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "keyboard-number",
                DisplayName = $"{num}",
                ElementName = "div",
                FontColor = "#000000",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 48)}",
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = ""
            };
            // The caller adds one element per digit, nine in all.
            return element;
        }

        /// <summary>
        /// 欢迎页面中间初始化自助签到按钮/文字
        /// </summary>
        /// <returns></returns>
        private List<ScreenPageElement> InitWelcomeSelefCheckInElements(string welcomePageId, int width = DefaultPageWidth)
        {
            // Builds the manual check-in button and caption that the save-time upgrade adds to
            // welcome pages. The values match the pair built inline on the general welcome page.
            // The caption's center 684 + 76 = 760 lines up with the button's center 598 + 161.5 =
            // 759.5.
            var selefCheckInElements = new List<ScreenPageElement>();
            selefCheckInElements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = welcomePageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 351),
                Width = GetZoomSizeByPageWidth(width, 323),
                LocationX = GetZoomSizeByPageWidth(width, 598),
                LocationY = GetZoomSizeByPageWidth(width, 617),
                Zindex = 448,
                BackColor = "#ffffff", //123-247
                Opacity = 0.34,//0-1
                CurvatureSize = 20,
                FieldName = "selfcheckin",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = "../images/icon-selfcheckin.png"
            });

            // The caption sits at y 863, inside the lower part of the button box, which runs from
            // 617 to 968, with Zindex 451 over the button's 448.
            selefCheckInElements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = welcomePageId,
                ElementType = "text",
                Height = GetZoomSizeByPageWidth(width, 53),
                Width = GetZoomSizeByPageWidth(width, 152),
                LocationX = GetZoomSizeByPageWidth(width, 684),
                LocationY = GetZoomSizeByPageWidth(width, 863),
                Zindex = 451,
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "center",
                VerticalAlign = "center",
                FieldName = "SelfCheckInTitle", // Not Use
                Text = "手动签到",
                DisplayName = "手动签到", // Not Use
            });

            // Returned as a two-element list for AddRange on each Welcome page.
            return selefCheckInElements;
        }

        /// <summary>
        /// 欢迎页面中间初始化扫码签到按钮/文字
        /// </summary>
        /// <returns></returns>
        private List<ScreenPageElement> InitWelcomeScanCheckInElements(string welcomePageId, int width = DefaultPageWidth)
        {
            // The scan counterpart sits 401 units to the right: the button at x 999 and the
            // caption at 1085, with centers at 1160.5 and 1161.
            var scanCheckInElements = new List<ScreenPageElement>();
            scanCheckInElements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = welcomePageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 351),
                Width = GetZoomSizeByPageWidth(width, 323),
                LocationX = GetZoomSizeByPageWidth(width, 999),
                LocationY = GetZoomSizeByPageWidth(width, 617),
                Zindex = 448,
                BackColor = "#ffffff", //123-247
                Opacity = 0.34,//0-1
                CurvatureSize = 20,
                FieldName = "scancheckin",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = GetZoomSizeByPageWidth(width, 38).ToString(),
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = "../images/icon-scancheckin.png"
            });

            // The same caption geometry as the manual one, shifted by 401 on x.
            scanCheckInElements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = welcomePageId,
                ElementType = "text",
                Height = GetZoomSizeByPageWidth(width, 53),
                Width = GetZoomSizeByPageWidth(width, 152),
                LocationX = GetZoomSizeByPageWidth(width, 1085),
                LocationY = GetZoomSizeByPageWidth(width, 863),
                Zindex = 451,
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "center",
                VerticalAlign = "center",
                FieldName = "ScanCheckInTitle", // Not Use
                Text = "扫码签到",
                DisplayName = "扫码签到",
            });

            // Returned for AddRange in the scan upgrade step.
            return scanCheckInElements;
        }

        /// <summary>
        /// 初始化自助制证元素
        /// </summary>
        /// <returns></returns>
        private List<ScreenPageElement> InitPrintBadgeElements(string pageId, int width = DefaultPageWidth)
        {
            // The success-page badge row: a blue button 770 by 116 at (575, 840), matching the
            // body panel's width and x, with an icon at x 856 and a caption at x 912 laid over it.
            // A goback control occupies the top-right slot that welcome pages use for close. All
            // three branches call this with the success page's id.
            var elements = new List<ScreenPageElement>();
            // The icon's center at 877 + 20 = 897 is within one unit of the button's center at 840
            // + 58 = 898. Its FontSize stays the literal "16".
            elements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "image",
                Height = GetZoomSizeByPageWidth(width, 40),
                Width = GetZoomSizeByPageWidth(width, 40),
                LocationX = GetZoomSizeByPageWidth(width, 856),
                LocationY = GetZoomSizeByPageWidth(width, 877),
                Zindex = 450,
                ImagePath = "../images/icon-pintbadge.png",
                ElementName = "div",
                FontColor = "#333",
                FontName = "MicrosoftYaHei",
                FieldName = "iconPrintBadge",
                FontSize = "16",
                TextAlign = "center", //left center right
                VerticalAlign = "center"
            });

            // The caption starts 16 units after the icon's right edge (856 + 40 = 896, caption x
            // 912). Its center 871 + 26.5 = 897.5 aligns with the icon.
            elements.Add(new ScreenPageElement() {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "text",
                Height = GetZoomSizeByPageWidth(width, 53),
                Width = GetZoomSizeByPageWidth(width, 200),
                LocationX = GetZoomSizeByPageWidth(width, 912),
                LocationY = GetZoomSizeByPageWidth(width, 871),
                Zindex = 451,
                DisplayName = "打印胸卡 Print the Badge",
                ElementName = "div",
                FieldName = "titlePrintBadge",
                FontColor = "#FFFFFF",
                FontName = "MicrosoftYaHei",
                FontSize = $"{GetZoomSizeByPageWidth(width, 38)}",
                TextAlign = "left",
                VerticalAlign = "center",
            });

            // The button is listed after the icon and caption but draws beneath them: Zindex 447
            // against 450 and 451.
            elements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 116),
                Width = GetZoomSizeByPageWidth(width, 770),
                LocationX = GetZoomSizeByPageWidth(width, 575),
                LocationY = GetZoomSizeByPageWidth(width, 840),
                Zindex = 447,
                BackColor = "#007BFA", //1-23-36
                Opacity = 1, //0-1
                CurvatureSize = 12,
                FieldName = "btnPrintBadge",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = "16",
                TextAlign = "center",
                VerticalAlign = "center"
            });

            // The back control uses the same 110 by 60 box at (1680, 52) as the close control on
            // welcome pages, but it is typed goback and carries the back icon.
            elements.Add(new ScreenPageElement()
            {
                Id = Guid.NewGuid().ToString(),
                PageId = pageId,
                ElementType = "rectangle",
                Height = GetZoomSizeByPageWidth(width, 60),
                Width = GetZoomSizeByPageWidth(width, 110),
                LocationX = GetZoomSizeByPageWidth(width, 1680),
                LocationY = GetZoomSizeByPageWidth(width, 52),
                Zindex = 451,
                BackColor = "#ffffff", //123-247
                Opacity = 0, //0-1
                CurvatureSize = 60,
                FieldName = "goback",
                DisplayName = "",
                ElementName = "div",
                FontColor = "#ffffff",
                FontName = "MicrosoftYaHei",
                FontSize = GetZoomSizeByPageWidth(width, 28).ToString(),
                TextAlign = "center", //left center right
                VerticalAlign = "center",
                ImagePath = "../images/goback.png"
            });
            // Four elements, appended after each success page's own layout.
            return elements;
        }

        /// <summary>
        /// Asks the server how many templates for the event changed since lastUpdateTime and
        /// returns only that count. A DateTime is sent as its Ticks value, the number of
        /// 100-nanosecond intervals since the start of DateTime's range, with no time-zone
        /// conversion.
        /// </summary>
        public async Task<int> GetDiffExternalScreenCountAsync(string bventId, DateTime? lastUpdateTime)
        {
            // Stays null when no time is given, and null is passed on as is.
            long? queryLastUpdateTime = null;
            if (lastUpdateTime != null)
            {
                // Example: a time exactly one second after DateTime's minimum gives 10,000,000
                // ticks.
                queryLastUpdateTime = lastUpdateTime.Value.Ticks;
            }
            // Of the response, only TotalCount is returned. The listed items are read only to
            // check whether there are any.
            var result = await HttpApi.Resolve<IExternalScreenProxyApi>().GetDetailDiffPageAsync(bventId, 1, 1, queryLastUpdateTime);
            // A null result, a null List or an empty List all yield 0. A non-zero TotalCount that
            // arrives with an empty List therefore still reports 0.
            if (result == null || result.List == null || result.List.Count == 0)
            {
                return 0;
            }
            // Otherwise the server's total is returned unchanged.
            return result.TotalCount;
        }
    }
}
