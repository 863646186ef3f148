/*
 * Backs the embedded browser page for adding an attendee on site. The page calls the public
 * methods, which return JSON strings built from settings, local files and blocking web API calls.
 * The constructor takes the event and attendee models and subscribes to the external device
 * monitor, so ID card reads are pushed into the page as script; ClosePage removes that
 * subscription before closing the view. Both add paths go through ServerAddAttendee, which turns
 * exceptions into a failure result. The remaining methods supply the form with field definitions,
 * attendee types, lookup lists, a duplicate check, uploads and a purchase intention tree.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Constants;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.AppInfrastructure.ExternalDevice;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Cef;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Velraren.OnsiteClient.Model;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Velraren.OnsiteClient.Views;
using Newtonsoft.Json;
using OnsiteClient.Entity.AddAttendee;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace Velraren.OnsiteClient.Presenters
{
    public class AddAttendeePresenter : AbstractSupportLocalCookieCefJsObject
    {
        private readonly IAddAttendeeView _view;
        /// <summary>
        /// Passed to AddAttendeeAsync on every add; defaults to false.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// Stored at construction and only handed back by GetPageType.
        /// </summary>
        private string _pageType;

        public AddAttendeePresenter(IAddAttendeeView view, string pageType, bool isOnline=false, string jsObjectName = "extScreen")
            : base(view.Browser, jsObjectName, "")
        {
            _view = view ?? throw new ArgumentNullException(nameof(view));
            _pageType = pageType;
            _isOnline = isOnline;
            BventModel = ModelContainer.GetComponent<IBventModel>();
            AttendeeModel = ModelContainer.GetComponent<IAttendeeModel>();

            // The singleton monitor keeps a reference to this presenter through the handler until
            // ClosePage removes it.
            ExternalDeviceMonitor.Instance.ReciveDeviceData += Instance_ReciveDeviceData;
        }


        /// <summary>
        /// Handles only IDCardReader events; data from every other device type is ignored.
        /// </summary>
        private void Instance_ReciveDeviceData(object sender, ReciveDeviceDataEventArgs e)
        {
            // 身份证事件监听
            if (e.DeviceData.DeviceType == AppInfrastructure.Enums.DeviceType.IDCardReader)
            {
                try
                {
                    // The cast throws if the device data is not RecordData, and bad JSON throws in
                    // deserialization; both are caught below.
                    var idCardInfo = JsonConvert.DeserializeObject<IdCardInfo>(((RecordData)e.DeviceData).Source);
                    // Doubled braces are literal braces under string.Format. The name and code
                    // become single-quoted script literals because JsonConvert.ToString escapes
                    // the quote delimiter, so a name like O'Brien arrives as 'O\'Brien' and cannot
                    // end the string early.
                    var js = string.Format("that.WebSetFullInfo({{name:{0},id:{1}}})", JsonConvert.ToString(idCardInfo.Name, '\''), JsonConvert.ToString(idCardInfo.Code, '\''));
                    ExecScript(js);
                }
                catch (Exception exception)
                {
                    // Any failure is logged and swallowed, so a bad card read never propagates
                    // back into the monitor's event.
                    Logger.Error<AddAttendeePresenter>("ReciveDeviceData", exception);
                }

            }
        }

        public virtual void InitView()
        {
            // The page is resolved against the application base directory, not the current working
            // directory.
            var realPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"htmls\addAttendee\index.html");
            _view.Browser.LoadPage(realPath);
        }

        protected IBventModel BventModel { get; }
        protected IAttendeeModel AttendeeModel { get; }

        public string GetPageType()
        {
            return _pageType;
        }

        public void ClosePage()
        {
            // Unsubscribing first stops further card reads from being scripted into a page that is
            // closing.
            ExternalDeviceMonitor.Instance.ReciveDeviceData -= Instance_ReciveDeviceData;
            _view.ClosePage();
        }

        /// <summary>
        /// Re-entry guard for AddAttendeeWithCheckin; it is set at the start of an add and always
        /// cleared in the finally block.
        /// </summary>
        private bool isCreating;

        /// <summary>
        /// 线下中添加访客
        /// json是高级注册的数据 相当于与AddAttendeeViewModel
        /// </summary>
        /// <param name="json"></param>
        public string AddAttendeeWithCheckin(string json)
        {
            // A call that arrives while an add is still running returns an empty string and adds
            // nothing.
            if (isCreating)
            {
                return "";
            }
            try
            {
                isCreating = true;
                // Malformed JSON throws here, so the catch below runs and the method returns an
                // empty string.
                var attendeeModel = JsonConvert.DeserializeObject<AddAttendeeViewModel>(json);

                // Server-side failures do not throw here; they come back as a result with
                // isSuccess false and a message.
                var (resultModel, attendee) = ServerAddAttendee(json);
                isCreating = false;
                if (resultModel.isSuccess == true)
                {
                    // On success the attendee is non-null, and the view closes with its checkin
                    // code.
                    _view.ClosePageWithCheckin(attendee.CheckinCode);
                }
                // Success and failure both return the serialized result, so the page reads
                // isSuccess and msg.
                return JsonConvert.SerializeObject(resultModel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                isCreating = false;
            }
            // Reached only after an exception was caught above.
            return "";
        }

        public string GetNationalities()
        {
            // Each nationality entry becomes an object with code from the key and name from the
            // value, serialized as a JSON array.
            List<object> nationalities = new List<object>();
            foreach (var item in ResourceVisitor.Nationalities)
            {
                nationalities.Add(new { code = item.Key, name = item.Value });
            }
            return JsonConvert.SerializeObject(nationalities);
        }

        /// <summary>
        /// Unlike AddAttendeeWithCheckin, this has no re-entry guard and leaves the view open after
        /// adding.
        /// </summary>
        public string AddAttendee(string json)
        {
            var (resultModel, attendee) = ServerAddAttendee(json);
            return JsonConvert.SerializeObject(resultModel);
        }
        private (AddAttendeeResultViewModel, Attendee) ServerAddAttendee(string json)
        {
            AddAttendeeResultViewModel resultModel = new AddAttendeeResultViewModel();
            Attendee attendee = null;
            try
            {
                // Blocks the calling thread until the async add finishes.
                attendee = AttendeeModel.AddAttendeeAsync(json, _isOnline).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message, so a wrapped failure shows its underlying
                // cause to the page.
                resultModel.msg = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                resultModel.isSuccess = false;
                return (resultModel, attendee);
            }
            resultModel.isSuccess = true;
            // HasAdded is set only when the add succeeded.
            _view.HasAdded = true;
            return (resultModel, attendee);
        }
        /// <summary>
        /// 查询手机号/邮箱是否已经存在
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="email"></param>
        /// <returns></returns>
        public string CheckMobileEmail(string mobile, string email)
        {
            // Starts as success; it flips to false only when a matching attendee is found.
            AddAttendeeResultViewModel resultModel = new AddAttendeeResultViewModel() { isSuccess = true };
            // The outer AND group holds a single inner OR group, so a match on either mobile or
            // email counts.
            AttendeeConditionGroup condition = new AttendeeConditionGroup
            {
                GroupOperator = "AND",
                Conditions = new List<AttendeeCondition>()
            };
            List<AttendeeFieldCondition> attendeeFieldConditions = new List<AttendeeFieldCondition>();
            // Blank values add no condition, so only the supplied fields are checked.
            if (!mobile.IsNullOrWhiteSpace())
            {
                attendeeFieldConditions.Add(new AttendeeFieldCondition()
                {
                    FieldName = "Mobile",
                    FieldValue = mobile,
                    Operator = "EQ",
                    FieldType = "Textbox",
                });
            }
            if (!email.IsNullOrWhiteSpace())
            {
                attendeeFieldConditions.Add(new AttendeeFieldCondition()
                {
                    FieldName = "Email",
                    FieldValue = email.ToUpper(),
                    Operator = "EQ",
                    FieldType = "Textbox",
                });
            }

            condition.Conditions.Add(new AttendeeCondition()
            {
                GroupOperator = "OR",
                FieldConditions = attendeeFieldConditions
            });
            var clientApi = WebApiClient.HttpApi.Resolve<IAttendeeClientApi>();
            // A master event queries under EventConstant.MergeBventId instead of its own id.
            var bventId = Settings.SelectedBvent.IsMaster ? EventConstant.MergeBventId : Settings.SelectedBventId;
            condition.SortSetting = Settings.GetAttendeeSortSetting();
            // Only the first page of ten is fetched, and only the first match's name is reported.
            var items = clientApi.GetPaginatedAttendeesAsync(1, 10, bventId, condition).GetAwaiter().GetResult();
            if (items != null && !items.List.IsEmpty())
            {
                // Here isSuccess false marks a possible duplicate rather than an error; the
                // message names the existing attendee and asks whether to continue.
                resultModel.isSuccess = false;
                resultModel.msg = "手机号/邮箱与系统中（" + items.List.First().FullName + "）相同，是否继续添加";
            }
            return JsonConvert.SerializeObject(resultModel);
        }



        public string GetFields(string regPathId)
        {
            // Fields cached on the selected event are used when present; a null or empty set falls
            // back to the API using the selected event id.
            IEnumerable<BventField> bventFields = Settings.SelectedBvent?.BventFields;
            if (bventFields == null || !bventFields.Any())
            {
                var bventClientApi = WebApiClient.HttpApi.Resolve<IBventClientApi>();
                bventFields = bventClientApi.GetBventFieldsAsync(Settings.SelectedBventId).GetAwaiter()
                    .GetResult();
            }

            List<RegFieldViewModel> result = new List<RegFieldViewModel>();
            // Exact match on regPathId; when nothing matches, the result serializes as an empty
            // array.
            var sourceBventField = bventFields.Where(p => p.RegPathId == regPathId);
            if (!sourceBventField.IsEmpty())
            {
                foreach (var item in sourceBventField)
                {
                    // Options, minLength, showValue and isRelDataSource get fixed values, and a
                    // missing MaxLength becomes 0.
                    RegFieldViewModel viewModel = new RegFieldViewModel()
                    {
                        id = item.Id,
                        defaultValue = item.DefaultValue,
                        description = item.Description,
                        displayName = item.DisplayName,
                        fieldId = item.FieldId,
                        fieldName = item.FieldName,
                        options = null,
                        fieldType = item.FieldType,
                        fileExtensionsData = item.FileExtensions,
                        sortId = item.SortId,
                        groupName = item.GroupName,
                        showValue = "",
                        isShow = item.IsShow(),
                        isForbidden = item.IsForbidden(),
                        isGlobalRoaming = item.IsGlobalRoaming(),
                        isNeeded = item.IsNeeded(),
                        isRelDataSource = false,
                        isShowDetailAddress = item.IsShowDetailAddress(),
                        regPathId = item.RegPathId,
                        placeholder = item.PlaceHolder,
                        maxLength = item.MaxLength ?? 0,
                        minLength = 0,
                        fieldGroup = item.FieldGroup
                    };
                    // Each JSON-string property is parsed in its own try block, so one bad value
                    // only leaves that property unset and is logged.
                    if (!item.Options.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            var options = JsonConvert.DeserializeObject<List<RegFieldOptionViewModel>>(item.Options);
                            // An empty options list leaves fieldOptions unset rather than empty.
                            if (!options.IsEmpty())
                            {
                                viewModel.fieldOptions = options;
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error<AddAttendeePresenter>("GetFields Options", e);
                        }

                    }
                    if (!item.OpenFunctionalVerificationTagsStr.IsNullOrWhiteSpace())
                    {
                        try
                        {

                            var openVerifyTags = JsonConvert.DeserializeObject<List<int>>(item.OpenFunctionalVerificationTagsStr);
                            // The CheckInInterface tag is removed once and then appended only for
                            // FullName and Mobile. For example, [CheckInInterface, X] on Email
                            // becomes [X], and [X] on Mobile becomes [X, CheckInInterface].
                            if (openVerifyTags.Contains((int)FunctionalVerificationTag.CheckInInterface))
                            {
                                openVerifyTags.Remove((int)FunctionalVerificationTag.CheckInInterface);
                            }
                            if (item.FieldName == "FullName"
                                || item.FieldName == "Mobile")
                            {
                                openVerifyTags.Add((int)FunctionalVerificationTag.CheckInInterface);
                            }
                            // If removing the tag empties the list, the property stays unset.
                            if (!openVerifyTags.IsEmpty())
                            {
                                viewModel.openFunctionalVerificationTags = openVerifyTags.ToArray();
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error<AddAttendeePresenter>("GetFields OpenFunctionalVerificationTags", e);
                        }

                    }
                    if (!item.VerifyCombinatorialTagsStr.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            var openCombintorialTags = JsonConvert.DeserializeObject<List<int>>(item.VerifyCombinatorialTagsStr);
                            if (!openCombintorialTags.IsEmpty())
                            {
                                viewModel.verifyCombinatorialTags = openCombintorialTags.ToArray();
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error<AddAttendeePresenter>("GetFields VerifyCombinatorialTags", e);
                        }

                    }
                    if (!item.FileExtensionsDataStr.IsNullOrWhiteSpace())
                    {
                        try
                        {
                            var fileExtens = JsonConvert.DeserializeObject<List<FileExtensionsViewModel>>(item.FileExtensionsDataStr);
                            if (!fileExtens.IsEmpty())
                            {
                                // Copies value into code and label into codeName so the page can
                                // read either name pair.
                                fileExtens.ForEach(p =>
                                {
                                    p.code = p.value;
                                    p.codeName = p.label;
                                });
                                viewModel.fileExtensions = fileExtens.ToArray();
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Error<AddAttendeePresenter>("GetFields FileExtensions", e);
                        }

                    }
                    result.Add(viewModel);
                }

            }

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Returns an empty string, not an empty array, when the event has no attendee types.
        /// </summary>
        public string AttendeeTypes()
        {
            var attendeeTypes = BventModel.GetBventAttendeeTypesAsync().GetAwaiter().GetResult();
            if (attendeeTypes.IsEmpty())
            {
                return "";
            }

            var isMaster = Settings.SelectedBvent.IsMaster;
            List<SkuItem> skuItems = null;
            // Agenda items are loaded only for a master event; skuItems stays null otherwise, but
            // every later use also requires isMaster.
            if (isMaster)
            {
                // With no sub events the list is empty, so no items get attached to any type.
                if (Settings.SubBventList.IsEmpty())
                {
                    skuItems = new List<SkuItem>();
                }
                else
                {
                    skuItems = AttendeeModel.GetBventAgendasAsync().GetAwaiter().GetResult();
                    List<string> bventIds = null;
                    // For the exhibition industry, only sub events flagged as master count; for
                    // any other industry, every sub event counts.
                    if (Settings.SelectedBvent.IndustryType == IndustryType.Exhibition.Code)
                    {
                        bventIds = Settings.SubBventList.Where(p => p.IsMaster)
                            .Select(p => p.Id)
                            .ToList();
                    }
                    else
                    {
                        bventIds = Settings.SubBventList.Select(p => p.Id)
                            .ToList();
                    }
                    // Keeps agenda items whose relation event id is in the chosen sub event id
                    // list.
                    skuItems = skuItems.Where(p => bventIds.Contains(p.AgandaRelationBventId))
                            .ToList();
                }

            }


            List<AttendeeTypePageModel> typePageModels = new List<AttendeeTypePageModel>();
            // Only types that have a registration path and belong to the personal group category
            // reach the page.
            foreach (var item in attendeeTypes.Where(p => !p.RegPathId.IsNullOrWhiteSpace()
            && p.GroupCategoriesCode == AttendeeTypeGroupCategory.Personal.Code))
            {
                AttendeeTypePageModel typePageModel = new AttendeeTypePageModel()
                {
                    id = item.Id,
                    name = item.Name,
                    language = item.Language,
                    regPathId = item.RegPathId
                };
                if (isMaster && !item.Items.IsEmpty())
                {
                    foreach (var itemSub in item.Items)
                    {
                        // Each type item is matched to an agenda item by id; unmatched items are
                        // dropped. The id comes from the agenda item and the name from the type
                        // item.
                        var sku = skuItems.FirstOrDefault(p => p.Id == itemSub.ItemId);
                        if (sku != null)
                        {
                            typePageModel.items.Add(new ItemPageModel()
                            {
                                id = sku.Id,
                                name = itemSub.Name
                            });
                        }

                    }
                }
                // Tickets are listed for master and non-master events alike.
                if (!item.Tickets.IsEmpty())
                {
                    typePageModel.tickets = item.Tickets.Select(ticket => new TicketPageModel()
                    {
                        id = ticket.ItemId,
                        name = ticket.Name
                    }).ToList();
                }

                typePageModels.Add(typePageModel);
            }
            return JsonConvert.SerializeObject(typePageModels);
        }

        public string GetTree()
        {

            // The file content is returned raw without parsing; a missing file gives an empty
            // string.
            var pFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CountryProvinceCity.json");
            string jsonStrTree;
            if (File.Exists(pFile))
            {
                using (StreamReader Stream = new StreamReader(pFile))
                {
                    jsonStrTree = Stream.ReadToEnd();
                }
            }
            else
            {
                return "";
            }
            return jsonStrTree;
        }

        public string GetInternationalAreaCodes()
        {

            // Same pattern as GetTree: raw file text, or an empty string when the file is absent.
            var pFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InternationalAreaCodes.json");
            string jsonStrTree;
            if (File.Exists(pFile))
            {
                using (StreamReader Stream = new StreamReader(pFile))
                {
                    jsonStrTree = Stream.ReadToEnd();
                }
            }
            else
            {
                return "";
            }
            return jsonStrTree;
        }

        public string UploadBase64File(string json)
        {
            var request = JsonConvert.DeserializeObject<UploadAvatarRequest>(json);
            // The event id in the payload is always replaced with the selected event's id.
            request.BventId = Settings.SelectedBventId;
            var clientApi = WebApiClient.HttpApi.Resolve<IAttendeeClientApi>();
            var uploadResult = clientApi.UploadBase64FileAsync(request).GetAwaiter().GetResult();
            var result = new UploadAvatarResponseViewModel();
            // A null upload result still returns a serialized view model with default values.
            if (uploadResult != null)
            {
                result.absoluteUrl = uploadResult.AbsoluteUrl;
                result.bventId = uploadResult.BventId;

                result.byteLength = uploadResult.ByteLength;
                result.createdDate = uploadResult.CreatedDate;

                result.extension = uploadResult.Extension;
                result.fileName = uploadResult.FileName;
                result.fullPath = uploadResult.FullPath;
                result.id = uploadResult.Id;
                result.isImage = uploadResult.IsImage;

                result.mime = uploadResult.Mime;
                result.password = uploadResult.Password;
                result.refId = uploadResult.RefId;
                result.refType = uploadResult.RefType;
                result.relativeUrl = uploadResult.RelativeUrl;
                result.remarks = uploadResult.Remarks;
                result.storagePath = uploadResult.StoragePath;
                // The storage type enum is sent to the page as its integer value.
                result.storageType = (int)uploadResult.StorageType;
                result.taskId = uploadResult.TaskId;
                result.transcodePath = uploadResult.TranscodePath;
                result.transcodeStatus = uploadResult.TranscodeStatus;
                result.uploadedBy = uploadResult.UploadedBy;
            }
            return JsonConvert.SerializeObject(result);
        }

        public string GetPurchaseIntentionList()
        {
            var clientApi = WebApiClient.HttpApi.Resolve<IAttendeeClientApi>();
            List<PurchaseIntentionViewModel> result = new List<PurchaseIntentionViewModel>();
            var intentions = clientApi.GetPurchaseIntentionListAsync().GetAwaiter().GetResult();
            if (!intentions.IsEmpty())
            {
                // Entries with a blank ParentId are the roots, and each root is expanded
                // recursively.
                foreach (var item in intentions.Where(p => p.ParentId.IsNullOrWhiteSpace()))
                {
                    result.Add(BuildIntentions(item, intentions));
                }
            }

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Builds one node with value from Code and label from Name, then recurses into entries
        /// whose ParentId equals this Id. For example, A (root), B (parent A) and C (parent B)
        /// become A with child B, which has child C. The whole list is scanned at every node.
        /// </summary>
        private PurchaseIntentionViewModel BuildIntentions(PurchaseIntention intention, List<PurchaseIntention> list)
        {
            var result = new PurchaseIntentionViewModel()
            {
                value = intention.Code,
                label = intention.Name
            };
            var children = list.Where(p => p.ParentId == intention.Id).ToList();
            if (!children.IsEmpty())
            {
                foreach (var item in children)
                {
                    result.children.Add(BuildIntentions(item, list));
                }
            }

            return result;
        }
    }
}
