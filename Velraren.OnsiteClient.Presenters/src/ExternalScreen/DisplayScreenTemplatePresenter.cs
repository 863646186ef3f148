/*
 * Drives a browser-hosted external check-in screen and sends every result back to the page as
 * script calls on a util object through ExecScript. CheckinAsync unwraps each code from a scanner,
 * an ID card or a face match (dynamic e-ticket, URL parameter, one-certificate code), submits it
 * to the delivery model, and the result picks a success, failure, list or exhibitor view. Face
 * check-in has two modes, chosen by the screen settings. In 1:N identification the best match is
 * checked in. In verification a camera face is compared with the attendee set by
 * SetActiveAttendeeOfFaceIdentify, whose avatar feature is extracted first. Single-badge printing
 * and batch printing for exhibitor members both resolve a template from a check-in point, and
 * events report check-ins, print tasks and close requests to the host. State shared across calls
 * lives on the view (the active attendee, the last attendee eligible for reprint, the screen
 * state) and in the deadline that holds back status messages.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.AppInfrastructure.BventImages;
using Velraren.OnsiteClient.AppInfrastructure.BventImages.Upload;
using static Velraren.OnsiteClient.AppInfrastructure.Builtin;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.ExternalScreen;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate.SelfCheckin;
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.FaceIdentify.ArcFace;
using Velraren.OnsiteClient.FaceIdentify.Engines;
using Velraren.OnsiteClient.FaceIdentify.Extensions;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Presenters.Print;
using Velraren.OnsiteClient.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Velraren.OnsiteClient.AppInfrastructure.Utilities;
using Velraren.OnsiteClient.FaceIdentify.Model;
using Velraren.OnsiteClient.FaceIdentify.Model.Results;
using Velraren.OnsiteClient.Infrastructure.Cache;
using FaceRectangle = Velraren.OnsiteClient.FaceIdentify.Model.FaceRectangle;

namespace Velraren.OnsiteClient.Presenters.ExternalScreen
{
    /// <summary>
    /// 签到流程展示界面
    /// </summary>
    public class DisplayScreenTemplatePresenter : BaseExtScreenJsObject
    {
        /// <summary>
        /// The view is the shared state holder: its DataContext carries the check-in settings, and
        /// its ActiveAttendeeOfFaceIdentify, LatestRePrintAttendee and ScreenState are read and
        /// reset by many methods here.
        /// </summary>
        private readonly ICheckinScreenView _checkinScreenView;
        /// <summary>
        /// Chosen once in the constructor from IsMultipleFaceCheckin; its three events drive the
        /// face handlers below, and Suspend on it pauses recognition after a check-in result.
        /// </summary>
        private readonly FaceIdentify.Engines.IFaceIdentifyEngine _faceIdentifyEngine;
        /// <summary>
        /// Reloaded at the start of every CheckinAsync call; CheckEticket reads its ticket type, so
        /// it must be set before that check runs.
        /// </summary>
        private Velraren.OnsiteClient.Entity.Aggregates.BventAggregate.Bvent currentBvent;
        /// <summary>
        /// Copied from the view at construction and used as the event id for model lookups, print
        /// tasks, the signature folder and face engines.
        /// </summary>
        private string bventId;

        /// <summary>
        /// Local face detector used by GetFaceRectangles to decide whether a frame holds any face
        /// before the frame is passed to the identify engine.
        /// </summary>
        readonly FaceCheckin.FaceDetectEnginer _faceDetectEnginer =
            new FaceCheckin.FaceDetectEnginer(false);

        /// <summary>
        /// Model components resolved from ModelContainer once, when the presenter is created, and
        /// reused for every call.
        /// </summary>
        private readonly IBventFieldModel _bventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
        private readonly IBventModel bventModel = ModelContainer.GetComponent<IBventModel>();
        private readonly IAttendeeModel attendeeModel = ModelContainer.GetComponent<IAttendeeModel>();
        private readonly IExhibitorModel exhibitorModel = ModelContainer.GetComponent<IExhibitorModel>();
        private readonly ICheckinPointModel checkinPointModel = ModelContainer.GetComponent<ICheckinPointModel>();
        private readonly IPrintModel PrintModel = ModelContainer.GetComponent<IPrintModel>();
        private readonly IAttendeeConditionModel AttendeeConditionModel = ModelContainer.GetComponent<IAttendeeConditionModel>();
        /// <summary>
        /// Print task model used both to create batch print tasks and to report their progress to
        /// the page.
        /// </summary>
        protected IPrintTaskModel PrintTaskModel = ModelContainer.GetComponent<IPrintTaskModel>();

        /// <summary>
        /// True only when the settings object exists and enables FaceIdentify; this selects
        /// verification mode, where a camera face is compared with the one attendee set by
        /// SetActiveAttendeeOfFaceIdentify, instead of 1:N identification.
        /// </summary>
        private Boolean IsFaceIdentify
        {
            get
            {
                return (_checkinScreenView.DataContext != null && //
                        _checkinScreenView.DataContext.CheckinSetting != null && //
                        _checkinScreenView.DataContext.CheckinSetting.FaceIdentify);
            }
        }

        /// <summary>
        /// Self-help screens are recognised by the literal ScreenType value; they take both
        /// check-in points from the settings rather than from the view.
        /// </summary>
        private Boolean IsSelfHelpCheckinScreen
        {
            get
            {
                return _checkinScreenView.DataContext != null && //
                       _checkinScreenView.DataContext.ScreenType == "SelfHelpCheckin";
            }
        }

        /// <summary>
        /// True when an attendee check-in point is set but no exhibitor point, so only attendees
        /// can be matched.
        /// </summary>
        private bool OnlySearchAttendee
        {
            get
            {
                return !string.IsNullOrWhiteSpace(CurrentCheckinPointIdForAttendee) &&
                       string.IsNullOrWhiteSpace(CurrentCheckinPointIdForExhibitor);
            }
        }

        /// <summary>
        /// On a self-help screen the point comes from CheckinSetting and is null when that setting
        /// object is missing; on any other screen it is the point selected on the view.
        /// </summary>
        private string CurrentCheckinPointIdForAttendee
        {
            get
            {
                if (IsSelfHelpCheckinScreen)
                {
                    return _checkinScreenView.DataContext.CheckinSetting?.CheckinPointIdOfAttendee;
                }

                return _checkinScreenView.CheckinPointId;
            }
        }

        /// <summary>
        /// Only self-help screens have an exhibitor point; every other screen gets an empty string,
        /// which the IsNullOrWhiteSpace checks treat as not configured.
        /// </summary>
        private string CurrentCheckinPointIdForExhibitor
        {
            get
            {
                if (IsSelfHelpCheckinScreen)
                {
                    return _checkinScreenView.DataContext.CheckinSetting?.CheckinPointIdOfExhibitor;
                }

                return "";
            }
        }

        /// <summary>
        /// Looks up the exhibitor check-in point by blocking on its task and returns its print
        /// template id, or an empty string when no point is configured or the lookup returns null.
        /// </summary>
        private string CurrentTemplateIdForExhibitorMember
        {
            get
            {
                string checkinPointId = CurrentCheckinPointIdForExhibitor;
                if (!string.IsNullOrWhiteSpace(checkinPointId))
                {
                    var checkinPoint = checkinPointModel.GetDetailAsync(checkinPointId).Result;
                    if (checkinPoint != null)
                    {
                        return checkinPoint.PrintTemplateId;
                    }
                }

                return "";
            }
        }

        /// <summary>
        /// Deadline until which ShowCheckinStatusMessage stays silent, so a success or error
        /// message is not overwritten by the next frame's status text; success moves it forward by
        /// the configured wait, errors by 2 seconds.
        /// </summary>
        private DateTime showCheckinSuccessMsgTime = DateTime.Now;
        /// <summary>
        /// Status codes that GetCheckinFailMsg maps to the timeout and no-match texts.
        /// </summary>
        private const string TimeoutStatus = "TimeoutStatus";
        private const string ExceptionStatus = "ExceptionStatus";


        /// <summary>
        /// Raised by SendSuccessMsgToServer with the scan and check-in records of a single matched
        /// attendee.
        /// </summary>
        public event EventHandler<ExScreenCheckinResultMessage> CheckInSuceesedHandler;
        /// <summary>
        /// Raised after a batch print task has been saved, carrying the new task id.
        /// </summary>
        public event EventHandler<ExScreenPrintCertificateMessage> PrintCertificateHandler;
        /// <summary>
        /// Raised by CloseScreen with the view's template id so the host knows which screen to
        /// close.
        /// </summary>
        public event EventHandler<string> CloseScreenHandler;

        public void CloseScreen()
        {
            CloseScreenHandler?.Invoke(this, _checkinScreenView.TemplateId);
        }

        /// <summary>
        /// Writes a message to the page console; the text is placed as given inside a single-quoted
        /// script literal.
        /// </summary>
        public void ConsoleDebug(string msg)
        {
            this.ExecScript($"console.log('{msg}');");
        }

        /// <summary>
        /// The engine events are subscribed here, so the three handlers run for every frame the
        /// engine processes for the life of the presenter; a null view throws ArgumentNullException
        /// before any field is set.
        /// </summary>
        public DisplayScreenTemplatePresenter(ICheckinScreenView screenView, string jsObjectName = "extScreen") : base(
            screenView, jsObjectName)
        {
            _checkinScreenView = screenView ?? throw new ArgumentNullException(nameof(screenView));
            bventId = _checkinScreenView.BventId;
            // Multi-face screens use the many-person engine and all others the single-person
            // engine, both scoped to the screen's event id.
            _faceIdentifyEngine = _checkinScreenView.IsMultipleFaceCheckin
                ? (FaceIdentify.Engines.IFaceIdentifyEngine) new ManyPersonFaceIdentifyEngine(bventId)
                : new SinglePersonFaceIdentifyEngine(bventId);
            _faceIdentifyEngine.FaceIdentifying += _faceIdentifyEngine_FaceIdentifying;
            _faceIdentifyEngine.FaceIdentityCompleted += _faceIdentifyEngine_FaceIdentityCompleted;
            _faceIdentifyEngine.ExtractFeatureCompleted += _faceIdentifyEngine_ExtractFeatureCompleted;
        }

        #region IdentifyCheckin

        /// <summary>
        /// Entry point for verification mode: a card swipe names the attendee whose face is
        /// expected next, and the page re-renders that attendee after its avatar feature has been
        /// prepared.
        /// </summary>
        public void SetActiveAttendeeOfFaceIdentify(SimpleAttendee simpleAttendee)
        {
            if (simpleAttendee == null) return;
            // The cache holds the attendee of the last successful face match for 5 or 10 seconds,
            // depending on which face handler stored it; the same attendee swiped again within
            // that time is logged as a repeat and ignored.
            CacheHelper<SimpleAttendee>.TryGetValue(ConstantCacheKey.KeyOfLatestAttendeeOfIndentifySuccess,
                out SimpleAttendee simpleAttendee1);
            if (simpleAttendee1 != null && simpleAttendee1.AttendeeId == simpleAttendee.AttendeeId)
            {
                ConsoleDebug("重复刷卡");
                return;
            }

            // Attendees whose Status is not the registered code are dropped without a message, and
            // the previous active attendee stays in place.
            if (simpleAttendee.Status != RegStatus.Registered.Code) return;
            // Set before extraction because DoExtractFeatureBackgroundWork stores the feature on
            // this active attendee and does not store it if the attendee has been cleared
            // meanwhile.
            _checkinScreenView.ActiveAttendeeOfFaceIdentify = simpleAttendee;
            DoExtractFeatureBackgroundWork(simpleAttendee);
            this.ExecScript("util.renderAttendeeOfFaceIdentify()");
        }

        /// <summary>
        /// Runs on the caller's thread: strips brackets from the avatar name, loads the local image
        /// and extracts the face feature that ExtractFeatureCompleted later compares with camera
        /// faces. Any exception is logged and swallowed, leaving the active attendee without a
        /// feature.
        /// </summary>
        public void DoExtractFeatureBackgroundWork(SimpleAttendee attendee)
        {
            try
            {
                var eventImageVisitor = BventImageVisitorFactory.GetEventImageVisitor(attendee.BventId);
                // Bracket characters are removed, so an avatar stored as "[a.jpg]" becomes
                // "a.jpg"; a null or blank avatar becomes an empty string.
                attendee.Avatar = !string.IsNullOrWhiteSpace(attendee.Avatar)
                    ? attendee.Avatar.Replace("[", "").Replace("]", "")
                    : "";

                Image img = null;
                // The image is loaded only when the 320 size exists locally, and the avatar is
                // then rewritten to a relative path the page can display.
                if (!string.IsNullOrWhiteSpace(attendee.Avatar) &&
                    eventImageVisitor.Exist(EventImageType.Attendee, attendee.Avatar, 320))
                {
                    var path = eventImageVisitor.GetFullPath(EventImageType.Attendee, attendee.Avatar);
                    attendee.Avatar = ConvertToRelativePath(path);
                    img = eventImageVisitor.GetImage(EventImageType.Attendee, path);
                }

                // A missing image shows an error, which also clears the active attendee, but the
                // method still goes on to the extraction step.
                if (img == null)
                {
                    ShowFaceIndentityErrorMessage("未查询到头像信息，请联系工作人员");
                }

                var feature = new ArcFaceSDK.Entity.FaceFeature();
                // Engines are borrowed from Arcsoft_Face_Action and handed back with PutEngine
                // after use; when none is available the empty feature is kept and the error branch
                // below runs.
                var engin = Arcsoft_Face_Action.GetEngine();
                if (engin != null)
                {
                    feature = engin.ExtractFeature(img);
                    Arcsoft_Face_Action.PutEngine(engin);
                }

                // A zero-size feature, or an active attendee cleared in the meantime, is reported
                // as a photo unsuitable for recognition.
                if (feature.featureSize > 0 && _checkinScreenView.ActiveAttendeeOfFaceIdentify != null)
                {
                    _checkinScreenView.ActiveAttendeeOfFaceIdentify.FaceFeature = feature;
                }
                else
                {
                    ShowFaceIndentityErrorMessage("头像不符合识别要求，请联系工作人员");
                }
            }
            catch (Exception exception)
            {
                // Errors from image loading or extraction end here and are only logged; the page
                // keeps whatever message was shown last.
                Velraren.OnsiteClient.Infrastructure.Logger.Error(exception);
            }
        }

        #endregion

        /// <summary>
        /// Builds a trimmed Attendee from the active verification attendee for the page. With none
        /// active it carries only the screen's event id, which FormatAttendeeData still uses to
        /// fill the configured fallback images.
        /// </summary>
        public string GetAttendeeOfFaceIdentify()
        {
            Attendee attendeeOfIdentify = new Attendee() {MainBventId = bventId};
            if (_checkinScreenView.ActiveAttendeeOfFaceIdentify != null)
            {
                attendeeOfIdentify.BventId = _checkinScreenView.ActiveAttendeeOfFaceIdentify.BventId;
                attendeeOfIdentify.MainBventId = _checkinScreenView.ActiveAttendeeOfFaceIdentify.BventId;
                attendeeOfIdentify.FullName = _checkinScreenView.ActiveAttendeeOfFaceIdentify.FullName;
                attendeeOfIdentify.Company = _checkinScreenView.ActiveAttendeeOfFaceIdentify.Company;
                attendeeOfIdentify.Position = _checkinScreenView.ActiveAttendeeOfFaceIdentify.Position;
                attendeeOfIdentify.Mobile = _checkinScreenView.ActiveAttendeeOfFaceIdentify.Mobile;
                attendeeOfIdentify.Avatar = _checkinScreenView.ActiveAttendeeOfFaceIdentify.Avatar;
            }

            // FormatAttendeeData contains no await, so its whole body has run before Json
            // serialises the attendee here.
            FormatAttendeeData(attendeeOfIdentify);
            return Json(attendeeOfIdentify);
        }

        /// <summary>
        /// 格式化参会人数据
        /// </summary>
        /// <param name="attendee"></param>
        protected virtual async void FormatAttendeeData(Attendee attendee)
        {
            // Rewrites image fields into paths or addresses the page can show, then formats the
            // other displayed fields. Nothing happens when the attendee or its MainBventId is
            // missing, because the image visitor is chosen by that event id.
            if (attendee != null && !string.IsNullOrWhiteSpace(attendee.MainBventId))
            {
                var imageVisitor = BventImageVisitorFactory.GetEventImageVisitor(attendee.MainBventId);
                attendee.Avatar = !string.IsNullOrWhiteSpace(attendee.Avatar)
                    ? attendee.Avatar.Replace("[", "").Replace("]", "")
                    : "";
                if (!string.IsNullOrWhiteSpace(attendee.Avatar))
                {
                    // Avatar resolution order: an existing local file becomes a relative path,
                    // otherwise the name is turned into a remote address for the 320 size.
                    if (imageVisitor.ExistLocalFile(EventImageType.Attendee, attendee.Avatar))
                    {
                        string fullpath = imageVisitor.GetFullPath(EventImageType.Attendee, attendee.Avatar);
                        attendee.Avatar = ConvertToRelativePath(fullpath);
                    }
                    else
                    {
                        attendee.Avatar = attendee.Avatar.GetRemoteFromPart(320);
                    }
                }
                else //从扩展屏信息中动态配置的图片
                {
                    // With no avatar, the Avatar element of the CheckinSucceed page supplies a
                    // configured image. A built-in image name is used as is, a local field-binding
                    // file becomes a relative path, and anything else becomes a remote 320
                    // address. When that page or element is absent the avatar stays empty.
                    ScreenPageElement firstOrDefault = _checkinScreenView.DataContext?.Pages?
                        .FirstOrDefault(t => t.PageType == "CheckinSucceed")?.Elements?.FirstOrDefault(t =>
                            t.FieldName == "Avatar");
                    if (firstOrDefault != null)
                    {
                        if (firstOrDefault.ImagePath.IsBuiltinImage())
                        {
                            attendee.Avatar = firstOrDefault.ImagePath;
                        }
                        else if (imageVisitor.Exist(EventImageType.ExtendScreenFieldBinding,
                            firstOrDefault.ImagePath))
                        {
                            var path = imageVisitor.GetFullPath(EventImageType.ExtendScreenFieldBinding,
                                firstOrDefault.ImagePath);
                            attendee.Avatar = ConvertToRelativePath(path);
                        }
                        else
                        {
                            attendee.Avatar = firstOrDefault.ImagePath.GetRemoteFromPart(320);
                        }
                    }
                }

                // Business cards follow the same three-way resolution, except that the existence
                // test is Exist rather than ExistLocalFile.
                if (!string.IsNullOrWhiteSpace(attendee.BusinessCard))
                {
                    if (imageVisitor.Exist(EventImageType.Attendee, attendee.BusinessCard))
                    {
                        var path = imageVisitor.GetFullPath(EventImageType.Attendee, attendee.BusinessCard);
                        attendee.BusinessCard = ConvertToRelativePath(path);
                    }
                    else
                    {
                        attendee.BusinessCard = attendee.BusinessCard.GetRemoteFromPart(320);
                    }
                }
                else
                {
                    // Fallback business-card image from the CheckinSucceed page, resolved in the
                    // same way as the avatar fallback.
                    ScreenPageElement firstOrDefault = _checkinScreenView.DataContext?.Pages?
                        .FirstOrDefault(t => t.PageType == "CheckinSucceed")?.Elements?.FirstOrDefault(t =>
                            t.FieldName == "BusinessCard");
                    if (firstOrDefault != null)
                    {
                        if (firstOrDefault.ImagePath.IsBuiltinImage())
                        {
                            attendee.BusinessCard = firstOrDefault.ImagePath;
                        }
                        else if (imageVisitor.Exist(EventImageType.ExtendScreenFieldBinding,
                            firstOrDefault.ImagePath))
                        {
                            var path = imageVisitor.GetFullPath(EventImageType.ExtendScreenFieldBinding,
                                firstOrDefault.ImagePath);
                            attendee.BusinessCard = ConvertToRelativePath(path);
                        }
                        else
                        {
                            attendee.BusinessCard = firstOrDefault.ImagePath.GetRemoteFromPart(320);
                        }
                    }
                }

                // The event's other upload fields are handled by reflection on the Attendee
                // property that has the same field name. Avatar, BusinessCard and Signature are
                // excluded; the first two are resolved above.
                var uploadFields = CurrentBvent.BventFields
                    .Where(p => p.FieldType == "UploadButton" && p.FieldName != "Avatar" &&
                                p.FieldName != "BusinessCard" && p.FieldName != "Signature");
                if (uploadFields.Count() > 0)
                {
                    foreach (var item in uploadFields)
                    {
                        try
                        {
                            var fieldName = item.FieldName;
                            var type = attendee.GetType();
                            // A field with no matching property, or a null value, is skipped; any
                            // exception for one field is swallowed so the remaining fields are
                            // still processed.
                            var propertyInfo = type.GetProperty(fieldName);
                            if (propertyInfo == null) continue;
                            var value = propertyInfo.GetValue(attendee);
                            if (value == null) continue;
                            var str = value.ToString();
                            if (!string.IsNullOrWhiteSpace(str))
                            {
                                if (imageVisitor.Exist(EventImageType.Attendee, str))
                                {
                                    var path = imageVisitor.GetFullPath(EventImageType.Attendee, str);
                                    str = ConvertToRelativePath(path);
                                }
                                else
                                {
                                    str = str.GetRemoteFromPart(320);
                                }

                                // The resolved string is written back to the same property; if
                                // that property does not accept a string, the empty catch leaves
                                // it unchanged.
                                propertyInfo.SetValue(attendee, str);
                            }
                            else //从扩展屏信息中动态配置的图片
                            {
                                // An empty upload value falls back to the CheckinSucceed element
                                // with the same field name, resolved through the same built-in,
                                // local and remote order.
                                ScreenPageElement firstOrDefault = _checkinScreenView.DataContext?.Pages?
                                    .FirstOrDefault(t => t.PageType == "CheckinSucceed")?.Elements?.FirstOrDefault(t =>
                                        t.FieldName == fieldName);
                                if (firstOrDefault != null)
                                {
                                    if (firstOrDefault.ImagePath.IsBuiltinImage())
                                    {
                                        propertyInfo.SetValue(attendee, firstOrDefault.ImagePath);
                                    }
                                    else if (imageVisitor.Exist(EventImageType.ExtendScreenFieldBinding,
                                        firstOrDefault.ImagePath))
                                    {
                                        var path = imageVisitor.GetFullPath(EventImageType.ExtendScreenFieldBinding,
                                            firstOrDefault.ImagePath);
                                        propertyInfo.SetValue(attendee, ConvertToRelativePath(path));
                                    }
                                    else
                                    {
                                        propertyInfo.SetValue(attendee,
                                            firstOrDefault.ImagePath.GetRemoteFromPart(320));
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }

                // Display formatting for the event's shown fields, again excluding the two image
                // fields; GetFormatedFieldValue turns the raw value into its display form and the
                // result replaces the original.
                foreach (var item in GetShowFields(CurrentBvent.BventFields).Where(p =>
                    p.FieldName != "Avatar" && p.FieldName != "BusinessCard"))
                {
                    // Fields without a matching property keep val null and are skipped, so
                    // propertyInfo is only used when it was found.
                    object val = null;
                    var propertyInfo = attendee.GetType().GetProperty(item.FieldName);
                    if (propertyInfo != null)
                    {
                        val = propertyInfo.GetValue(attendee, null);
                    }

                    if (val != null)
                    {
                        val = attendee.GetFormatedFieldValue(item, val);
                        try
                        {
                            // If the formatted value does not fit the property type, the
                            // assignment throws and the property keeps its raw value.
                            propertyInfo.SetValue(attendee, val);
                        }
                        catch (Exception e)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示签到状态提示信息
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowCheckinStatusMessage(string message)
        {
            // Suppressed until showCheckinSuccessMsgTime; for example, after a success at time T
            // with a 3-second wait, calls before T plus 3 seconds return without touching the
            // page.
            if (DateTime.Now <= showCheckinSuccessMsgTime)
                return;

            // Re-renders the current verification attendee before showing the status text, so the
            // page shows the attendee together with the message.
            this.ExecScript("util.renderAttendeeOfFaceIdentify()");
            this.ExecScript("util.checking('" + FormatJavascriptStringParamater(message) + "');");
        }

        /// <summary>
        /// 显示签到成功提示信息
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowFaceIndentitySuccessMessage(string message)
        {
            // Shows the success text, then holds back status messages for
            // FaceCheckinSucceedWaitSeconds when the settings exist, or for 3 seconds otherwise.
            this.ExecScript("util.faceIndentitySuccess('" + FormatJavascriptStringParamater(message) + "');");

            double delayTime = 3;
            if (_checkinScreenView.DataContext?.CheckinSetting?.FaceCheckinSucceedWaitSeconds != null)
                delayTime = _checkinScreenView.DataContext.CheckinSetting.FaceCheckinSucceedWaitSeconds;
            showCheckinSuccessMsgTime = DateTime.Now.AddSeconds(delayTime);
        }

        /// <summary>
        /// 显示签到人脸识别失败提示信息
        /// </summary>
        /// <param name="message"></param>
        protected virtual void ShowFaceIndentityErrorMessage(string message)
        {
            // Clearing the active attendee ends verification for that card, so the next face frame
            // asks for a card again; status messages are then held back for 2 seconds.
            _checkinScreenView.ActiveAttendeeOfFaceIdentify = null;
            this.ExecScript("util.faceIndentityError('" + FormatJavascriptStringParamater(message) + "');");
            showCheckinSuccessMsgTime = DateTime.Now.AddSeconds(2);
        }

        protected virtual void ShowFaceIndentityCompareSimilarity(double similarity)
        {
            // The similarity is a 0 to 1 value shown as a percentage with two decimals, so 0.8734
            // becomes 87.34; the threshold from GetConfidence is passed in its 0 to 1 form.
            this.ExecScript(
                $"util.showFaceIndentityCompareSimilarity({(similarity * 100).ToString("F2")},{GetConfidence()});");
        }

        /// <summary>
        /// Receives a camera frame as a data URL. It returns the detected face rectangles as JSON
        /// and, when a face is present, queues the frame for identification. Every guard returns an
        /// empty rectangle list so the page draws nothing.
        /// </summary>
        public string GetFaceRectangles(string imgData)
        {
            // Without a check-in point nothing could be recorded, so detection is skipped and the
            // page asks for a point.
            if (string.IsNullOrWhiteSpace(_checkinScreenView.CheckinPointId))
            {
                ShowCheckinStatusMessage("请先选择一个签到点...");
                return Json(new FaceCheckin.FaceDetectResult() {FaceRectangles = new List<FaceRectangle>()});
            }

            // In verification mode the guards run in order: a card must have been swiped, the
            // attendee must have an avatar, and that avatar must be synced; the last two show an
            // error that also clears the active attendee.
            if (IsFaceIdentify && _checkinScreenView.ActiveAttendeeOfFaceIdentify == null)
            {
                ShowCheckinStatusMessage("请佩戴证件通行！");
                return Json(new FaceCheckin.FaceDetectResult() {FaceRectangles = new List<FaceRectangle>()});
            }

            if (IsFaceIdentify && string.IsNullOrWhiteSpace(_checkinScreenView.ActiveAttendeeOfFaceIdentify.Avatar))
            {
                ShowFaceIndentityErrorMessage("未上传本人照片，请联系工作人员");
                return Json(new FaceCheckin.FaceDetectResult() {FaceRectangles = new List<FaceRectangle>()});
            }

            if (IsFaceIdentify &&
                _checkinScreenView.ActiveAttendeeOfFaceIdentify.AvatarFaceSyncStatus !=
                FaceSyncStatus.SynchronizatedSuccess.Code)
            {
                ShowFaceIndentityErrorMessage("照片未同步成功，请联系工作人员");
                return Json(new FaceCheckin.FaceDetectResult() {FaceRectangles = new List<FaceRectangle>()});
            }

            // "data:," is the data URL of an empty image, so it is treated like a missing frame.
            if (!string.IsNullOrWhiteSpace(imgData) && imgData != "data:,")
            {
                // Only frames with at least one locally detected face go to the engine, together
                // with the mode flag; otherwise the configured wait message is shown, subject to
                // the hold-back deadline.
                FaceCheckin.FaceDetectResult result = _faceDetectEnginer.LocalDectect(imgData);
                if (!result.FaceRectangles.IsEmpty())
                {
                    _faceIdentifyEngine.AddNew(imgData, IsFaceIdentify);
                }
                else
                {
                    //“等待人脸识别...请正视取景框”
                    string message = _checkinScreenView.DataContext?.CheckinSetting?.WaitFaceIdentifyMessage;
                    ShowCheckinStatusMessage(message);
                }

                return Json(result);
            }

            return Json(new FaceCheckin.FaceDetectResult() {FaceRectangles = new List<FaceRectangle>()});
        }

        /// <summary>
        /// Raised by the engine while it identifies; shows the configured in-progress text, which
        /// the hold-back deadline can suppress.
        /// </summary>
        private void _faceIdentifyEngine_FaceIdentifying(object sender, EventArgs e)
        {
            string message = _checkinScreenView.DataContext?.CheckinSetting?.FaceIdentifyingMessage;
            ShowCheckinStatusMessage(message);
        }

        /// <summary>
        /// Handles a finished identification. Non-success results are ignored. In multi-face mode
        /// the matches are computed against the threshold and the method stops. Otherwise the best
        /// candidate of the top result decides: below the threshold is a failure; in verification
        /// mode a candidate must carry the active attendee's check-in code; in identification mode
        /// the best candidate's PersonId is checked in directly.
        /// </summary>
        private void _faceIdentifyEngine_FaceIdentityCompleted(object sender, FaceIdentifyCompletedEventArgs e)
        {
            if (e.IdentifyResult.ResultType != FaceIdentify.Engines.FaceIdentifyResultType.Success)
                return;
            var confidence = GetConfidence();
            if (_checkinScreenView.IsMultipleFaceCheckin)
            {
                e.IdentifyResult.Results.GetMatchIdenifyResults(confidence);
                return;
            }

            PersonFaceIdentifyResult identifyResult = e.IdentifyResult.Results.GetTop1MatchIdentifyResult();
            // Candidates are ordered by confidence, so First picks the highest; a candidate
            // exactly at the threshold passes here, since only values below it fail.
            var candidate = identifyResult.Candidates.OrderByDescending(t => t.Confidence).First();
            ShowFaceIndentityCompareSimilarity(candidate.Confidence);
            if (candidate.Confidence < confidence)
            {
                ShowFaceIndentityError(e);
                return;
            }

            if (IsFaceIdentify)
            {
                // The card may already have been cleared by an error or an earlier success; with
                // no active attendee there is nothing to verify, so the result is dropped.
                if (_checkinScreenView.ActiveAttendeeOfFaceIdentify == null)
                {
                    return;
                }

                // Verification succeeds when any candidate's PersonId equals the active attendee's
                // CheckinCode.
                var personInfo = identifyResult.Candidates.FirstOrDefault(x =>
                    x.PersonId == _checkinScreenView.ActiveAttendeeOfFaceIdentify.CheckinCode);
                if (personInfo != null)
                {
                    ConsoleDebug($"人脸比对成功，后台执行签到");
                    // The check-in runs on a BackgroundWorker, so the welcome message appears
                    // without waiting for the server.
                    DoFaceCheckinBackgroundWork(candidate.PersonId);
                    ConsoleDebug($"人脸比对成功，跳转至签到成功页");
                    //签到成功 播报参会人选中[0]人脸比对成功
                    var name = _checkinScreenView.ActiveAttendeeOfFaceIdentify.FullName;
                    var str = string.IsNullOrWhiteSpace(name) ? "请通行!" : name;
                    ShowFaceIndentitySuccessMessage("欢迎光临，" + str);
                    // The attendee is cached for 5 seconds so that SetActiveAttendeeOfFaceIdentify
                    // ignores the same card meanwhile; the active attendee is then cleared for the
                    // next person.
                    CacheHelper<SimpleAttendee>.TryAddOrUpdate(ConstantCacheKey.KeyOfLatestAttendeeOfIndentifySuccess,
                        _checkinScreenView.ActiveAttendeeOfFaceIdentify, DateTime.Now.AddSeconds(5),
                        out var simpleAttendee1);
                    _checkinScreenView.ActiveAttendeeOfFaceIdentify = null;
                }
                else
                {
                    // A face that matches someone other than the card holder is rejected with an
                    // error that also clears the card.
                    ConsoleDebug($"人脸比对失败");
                    //人脸比对失败  提示未匹配成功，请重新识别
                    ShowFaceIndentityErrorMessage("非本人证件！");
                }
            }
            else
            {
                // Identification mode logs the full result and then blocks on the check-in, which
                // navigates to the result page.
                ConsoleDebug("识别成功：" + JsonConvert.SerializeObject(e.IdentifyResult) + "，最佳匹配PersonId为[" +
                             candidate.PersonId + "]，正在执行签到...");
                DoFaceCheckin(candidate.PersonId);
            }
        }

        /// <summary>
        /// Logs the failure type, the frame's base64 data and the serialised result, then shows an
        /// inline error in verification mode or the not-found page in identification mode.
        /// </summary>
        private void ShowFaceIndentityError(FaceIdentifyCompletedEventArgs e)
        {
            ConsoleDebug("识别失败...");
            ConsoleDebug($"失败原因：{e.IdentifyResult.ResultType}");
            Logger.Info(
                $"人脸识别异常类型{e.IdentifyResult.ResultType}；图片：{e.Base64ImageData}");
            Logger.Info($"{JsonConvert.SerializeObject(e.IdentifyResult) ?? ""}");
            //人脸比对失败  提示未匹配成功，请重新识别
            if (IsFaceIdentify)
            {
                ShowFaceIndentityErrorMessage("识别失败，请重试！");
            }
            else
            {
                GotoCheckinFailView("NotFound");
            }
        }

        /// <summary>
        /// 提取人脸特征结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _faceIdentifyEngine_ExtractFeatureCompleted(object sender, ExtractFeatureCompletedEventArgs e)
        {
            // Second verification path: when the engine reports a camera feature, it is compared
            // directly with the avatar feature on the active attendee. A match needs a similarity
            // strictly above the threshold, so with a threshold of 0.8 a similarity of 0.8 fails
            // here. A zero-size camera feature logs the frame and shows a retry error.
            ConsoleDebug("提取特征结束...");
            ConsoleDebug($"提取人脸：{e.FaceFeature.featureSize}");
            if (e.FaceFeature.featureSize > 0)
            {
                if (IsFaceIdentify)
                {
                    // Nothing is compared until a card has been swiped and its avatar feature
                    // extracted with a non-zero size.
                    if (_checkinScreenView.ActiveAttendeeOfFaceIdentify == null || _checkinScreenView.ActiveAttendeeOfFaceIdentify.FaceFeature == null ||
                        _checkinScreenView.ActiveAttendeeOfFaceIdentify.FaceFeature.featureSize <= 0)
                    {
                        return;
                    }

                    //开始比对
                    var confidence = GetConfidence();
                    // The engine is borrowed only for the comparison and handed back before any
                    // page update; with no engine available the frame is ignored silently.
                    var engin = Arcsoft_Face_Action.GetEngine();
                    if (engin != null)
                    {
                        float sim = engin.FeatureCompare(
                            _checkinScreenView.ActiveAttendeeOfFaceIdentify.FaceFeature, e.FaceFeature);
                        Arcsoft_Face_Action.PutEngine(engin);

                        ShowFaceIndentityCompareSimilarity(sim);

                        if (sim > confidence)
                        {
                            ConsoleDebug("人脸比对成功，后台执行签到");
                            // Checks in with the active attendee's CheckinCode on a
                            // BackgroundWorker, so the page is not blocked.
                            DoFaceCheckinBackgroundWork(_checkinScreenView.ActiveAttendeeOfFaceIdentify.CheckinCode);
                            //签到成功 播报参会人选中[0]人脸比对成功
                            var name = _checkinScreenView.ActiveAttendeeOfFaceIdentify.FullName;
                            var str = string.IsNullOrWhiteSpace(name) ? "请通行!" : name;
                            // After the welcome text, the attendee is cached for 10 seconds to
                            // block a repeat swipe of the same card, and then cleared as the
                            // active attendee.
                            ShowFaceIndentitySuccessMessage("欢迎光临，" + str);
                            // 存入缓存
                            CacheHelper<SimpleAttendee>.TryAddOrUpdate(ConstantCacheKey.KeyOfLatestAttendeeOfIndentifySuccess,
                                _checkinScreenView.ActiveAttendeeOfFaceIdentify, DateTime.Now.AddSeconds(10),
                                out var simpleAttendee1);

                            _checkinScreenView.ActiveAttendeeOfFaceIdentify = null;
                        }
                        else
                        {
                            ConsoleDebug("人脸比对失败");
                            //人脸比对失败  提示未匹配成功，请重新识别
                            ShowFaceIndentityErrorMessage("非本人证件！");
                        }
                    }
                }
            }
            else
            {
                // Extraction produced no feature, usually because no face was found in the frame;
                // the frame is logged and the card is cleared by the error message.
                ConsoleDebug("提取人脸特征失败...");
                Logger.Info($"图片：{e.Base64ImageData}");
                ShowFaceIndentityErrorMessage("识别失败，请重试！");
            }
        }

        /// <summary>
        /// Threshold on a 0 to 1 scale: a configured FaceIdentifyConfidence of 80 gives 0.8, while
        /// a missing setting or a value of 0 or less falls back to the application-wide Confidence.
        /// </summary>
        private float GetConfidence()
        {
            var confidence = _checkinScreenView.DataContext?.CheckinSetting;
            if (confidence == null || confidence.FaceIdentifyConfidence <= 0)
            {
                return Velraren.OnsiteClient.AppInfrastructure.Builtin.Application.Confidence;
            }
            else
            {
                return confidence.FaceIdentifyConfidence / 100f;
            }
        }

        #region Checkin

        /// <summary>
        /// Synchronous check-in for identification mode. On Success or Repeat the engine is paused
        /// and, if an attendee came back, the host is told and the success page shown. Other
        /// statuses, including the unwrap codes that CheckinAsync puts into CheckinMatchStatus such
        /// as EticketTimeOut, go to the failure page through GetCheckinFailMsg. Any exception shows
        /// the not-found failure.
        /// </summary>
        public void DoFaceCheckin(string personId)
        {
            try
            {
                var result = CheckinAsync(personId, "人脸识别").Result;
                this.ExecScript("console.log('签到结果：" + result.CheckinMatchStatus + "');");
                if (result.CheckinMatchStatus == "Success" ||
                    result.CheckinMatchStatus == "Repeat")
                {
                    // Reads FaceCheckinSucceedWaitSeconds without null checks, so this path needs
                    // DataContext and CheckinSetting to be present.
                    _faceIdentifyEngine.Suspend(_checkinScreenView.DataContext.CheckinSetting.FaceCheckinSucceedWaitSeconds);
                    if (result.SearchResult != null && result.SearchResult.Any())
                    {
                        var attendee = result.SearchResult[0];

                        // SendSuccessMsgToServer raises its event only when exactly one attendee
                        // was returned.
                        SendSuccessMsgToServer(result);
                        GotoCheckinSuccessView(attendee.AttendeeId, attendee.BventId,
                            result.CheckinMatchStatus, attendee.CheckinCode);
                    }
                }
                else
                {
                    // Failed check-ins are also reported to the host before the failure page,
                    // under the same single-attendee rule.
                    SendSuccessMsgToServer(result);
                    GotoCheckinFailView(result.CheckinMatchStatus);
                }
            }
            catch (Exception ex)
            {
                this.ExecScript("console.log('" + Json(ex) + "');");
                GotoCheckinFailView("NotFound");
            }
        }

        /// <summary>
        /// Starts CheckinAsync on a BackgroundWorker and returns at once. The result is discarded
        /// and no page changes, so callers show their own message. Exceptions while creating or
        /// starting the worker are logged.
        /// </summary>
        public void DoFaceCheckinBackgroundWork(string personId)
        {
            try
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                // DoWork是必须的,实际开发中需要关注cancel,这里为了是异步非阻塞,所以这么做了
                backgroundWorker.DoWork += (s, arg) =>
                {
                    CheckinAsync(personId, "人脸识别").Wait();
                };
                backgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Reports a check-in to the host through CheckInSuceesedHandler, and only for a single
        /// matched attendee; the console lines mark the start and end of the call.
        /// </summary>
        private void SendSuccessMsgToServer(SearchCheckinResult checkinResult)
        {
            if (checkinResult != null && checkinResult.SearchResult != null &&
                checkinResult.SearchResult.Count == 1)
            {
                var attendee = checkinResult.SearchResult[0];
                this.ExecScript("console.log('推送主进程消息start')");
                this.CheckInSuceesedHandler?.Invoke(this, new ExScreenCheckinResultMessage
                {
                    CheckInStatus = checkinResult.CheckinMatchStatus,
                    CheckPintId = _checkinScreenView.CheckinPointId,
                    Attendee = attendee,
                    CheckinRecord = checkinResult.CheckinResult,
                    ScanRecord = checkinResult.ScanRecord
                });
                this.ExecScript("console.log('推送主进程消息end')");
            }
        }

        /// <summary>
        /// Main entry for scanned codes and ID cards. A check-in point is required first: on
        /// self-help screens at least one of the attendee and exhibitor points, elsewhere the
        /// attendee point. A code equal to the RePrintKey app setting reprints the last attendee
        /// refused by the print limit instead of checking in. Otherwise it checks in and renders
        /// the result for the screen type; any exception shows the not-found failure.
        /// </summary>
        public void DoSelfCheckin(string code, string type)
        {
            try
            {
                if (IsSelfHelpCheckinScreen)
                {
                    if (CurrentCheckinPointIdForAttendee.IsNullOrWhiteSpace()
                        && CurrentCheckinPointIdForExhibitor.IsNullOrWhiteSpace())
                    {
                        this.ExecScript("util.checkinFailed('请先为扩展屏关联签到点！');");
                        return;
                    }
                }
                else
                {
                    if (CurrentCheckinPointIdForAttendee.IsNullOrWhiteSpace())
                    {
                        this.ExecScript("util.checkinFailed('请先选择一个签到点');");
                        return;
                    }
                }

                // 重新打印接口
                var rePrintKey = ConfigurationManager.AppSettings.Get("RePrintKey");
                // The reprint key only works while LatestRePrintAttendee is set, and both print
                // success handlers clear it.
                if (code == rePrintKey && _checkinScreenView.LatestRePrintAttendee != null)
                {
                    var _ = this.PrintAttendeeBadge(_checkinScreenView.LatestRePrintAttendee).Result;
                    return;
                }

                // Blocks on the check-in; self-help screens and other screens use different
                // renderers, which differ in host notification.
                var result = CheckinAsync(code, type).Result;
                if (IsSelfHelpCheckinScreen)
                    RenderSelfCheckinResultView(result);
                else
                    RenderCheckinResultView(result);
            }
            catch (Exception e)
            {
                this.ExecScript("console.log('" + Json(e) + "');");
                GotoCheckinFailView("NotFound");
            }
        }


        /// <summary>
        /// Picks the view from the result counts. One attendee and no exhibitor gives the success
        /// page on Success or Repeat, otherwise the failure page for the status. A total of zero
        /// gives not found, and a total above one gives a mixed selection list. One exhibitor and
        /// no attendee gives the exhibitor view. For example, 2 attendees and 1 exhibitor make a
        /// total of 3 and show the list.
        /// </summary>
        private void RenderSelfCheckinResultView(SearchCheckinResult searchCheckinResult)
        {
            int attendeesCount = 0;
            int exhibitorsCount = 0;
            if (searchCheckinResult.SearchResult != null)
            {
                attendeesCount = searchCheckinResult.SearchResult.Count;
            }

            if (searchCheckinResult.SearchResultOfOrganization != null)
            {
                exhibitorsCount = searchCheckinResult.SearchResultOfOrganization.Count;
            }

            int total = attendeesCount + exhibitorsCount;
            if (attendeesCount == 1 && exhibitorsCount <= 0)
            {
                ///确定一个签到人
                if ((searchCheckinResult.SearchResult != null && searchCheckinResult.SearchResult.Count() == 1))
                {
                    if (searchCheckinResult.CheckinMatchStatus == "Success" ||
                        searchCheckinResult.CheckinMatchStatus == "Repeat")
                    {
                        var attendee = searchCheckinResult.SearchResult[0];
                        // Uses the screen's bventId rather than the attendee's event id, and does
                        // not notify the host, unlike RenderCheckinResultView.
                        GotoCheckinSuccessView(attendee.AttendeeId, bventId, searchCheckinResult.CheckinMatchStatus,
                            attendee.CheckinCode);
                        return;
                    }
                }

                GotoCheckinFailView(searchCheckinResult.CheckinMatchStatus);
                return;
            }

            if (total <= 0)
            {
                GotoCheckinFailView("NotFound");
                return;
            }

            if ((total > 1))
            {
                ShowFoundMultipleListResultView(searchCheckinResult.SearchResult, searchCheckinResult.SearchResultOfOrganization);
                return;
            }

            if (exhibitorsCount == 1)
            {
                ShowSearchExhibitorResultView(searchCheckinResult.SearchResultOfOrganization[0]);
            }
        }

        /// <summary>
        /// Same decision table as RenderSelfCheckinResultView, but a single-attendee result is also
        /// reported to the host whether it succeeded or not, and the success page takes the
        /// attendee id and check-in code from CheckinResult.
        /// </summary>
        private void RenderCheckinResultView(SearchCheckinResult searchCheckinResult)
        {
            int attendeesCount = 0;
            int exhibitorsCount = 0;
            if (searchCheckinResult.SearchResult != null)
            {
                attendeesCount = searchCheckinResult.SearchResult.Count;
            }

            if (searchCheckinResult.SearchResultOfOrganization != null)
            {
                exhibitorsCount = searchCheckinResult.SearchResultOfOrganization.Count;
            }

            int total = attendeesCount + exhibitorsCount;
            if (attendeesCount == 1 && exhibitorsCount <= 0)
            {
                ///确定一个签到人
                if ((searchCheckinResult.SearchResult != null && searchCheckinResult.SearchResult.Count() == 1))
                {
                    if (searchCheckinResult.CheckinMatchStatus == "Success" ||
                        searchCheckinResult.CheckinMatchStatus == "Repeat")
                    {
                        var attendee = searchCheckinResult.SearchResult[0];
                        // CheckinResult must be non-null on Success or Repeat here, because its
                        // fields are read directly.
                        GotoCheckinSuccessView(searchCheckinResult.CheckinResult.AttendeeId, attendee.BventId,
                            searchCheckinResult.CheckinMatchStatus, searchCheckinResult.CheckinResult.CheckinCode);
                        SendSuccessMsgToServer(searchCheckinResult);
                        return;
                    }
                }

                SendSuccessMsgToServer(searchCheckinResult);
                GotoCheckinFailView(searchCheckinResult.CheckinMatchStatus);
                return;
            }

            // A result with neither attendees nor exhibitors is shown as not found, whatever its
            // status.
            if (total <= 0)
            {
                GotoCheckinFailView("NotFound");
                return;
            }

            if ((total > 1))
            {
                ShowFoundMultipleListResultView(searchCheckinResult.SearchResult, searchCheckinResult.SearchResultOfOrganization);
                return;
            }

            if (exhibitorsCount == 1)
            {
                ShowSearchExhibitorResultView(searchCheckinResult.SearchResultOfOrganization[0]);
            }
        }

        /// <summary>
        /// Sends the exhibitor list as JSON inside a single-quoted script literal.
        /// </summary>
        private void ShowSearchExhibitorListResultView(List<Exhibitor> searchResultOfOrganization)
        {
            this.ExecScript($"util.showSearchExhibitorListResult('{JsonConvert.SerializeObject(searchResultOfOrganization)}');");
        }

        /// <summary>
        /// Flattens exhibitors and attendees into one list for the page. Exhibitors come first in
        /// their given order, then attendees sorted by AttendeeRole descending. Each row records
        /// whether it is registered and signed in, its type (the exhibitor label, or the first
        /// attendee type name or empty when there is none) and its check-in code.
        /// </summary>
        private void ShowFoundMultipleListResultView(List<Attendee> attendees, List<Exhibitor> exhibitors)
        {
            List<FoundMultipleListView> foundMultipleListViews = new List<FoundMultipleListView>();
            if (exhibitors != null)
            {
                foundMultipleListViews.AddRange(exhibitors.Select(item => new FoundMultipleListView
                {
                    Id = item.Id,
                    FullName = item.Name,
                    Mobile = item.ContactsPhone,
                    OfflineBoothNumber = item.OfflineBoothNumber,
                    IsRegistered = item.Status == RegStatus.Registered.Code,
                    IsSignedIn = item.CheckinStatus == CheckinStatus.SignedIn.Code,
                    DataType = "Exhibitor",
                    TypeName = "展商",
                    CheckinCode = item.CheckinCode
                }).ToList());
            }

            if (attendees != null)
            {
                foundMultipleListViews.AddRange(attendees.Select(item => new FoundMultipleListView()
                {
                    Id = item.AttendeeId,
                    FullName = item.FullName,
                    Mobile = item.Mobile,
                    IsRegistered = item.Status == RegStatus.Registered.Code,
                    IsSignedIn = item.CheckinStatus == CheckinStatus.SignedIn.Code,
                    DataType = "Attendee",
                    TypeName = (item.AttendeeTypeList != null && item.AttendeeTypeList.Any())
                        ? item.AttendeeTypeList[0].AttendeeTypeName
                        : "",
                    CheckinCode = item.CheckinCode,
                    AttendeeRole = item.AttendeeRole
                }).ToList().OrderByDescending(x => x.AttendeeRole).ToList());
            }

            this.ExecScript($"util.showfoundMultipleList('{JsonConvert.SerializeObject(foundMultipleListViews)}');");
        }

        /// <summary>
        /// When the settings require exhibitors to be checked in, an exhibitor not yet signed in is
        /// checked again online and its status set from the answer; without that rule it is shown
        /// as signed in. The JSON has backslashes and apostrophes removed so it fits the
        /// single-quoted script call.
        /// </summary>
        private void ShowSearchExhibitorResultView(Exhibitor exhibitor)
        {
            if (_checkinScreenView.DataContext.CheckinSetting.OrgMustCheckedIn)
            {
                if (exhibitor.CheckinStatus != CheckinStatus.SignedIn.Code)
                {
                    var isSignedIn = exhibitorModel.IsSignedInOnlineAysnc(bventId, exhibitor.Id).Result;
                    exhibitor.CheckinStatus = isSignedIn ? CheckinStatus.SignedIn.Code : CheckinStatus.UnSignedIn.Code;
                }
            }
            else
            {
                exhibitor.CheckinStatus = CheckinStatus.SignedIn.Code;
            }

            var json = JsonConvert.SerializeObject(new ExhibitorView
            {
                Id = exhibitor.Id,
                Name = exhibitor.Name,
                EnglishName = exhibitor.EnglishName,
                Status = exhibitor.Status,
                AuditStatus = exhibitor.AuditStatus,
                PayStatus = exhibitor.PayStatus,
                CheckinStatus = exhibitor.CheckinStatus,
                AgencyName = exhibitor.AgencyName,
                OfflineBoothNumber = exhibitor.OfflineBoothNumber,
                StatusStr = exhibitor.StatusStr,
                CheckinStatusStr = exhibitor.CheckinStatusStr,
                StatusStrEn = exhibitor.StatusStrEn,
                CheckinStatusStrEn = exhibitor.CheckinStatusStrEn
            });
            this.ExecScript($"util.showSearchExhibitorResult('{json.Replace("\\", "").Replace("'", "")}');");
        }


        /// <summary>
        /// Turns a raw code into the real check-in code and submits it. The order matters: a
        /// dynamic e-ticket is verified and reduced to its u value, then a URL is reduced to its
        /// code parameter, then a one-certificate code is mapped to the attendee's check-in code. A
        /// failed e-ticket or certificate check returns a prebuilt result whose CheckinMatchStatus
        /// holds the failure code, with one empty attendee and one empty exhibitor.
        /// </summary>
        protected virtual async Task<SearchCheckinResult> CheckinAsync(string code, string inputType = "人脸识别")
        {
            this.ExecScript("console.log('接收签到请求，开始执行签到" + code + "');");
            // Loaded on every call so that CheckEticket sees the current ticket type.
            currentBvent = await bventModel.GetDetailAsync(bventId);
            this.ExecScript("console.log('获取会议信息');");
            var errCheckin = new SearchCheckinResult
            {
                CheckinMatchStatus = "设置失败",
                SearchResult = new List<Attendee>() {new Attendee()},
                CheckinResult = new CheckinRecord(),
                SearchResultOfOrganization = new List<Exhibitor>() {new Exhibitor()}
            };
            //动态电子票据 二维码条码解密
            if (!CheckEticket(ref code, out var message))
            {
                errCheckin.CheckinMatchStatus = message;
                return errCheckin;
            }

            //动态url解密
            CheckExtendUrl(ref code, out message);
            //特殊处理一证一码，SNN-[AcCodeXXXX]
            if (!CheckVerCode(ref code, out message))
            {
                errCheckin.CheckinMatchStatus = message;
                return errCheckin;
            }

            this.ExecScript("console.log('真实签到码" + code + "');");

            var deliveryModel = ModelContainer.GetComponent<IDeliveryModel>();
            // The scan record carries both check-in points, the view's direction, the input type,
            // this workstation and the current clerk; IsSelfHelpCheckinScreen is set to true on
            // every call.
            ScanRecord record = new ScanRecord
            {
                BventId = BventId,
                IsSelfHelpCheckinScreen = true,
                CheckinPointId = CurrentCheckinPointIdForAttendee,
                CheckinPointIdForExhibitor = CurrentCheckinPointIdForExhibitor,
                Direction = _checkinScreenView.CheckinDirection,
                InputType = inputType,
                FromType = "pc",
                DeviceId = WorkStationInfo.Current.ClientId,
                DeviceName = WorkStationInfo.Current.ComputerName,
                ScanCode = code,
                ScanTime = DateTime.Now,
                ClerkName = ClientRuntimes.Settings?.CurrentClerkUser?.Name,
                ClerkMobile = ClientRuntimes.Settings?.CurrentClerkUser?.Mobile,
                ClerkCompany = ClientRuntimes.Settings?.CurrentClerkUser?.Company
            };

            // The delivery model does the matching and recording; its result carries the status,
            // matched attendees and exhibitors, and the records later passed to the host.
            var result = await deliveryModel.SearchCheckinAsync(record);
            this.ExecScript("console.log('签到执行完成');");
            return result;
        }

        /// <summary>
        /// Page-facing alias of DoSelfCheckin with the same checks and rendering.
        /// </summary>
        public void Checkin(string code, string type)
        {
            DoSelfCheckin(code, type);
        }

        /// <summary>
        /// Shows the success page only while the screen is on its default page, so results arriving
        /// during another page are dropped. Repeat check-ins use CheckinRepeatMessage instead of
        /// CheckinSucceedMessage, and quotes are replaced by spaces so the text fits the
        /// single-quoted script arguments.
        /// </summary>
        public void GotoCheckinSuccessView(string attendeeId, string bventId, string checkinStatus, string checkinCode)
        {
            // 确认当前页面是首页
            if (_checkinScreenView.ScreenState == ScreenState.Default)
            {
                // Clears the verification attendee so the next person must swipe a card again.
                if (IsFaceIdentify)
                {
                    if (_checkinScreenView.ActiveAttendeeOfFaceIdentify != null)
                    {
                        _checkinScreenView.ActiveAttendeeOfFaceIdentify = null;
                    }
                }

                string message = _checkinScreenView.DataContext?.CheckinSetting?.CheckinSucceedMessage;
                if (checkinStatus == "Repeat")
                {
                    message = _checkinScreenView.DataContext?.CheckinSetting?.CheckinRepeatMessage;
                }

                message = (message ?? "").Replace('\'', ' ').Replace('"', ' ');

                this.ExecScript("util.checkinSucceed('" + attendeeId + "', '" + bventId + "', '" + message + "','" + checkinCode + "');");
            }
        }

        /// <summary>
        /// Checks in with the card's Code when it is present; null cards and blank codes are
        /// ignored.
        /// </summary>
        public void ReciveCardInfo(IdCardInfo idCardInfo)
        {
            if (idCardInfo != null && !string.IsNullOrWhiteSpace(idCardInfo.Code))
            {
                DoSelfCheckin(idCardInfo.Code, "刷身份证");
            }
        }

        #endregion

        #region Attenddee

        /// <summary>
        /// An attendee id equal to the check-in code marks a visitor without a stored record, so a
        /// minimal attendee with a fixed name is built locally. Otherwise the online record is
        /// tried first and the local model is the fallback. The result is formatted and returned as
        /// JSON; FormatAttendeeData leaves a null attendee untouched.
        /// </summary>
        public string GetAttendeeDetail(string bventId, string attendeeId, string checkinCode)
        {
            Attendee attendee;
            if (attendeeId == checkinCode)
            {
                attendee = new Attendee {AttendeeId = attendeeId, CheckinCode = checkinCode, BventId = bventId};
                attendee.FullName = "专业观众";
                FormatAttendeeData(attendee);
                return Json(attendee);
            }

            attendee = GetAttendeeOnline(bventId, attendeeId);
            if (attendee == null)
            {
                attendee = attendeeModel.GetAttendeeByIdAsync(bventId, attendeeId).Result;
            }

            FormatAttendeeData(attendee);
            return Json(attendee);
        }

        /// <summary>
        /// View shape that pairs an attendee with its formatted field definitions.
        /// </summary>
        private class AttendeeResultView
        {
            public Attendee Attendee { get; set; }
            public List<BventField> FormattedFields { get; set; }
        }

        /// <summary>
        /// Returns the task status and counts as JSON; a missing task reports the WaitPrint name
        /// with zero counts, and a null printed count becomes 0.
        /// </summary>
        public string GetPrintTaskProgress(string taskId)
        {
            var result = new PrintTaskProgress {Status = PrintTaskStatus.GetName("WaitPrint")};
            var task = PrintTaskModel.GetPrintTaskDetailAsync(bventId, taskId).Result;
            if (task != null)
            {
                result.Status = PrintTaskStatus.GetName(task.Status);
                result.TotalCount = task.TotalAttendeeCount;
                result.PrintedAttendeeCount = task.PrintedAttendeeCount ?? 0;
            }

            return Json(result);
        }

        /// <summary>
        /// Builds the member view for one exhibitor: totals come from the exhibitor, and members
        /// are split by CertificateStatus, with "2" going to the not-printed list and "3" or "4" to
        /// the printed list. Members with any other status are left out. An unknown exhibitor gives
        /// empty lists and no totals.
        /// </summary>
        public string GetExhibitorMemberList(string exhibitorId)
        {
            var result =
                new ExhibitorMemberListView()
                {
                    IsPrindCertificates = new List<ExhibitorMember>(),
                    NotPrindCertificates = new List<ExhibitorMember>()
                };
            var exhibitor = exhibitorModel.GetExhibitorByIdAsync(bventId, exhibitorId).Result;
            if (exhibitor != null)
            {
                result.ExhibitorId = exhibitor.Id;
                result.ExhibitorName = exhibitor.Name;
                result.ExhibitorOfflineBoothNumber = exhibitor.OfflineBoothNumber;
                result.TotalCertificateCount = exhibitor.TotalCertificateCount();
                result.TotalPrintCertificateCount = exhibitor.TotalPrintCertificateCount();
                result.TotalReceiveCertificateCount = exhibitor.TotalReceiveCertificateCount();
                var members = exhibitorModel.SearchExhibitorMemberAsync(bventId, exhibitorId).Result;
                if (members != null && members.Any())
                {
                    var notPrintCertificates = members.Where(x => x.CertificateStatus == "2").ToList();
                    var isPrintCertificates = members.Where(x => x.CertificateStatus == "3" || x.CertificateStatus == "4")
                        .ToList();
                    if (notPrintCertificates.Any())
                    {
                        result.NotPrindCertificates.AddRange(notPrintCertificates.Select(item => new ExhibitorMember()
                        {
                            AttendeeId = item.AttendeeId,
                            FullName = item.FullName,
                            Mobile = item.Mobile,
                            Email = item.Email,
                            CheckinCode = item.CheckinCode,
                            CertificateStatus = item.CertificateStatus,
                            CertificateStatusStr = item.CertificateStatusStr
                        }));
                    }

                    if (isPrintCertificates.Any())
                    {
                        result.IsPrindCertificates.AddRange(isPrintCertificates.Select(item => new ExhibitorMember()
                        {
                            AttendeeId = item.AttendeeId,
                            FullName = item.FullName,
                            Mobile = item.Mobile,
                            Email = item.Email,
                            CheckinCode = item.CheckinCode,
                            CertificateStatus = item.CertificateStatus,
                            CertificateStatusStr = item.CertificateStatusStr
                        }));
                    }
                }
            }

            return Json(result);
        }

        /// <summary>
        /// Builds an AND group: the member belongs to the exhibitor, has the exhibitor-member role
        /// and is registered. A non-blank keyword adds an OR group that matches it with LIKE on
        /// FullName, Mobile, Email and FullNamePY after escaping, the last two in upper case.
        /// </summary>
        private AttendeeConditionGroup BuildExhibitorMemberCondition(string exhibitorId, string keyWords)
        {
            var conditionGroup =
                new AttendeeConditionGroup()
                {
                    GroupOperator = "AND", Conditions = new List<AttendeeCondition>()
                };
            conditionGroup.Conditions.Add(new AttendeeCondition
            {
                GroupOperator = "AND",
                FieldConditions = new List<AttendeeFieldCondition>()
                {
                    new AttendeeFieldCondition()
                    {
                        FieldName = "AttendeeOrganizationId",
                        FieldValue = exhibitorId,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition()
                    {
                        FieldName = "AttendeeRole",
                        FieldValue = AttendeeRole.ExhibitorMember.Code,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition()
                    {
                        FieldName = "Status",
                        FieldValue = RegStatus.Registered.Code,
                        Operator = "EQ",
                        FieldType = "Textbox"
                    }
                }
            });
            if (!string.IsNullOrWhiteSpace(keyWords))
            {
                var searchQuery = EscapeQueryString(keyWords);
                var conditionKeywords = new AttendeeCondition()
                {
                    GroupOperator = "OR"
                };
                conditionKeywords.FieldConditions = new List<AttendeeFieldCondition>
                {
                    new AttendeeFieldCondition()
                    {
                        FieldName = "FullName",
                        FieldValue = searchQuery,
                        Operator = "LIKE",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition()
                    {
                        FieldName = "Mobile",
                        FieldValue = searchQuery,
                        Operator = "LIKE",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition()
                    {
                        FieldName = "Email",
                        FieldValue = searchQuery.ToUpper(),
                        Operator = "LIKE",
                        FieldType = "Textbox"
                    },
                    new AttendeeFieldCondition()
                    {
                        FieldName = "FullNamePY",
                        FieldValue = searchQuery.ToUpper(),
                        Operator = "LIKE",
                        FieldType = "Textbox"
                    }
                };
                conditionGroup.Conditions.Add(conditionKeywords);
            }

            return conditionGroup;
        }

        /// <summary>
        /// Prefixes LIKE special characters with "/". The slash itself is escaped first so later
        /// prefixes are not doubled; "a_b%" becomes "a/_b/%" and "x/y" becomes "x//y".
        /// </summary>
        private static string EscapeQueryString(string searchQuery)
        {
            var specialCharacters = new[] {"/", "[", "]", "&", "_", "(", ")", "%"};
            var sb = new StringBuilder(searchQuery);
            foreach (string specialCharacter in specialCharacters)
            {
                sb = sb.Replace(specialCharacter, "/" + specialCharacter);
            }

            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// Returns the attendee check-in point as JSON, or an empty string when none is configured.
        /// </summary>
        public string GetCheckPointDetail()
        {
            string checkinPointId = CurrentCheckinPointIdForAttendee;
            if (checkinPointId.IsNullOrWhiteSpace())
            {
                return "";
            }

            var checkinPoint = checkinPointModel.GetDetailAsync(checkinPointId).Result;
            return Json(checkinPoint);
        }

        #region 打印证卡

        /// <summary>
        /// Prints one badge for the page. The attendee comes from the visitor shortcut (id equal to
        /// check-in code), then the online record, then the local model. When PrintLimit is a
        /// positive number and the attendee has already printed that many times, printing is
        /// refused and the attendee is kept for the reprint key; with PrintLimit 1, a PrintCount of
        /// 1 is refused. An attendee check-in point is also required.
        /// </summary>
        public async void PrintBadge(string attendeeId, string checkinCode)
        {
            Attendee attendee = null;
            if (attendeeId == checkinCode)
            {
                // The visitor shortcut fills a fixed display name, attendee type and role so that
                // a template can be chosen for it.
                attendee = new Attendee
                {
                    AttendeeId = attendeeId, CheckinCode = checkinCode, BventId = bventId,
                    FullName = "专业观众", AttendeeTypeId = "3c1d0000-a99a-f222-3463-08dcf3dbd5bd",
                    AttendeeRole = 1, MainBventId = bventId
                };
            }

            if (attendee == null)
            {
                attendee = GetAttendeeOnline(bventId, attendeeId);
            }

            if (attendee == null)
            {
                attendee = attendeeModel.GetAttendeeByIdAsync(bventId, attendeeId).Result;
            }

            if (attendee == null)
            {
                this.ExecScript("util.printBadgeFailed('未查询到参会人，请联系工作人员');");
                return;
            }

            if (attendee.PrintCount > 0)
            {
                // A missing or non-numeric PrintLimit, or a value of 0 or less, means no limit.
                if (int.TryParse(ConfigurationManager.AppSettings.Get("PrintLimit"), out var printLimit) &&
                    printLimit > 0)
                {
                    if (attendee.PrintCount >= printLimit)
                    {
                        //记录最后一次打印失败的人
                        _checkinScreenView.LatestRePrintAttendee = attendee;
                        this.ExecScript("util.printBadgeFailed('您已打印过证件，请联系工作人员');");
                        return;
                    }
                }
            }

            if (string.IsNullOrWhiteSpace(CurrentCheckinPointIdForAttendee))
            {
                this.ExecScript("util.printBadgeFailed('未关联签到点，请联系工作人员。');");
                return;
            }

            bool isOK = await PrintAttendeeBadge(attendee);
        }

        /// <summary>
        /// Resolves the template and starts a QuickPrintWorker. It returns false with a page
        /// message when the check-in point or template is missing, or when the settings require
        /// exhibitors to be checked in and the member's company is not signed in online.
        /// Exceptions, including AppException from GetBadgeTemplate, are logged and shown as a
        /// network message; after the try block the method returns true.
        /// </summary>
        private async Task<bool> PrintAttendeeBadge(Attendee attendee)
        {
            var checkinPoint = await checkinPointModel.GetDetailAsync(CurrentCheckinPointIdForAttendee);
            try
            {
                if (checkinPoint == null)
                {
                    this.ExecScript("util.printBadgeFailed('未查询到签到点，请联系工作人员。');");
                    return false;
                }

                var badge = await this.GetBadgeTemplate(attendee, checkinPoint);
                if (badge == null)
                {
                    this.ExecScript("util.printBadgeFailed('未查询到胸卡模板，请联系工作人员。');");
                    return false;
                }

                // 展商需先签到才能打印
                if (_checkinScreenView.DataContext.CheckinSetting.OrgMustCheckedIn
                    && $"{attendee.AttendeeRole}" == AttendeeRole.ExhibitorMember.Code
                    && !string.IsNullOrWhiteSpace(attendee.AttendeeOrganizationId)
                    && exhibitorModel.IsSignedInOnlineAysnc(bventId, attendee.AttendeeOrganizationId).Result == false)
                {
                    this.ExecScript("util.printBadgeFailed('贵司还未签到，请先至展商报到柜台签到！');");
                    return false;
                }

                // An "Auto" print mode maps to the automatic preparation code and any other value
                // to manual; IsAutoPrint chooses which success handler, and therefore which page
                // script, runs after printing.
                var printMode = checkinPoint.PrintMode == "Auto"
                    ? CertificatePreparationMethod.Auoto.Code
                    : CertificatePreparationMethod.Hand.Code;
                var worker = new QuickPrintWorker(attendee, badge, printMode, checkinPoint);
                if (checkinPoint.IsAutoPrint())
                {
                    worker.PrintSuccessed += this.PrintWorker_AutoPrintSuccessed;
                }
                else
                {
                    worker.PrintSuccessed += this.PrintWorker_PrintSuccessed;
                }

                worker.Print();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                this.ExecScript("util.printBadgeFailed('网络异常，请重试');");
            }

            return true;
        }

        /// <summary>
        /// Online lookup tried before the local model. It returns null when offline, and on an
        /// error it shows a network message through the print-failed script and also returns null,
        /// so callers can fall back to the local model.
        /// </summary>
        private Attendee GetAttendeeOnline(string bventId, string attendeeId)
        {
            if (!NetConnectionMonitor.Instance.IsConnectedToInternet)
            {
                return null;
            }

            Attendee attendee = null;
            try
            {
                attendee = attendeeModel.GetAttendeeOnlineAsync(bventId, attendeeId).Result;
            }
            catch (Exception e)
            {
                this.ExecScript("util.printBadgeFailed('网络异常，请联系管理员！');");
            }

            return attendee;
        }

        #endregion

        /// <summary>
        /// Creates a batch print task for selected exhibitor members. Ids arrive comma-separated
        /// with empty entries dropped, so "a,,b" gives two ids. Members come from the online
        /// exhibitor list when connected, or from the local model by id when offline or when that
        /// list is empty. The exhibitor check-in point supplies the template. The saved task id
        /// goes to the host and the page, and any exception sends its message as the failure.
        /// </summary>
        public async void PrindCertificates(string exhibitorId, string attendeeIds)
        {
            try
            {
                string[] attendeeIdList = attendeeIds.Split(new char[] {','},
                    StringSplitOptions.RemoveEmptyEntries);
                if (attendeeIdList.Length == 0)
                {
                    SendCertificatesFailedMsg("请选择人员！");
                    return;
                }

                // 先尝试从在线库获取参会人
                List<Attendee> exhibitoMembers = new List<Attendee>();
                if (NetConnectionMonitor.Instance.IsConnectedToInternet)
                {
                    exhibitoMembers = await exhibitorModel.SearchExhibitorMemberAsync(BventId, exhibitorId);
                }

                // 再尝试从本地库中获取参会人
                if (exhibitoMembers == null || !exhibitoMembers.Any())
                {
                    exhibitoMembers = await SearchAttendeeByIdsAsync(attendeeIdList);
                }

                if (exhibitoMembers == null || !exhibitoMembers.Any())
                {
                    SendCertificatesFailedMsg("未查询到人员，请重试！");
                    return;
                }

                var checkinPoint =
                    await checkinPointModel.GetDetailAsync(CurrentCheckinPointIdForExhibitor);
                if (checkinPoint == null)
                {
                    SendCertificatesFailedMsg("未查询到展商签到点，请联系工作人员。");
                    return;
                }

                var badgeId = checkinPoint.PrintTemplateId;
                if (string.IsNullOrWhiteSpace(badgeId))
                {
                    SendCertificatesFailedMsg("展商默认胸卡不存在");
                    return;
                }

                // For the "Attendees" template type, the template is resolved for the first member
                // and then used for every member of the task.
                if (checkinPoint.PrintTemplateType == "Attendees")
                {
                    var attendee = exhibitoMembers.FirstOrDefault();
                    var badge = await this.GetBadgeTemplate(attendee, checkinPoint);
                    if (badge == null)
                    {
                        SendCertificatesFailedMsg("未查询到胸卡模板，请联系工作人员。，请联系工作人员。");
                        return;
                    }

                    badgeId = badge.Id;
                }

                // The task is bound to this workstation by MAC address and named with the current
                // time.
                var printTask = new PrintTask()
                {
                    BventId = bventId,
                    IsAutoCheckin = false,
                    IsAutoReciveCertificate = false,
                    Name = "自助打印_" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    TemplateId = badgeId,
                    PrintFromType = CertificatePreparationMethod.Batch.Code,
                    DeviceId = WorkStationInfo.Current.MacAddress, //打印任务放在哪台终端
                    Status = "WaitPrint",
                    Details = new List<PrintTaskItem>()
                };
                // Only ids found among the loaded members become task items, so TotalAttendeeCount
                // can be smaller than the number of ids sent.
                foreach (var id in attendeeIdList)
                {
                    var attendee = exhibitoMembers.FirstOrDefault(x => x.AttendeeId == id);
                    if (attendee == null) continue;
                    printTask.TotalAttendeeCount += 1;
                    var taskItem = new PrintTaskItem()
                    {
                        BventId = attendee.MainBventId,
                        AttendeeId = attendee.AttendeeId,
                        AttendeeTypeId = attendee.AttendeeTypeId,
                        AttendeeName = attendee.FullName,
                        AttendeeMobile = attendee.Mobile,
                        AttendeeEmail = attendee.Email,
                        PrintStatus = "WaitPrint",
                        TemplateId = badgeId
                    };
                    printTask.Details.Add(taskItem);
                }

                printTask = await PrintTaskModel.AddPrintTaskAsync(bventId, printTask);
                PrintCertificateHandler?.Invoke(this, new ExScreenPrintCertificateMessage()
                {
                    PrintTaskId = printTask.Id
                });
                this.ExecScript($"util.prindCertificatesOK('{printTask.Id}');");
            }
            catch (Exception ex)
            {
                SendCertificatesFailedMsg(ex.Message.ToString() ?? "");
            }
        }

        /// <summary>
        /// Sends a failure text to the page inside a single-quoted script literal.
        /// </summary>
        private void SendCertificatesFailedMsg(string msg)
        {
            this.ExecScript($"util.prindCertificatesFailed('{msg}');");
        }

        /// <summary>
        /// Local lookup of several attendees in one query: the ids are joined with "|" for an IN
        /// condition, and the page size equals the id count so every match fits on page 1. Returns
        /// null when the model's result list is null.
        /// </summary>
        private async Task<List<Attendee>> SearchAttendeeByIdsAsync(string[] attendeeIds)
        {
            var conditionGroup =
                new AttendeeConditionGroup()
                {
                    GroupOperator = "AND", Conditions = new List<AttendeeCondition>()
                };
            conditionGroup.Conditions.Add(new AttendeeCondition
            {
                GroupOperator = "AND",
                FieldConditions = new List<AttendeeFieldCondition>()
                {
                    new AttendeeFieldCondition()
                    {
                        FieldName = "AttendeeId",
                        FieldValue = string.Join("|", attendeeIds),
                        Operator = "IN",
                        FieldType = "Textbox"
                    },
                }
            });
            return (await attendeeModel.GetPaginatedAttendeesAsync(1, attendeeIds.Length, bventId, "merge",
                conditionGroup)).List?.ToList();
        }

        #region 签名

        /// <summary>
        /// Saves a signature drawn on the page as a PNG in a per-event folder under the temp
        /// directory, named by check-in code, an underscore and the MMddHHmmss time. Only
        /// registrants have it uploaded and recorded as a Signature field change holding the
        /// returned file id. Every role ends with the signature-success script. The attendee comes
        /// from the online lookup only.
        /// </summary>
        public void SaveSignatureImg(string attendeeId, string imgFromBase64)
        {
            var attendee = GetAttendeeOnline(bventId, attendeeId);
            var checkinPoint = checkinPointModel.GetDetailAsync(_checkinScreenView.CheckinPointId).Result;

            var image = GetImageFromBase64(imgFromBase64);
            var imgDir = Path.Combine(DefaultConstant.TempDirectoryPath, bventId);
            var file = attendee.CheckinCode + "_" + DateTime.Now.ToString("MMddHHmmss") + ".png";
            var filePath = Path.Combine(imgDir, file);
            var destPath = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }

            image.Save(filePath, ImageFormat.Png);

            if ($"{attendee.AttendeeRole}" == AttendeeRole.Registrant.Code)
            {
                //记录电子签并上传
                var result = filePath.UploadToFileSite();
                if (!string.IsNullOrWhiteSpace(result.Id))
                {
                    List<AttendeeModifyLog> list = new List<AttendeeModifyLog>();
                    var record = new AttendeeModifyLog
                    {
                        BventId = attendee.MainBventId,
                        AttendeeId = attendee.AttendeeId,
                        AttendeeRole = $"{attendee.AttendeeRole}",
                        FieldName = "Signature",
                        DisplayName = "签名",
                        FieldType = "UploadButton",
                        Value = result.Id,
                        Remark = "签到后签名"
                    };
                    list.Add(record);
                    var isOk = attendeeModel.SaveModifyAsync(list).Result;
                }
            }

            this.ExecScript($"util.signatureSuccessed();");
        }

        /// <summary>
        /// Decodes the base64 PNG into a Bitmap and returns a new Image built from its GDI bitmap
        /// handle.
        /// </summary>
        private Image GetImageFromBase64(string imgFromBase64)
        {
            var bmp = new Bitmap(new MemoryStream(Convert.FromBase64String(imgFromBase64)));
            return Image.FromHbitmap(bmp.GetHbitmap());
        }

        #endregion

        /// <summary>
        ///     打印证卡成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintWorker_PrintSuccessed(object sender, PrintSucceedEventArgs e)
        {
            // A successful manual print ends the reprint window for the last refused attendee.
            ClearLatestRePrintAttendee();
            this.ExecScript("util.handPrintSuccessed();");
        }

        /// <summary>
        ///     自动打印成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintWorker_AutoPrintSuccessed(object sender, PrintSucceedEventArgs e)
        {
            // A successful automatic print also clears the reprint attendee before notifying the
            // page.
            ClearLatestRePrintAttendee();
            this.ExecScript("util.autoPrintSuccessed();");
        }

        /// <summary>
        /// Clears the attendee that the reprint key would otherwise print.
        /// </summary>
        private void ClearLatestRePrintAttendee()
        {
            if (_checkinScreenView.LatestRePrintAttendee != null)
            {
                _checkinScreenView.LatestRePrintAttendee = null;
            }
        }

        /// <summary>
        ///     跳转到签到失败页面
        /// </summary>
        public void GotoCheckinFailView(string checkinStatus)
        {
            // 确认当前页面是首页
            if (_checkinScreenView.ScreenState == ScreenState.Default)
            {
                // Shown only on the default page. The status becomes configured or fixed text, and
                // the engine is paused for FaceCheckinFailedWaitSeconds when that setting is
                // available.
                string message = GetCheckinFailMsg(checkinStatus);

                this.ExecScript("util.checkinFailed('" + FormatJavascriptStringParamater(message) + "');");

                double? delayTime = _checkinScreenView.DataContext?.CheckinSetting?.FaceCheckinFailedWaitSeconds;
                if (delayTime != null)
                {
                    _faceIdentifyEngine.Suspend(delayTime.Value);
                }
            }
        }

        /// <summary>
        /// Maps a status code to text. Codes with a setting use the configured message, and a fixed
        /// set of registration, timeout and exhibitor codes use built-in text. Any other code,
        /// including NotFound, keeps CheckinNotFoundMessage, which is null when the settings are
        /// missing.
        /// </summary>
        private string GetCheckinFailMsg(string checkinStatus)
        {
            string message = _checkinScreenView.DataContext?.CheckinSetting?.CheckinNotFoundMessage;

            if (checkinStatus == "NotAllow")
                message = _checkinScreenView.DataContext?.CheckinSetting?.CheckinNotAllowMessage;
            else if (checkinStatus == "ContinuousFailed")
                message = _checkinScreenView.DataContext?.CheckinSetting?.FaceIdentifyTooManyFailedMessage;
            else if (checkinStatus == "ExceededTimes")
                message = _checkinScreenView.DataContext?.CheckinSetting?.ExceededTimesMessage;
            else if (checkinStatus == "CheckInLimit")
                message = _checkinScreenView.DataContext?.CheckinSetting?.CheckinLimitMessage;
            else if (checkinStatus == "CheckOutLimit")
                message = _checkinScreenView.DataContext?.CheckinSetting?.CheckoutLimitMessage;
            else if (checkinStatus == "EticketTimeOut")
                message = _checkinScreenView.DataContext?.CheckinSetting?.EticketTimeOutMessage;
            else if (checkinStatus == "EticketError")
                message = _checkinScreenView.DataContext?.CheckinSetting?.EticketErrorMessage;
            else if (checkinStatus == "VercodeInvalidated")
                message = _checkinScreenView.DataContext?.CheckinSetting?.VercodeInvalidatedMessage;
            else if (checkinStatus == "NotFoundVercode")
                message = _checkinScreenView.DataContext?.CheckinSetting?.NotFoundVercodeMessage;
            else if (checkinStatus == "Unregistered")
                message = "您未报名该场会议<br/>You have not registered successfully.";
            else if (checkinStatus == "Cancelled")
                message = "您当前会议报名已取消";
            else if (checkinStatus == "NeedEditInfo")
                message = "您当前会议报名需要修改信息";
            else if (checkinStatus == "PendingApproval")
                message = "您当前会议需审核";
            else if (checkinStatus == "Denied")
                message = "您当前会议未通过审核";
            else if (checkinStatus == "OrderUnpaid")
                message = "您当前会议报名未付款";
            else if (checkinStatus == "EpidemicPreventionFailed")
                message = "参会人防疫信息不通过";
            else if (checkinStatus == ExceptionStatus)
                message = "未匹配成功，请重新识别";
            else if (checkinStatus == TimeoutStatus)
                message = "识别超时，请重新识别";
            else if (checkinStatus == "FoundMultiple")
                message = "匹配到多位用户，请联系工作人员签到";
            else if (checkinStatus == "OrgNotCheckin")
                message =
                    "贵司还未签到，请先至展商报到柜台签到！<br/>Your badge(s) is not Checked-in.Please go to the exhibitor registration counter for assistance.";
            else if (checkinStatus == "FaceIndentityError")
                message = "人脸对比未通过";
            else if (checkinStatus == "OrgNotRegistered")
                message = "展商未注册成功，请联系工作人员";
            return message;
        }

        #region builtin

        /// <summary>
        /// 检查一证一码
        /// </summary>
        private bool CheckVerCode(ref string input, out string message)
        {
            // Handles one-certificate codes. Only input that starts with "AcCode" and is exactly
            // 38 characters long is treated, leaving a 32-character certification number once the
            // prefix is removed. Replace drops every "AcCode" occurrence, not only the prefix. A
            // found, active record replaces the input with its check-in code; a missing record
            // gives NotFoundVercode and an inactive one VercodeInvalidated. Lookup errors return
            // true with the input unchanged.
            message = "";

            // SNN-[AcCodeXXXXXXX]
            if (!input.StartsWith("AcCode") || input.Length != 38)
            {
                return true;
            }

            try
            {
                var result = input.Replace("AcCode", "");

                this.ExecScript("console.log('一证一码" + result + "');");

                // 有效状态
                var acRecord = PrintModel.GetPrintRecordDetialByCertificationNoAsync(bventId, result)
                    .ConfigureAwait(false)
                    .GetAwaiter()
                    .GetResult();
                if (acRecord == null)
                {
                    message = "NotFoundVercode";
                    return false;
                }

                if (!acRecord.ActiveStatus)
                {
                    message = "VercodeInvalidated";
                    return false;
                }

                input = acRecord.CheckinCode;

                this.ExecScript("console.log('根据打印记录获取签到码" + input + "');");
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 检查动态电子票据
        /// </summary>
        private bool CheckEticket(ref string input, out string message)
        {
            // Applies only when the current event's ticket type is "Dynamic" and the input matches
            // EticketRegex; otherwise the code passes through unchanged.
            message = "";
            if (currentBvent.EtticketType != "Dynamic")
            {
                return true;
            }

            var match = Infrastructure.Regexs.EticketRegex.Match(input);
            if (!match.Success)
            {
                return true;
            }

            try
            {
                // Splitting the match on the three markers yields four parts:
                // "...?u=ABC&ts=123&s=XYZ" gives "...", "ABC", "123" and "XYZ". The input becomes
                // the u part, ts is the expiry and s the signature. A match missing a marker
                // throws and ends as EticketError.
                var array = match.Value.Split(new[] {"?u=", "&ts=", "&s="}, StringSplitOptions.None);
                input = array[1];
                var ts = array[2];
                var s = array[3];

                // 有效时间
                var time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // ts is milliseconds since the Unix epoch in UTC, converted to local time; the
                // ticket is expired once the current time passes it.
                time = time.AddMilliseconds(Convert.ToInt64(ts));
                time = time.ToLocalTime();
                var now = DateTime.Now;

                if (now > time)
                {
                    // 超时
                    message = "EticketTimeOut";
                    return false;
                }

                // The signature covers u, ts and the event's secret key; because Sign orders
                // properties by name, the signed string is the secret, then ts, then u,
                // concatenated.
                var jo = new JObject();
                jo.Add("u", input);
                jo.Add("ts", ts);
                jo.Add("secret", Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes.Settings.SelectedBvent.EtticketSecretKey);

                var sign = Sign(jo, Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes.Settings.SelectedBvent.EtticketAlgorithm.Value);
                if (sign != s)
                {
                    message = "EticketError";
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.Error($"CheckEticket", e);
                message = "EticketError";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 动态url签名地址解密
        /// </summary>
        /// <param name="input"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckExtendUrl(ref string input, out string message)
        {
            // Replaces an absolute http or https URL with its code query parameter when that value
            // is non-blank; any other input stays unchanged. CheckinAsync does not use the return
            // value, so only the rewrite takes effect.
            message = "";
            if (string.IsNullOrWhiteSpace(input) || !input.StartsWith("http"))
            {
                return false;
            }

            if (Uri.TryCreate(input, UriKind.Absolute, out var myUri))
            {
                Dictionary<string, string> keyValue = HttpHelper.GetQueryParametersFromUrl(myUri);
                if (keyValue != null && keyValue.ContainsKey("code"))
                {
                    var value = keyValue["code"];
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        input = value;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 电子票据签名
        /// </summary>
        /// <param name="codeInfo"></param>
        /// <param name="algorithm"></param>
        /// <returns></returns>
        public string Sign(JObject codeInfo, int algorithm)
        {
            // Concatenates the property values, sorted by property name, with no separator, then
            // hashes the result: algorithm 1 uses MD5 and any other value SHA-256, through the
            // string extensions.
            var allToken = codeInfo.Properties().OrderBy(x => x.Name).Select(x => x.Value);
            var allString = string.Join(string.Empty, allToken);

            if (algorithm == 1)
            {
                return allString.ToMd5();
            }

            return allString.ToSHA256();
        }

        #endregion
        #region 胸卡模板

        // 获取胸卡模板
        public async Task<BadgeTemplate> GetBadgeTemplate(Attendee attendee, CheckinPoint checkinPoint)
        {
            // 动态参会人胸卡模板
            var center = ModelContainer.GetComponent<IBadgeTemplateCenter>();
            // Chooses exactly one badge template, after initialising the center for the attendee's
            // main event. A check-in point's template id is used unless its type is "Attendees",
            // which forces a per-attendee choice. Without an id the event must have designs;
            // unless the type is "Fixed", the attendee's templates are looked up, falling back to
            // the point's template when it is among the designs. Zero or several candidates throw
            // AppException.
            await center.InitializeAsync(attendee.MainBventId);

            var badgeId = checkinPoint.PrintTemplateId;
            if (checkinPoint.PrintTemplateType == "Attendees")
            {
                badgeId = "";
            }

            if (badgeId.IsNullOrWhiteSpace())
            {
                var allDesigns = center.GetAllCardDesigns(checkinPoint.BventId);
                if (allDesigns.IsEmpty())
                {
                    throw new AppException("当前会议无可用胸卡模板！");
                }

                var list = new List<BadgeTemplate>();
                if (checkinPoint.PrintTemplateType != "Fixed")
                {
                    // Settings are loaded if they are missing before per-attendee templates are
                    // requested.
                    if (ClientRuntimes.Settings == null)
                    {
                        Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes.LoadCurrentSettings();
                    }

                    // Local variable, separate from the field: the attendee's own event id, or its
                    // main event id when that is blank.
                    string bventId = attendee.BventId;
                    if (string.IsNullOrWhiteSpace(bventId))
                    {
                        bventId = attendee.MainBventId;
                    }

                    list = center.GetAttendeeTemplates(bventId, attendee);
                    if (list.IsEmpty() && !string.IsNullOrWhiteSpace(checkinPoint.PrintTemplateId))
                    {
                        // 如果动态设置打印项为空，则取默认胸卡模板打印
                        var badge = allDesigns.FirstOrDefault(x => x.Id == checkinPoint.PrintTemplateId);
                        if (badge != null)
                        {
                            list.Add(badge);
                        }
                    }
                }

                if (list.IsEmpty())
                {
                    throw new AppException("当前会议无可用胸卡模板！");
                }

                // Exactly one candidate gives the template id; a "Fixed" point without a template
                // id reaches this check with an empty list and has already thrown above.
                if (list.Count() == 1)
                {
                    badgeId = list[0].Id;
                }
                else
                {
                    throw new AppException("签到点关联多个胸卡模板，无法直接打印！");
                }
            }

            if (badgeId.IsNullOrWhiteSpace())
            {
                return null;
            }

            // The template is looked up in the attendee's main event, the same one the center was
            // initialised for.
            return center.GetBadgeTemplateById(attendee.MainBventId, badgeId);
        }

        #endregion
    }
}
