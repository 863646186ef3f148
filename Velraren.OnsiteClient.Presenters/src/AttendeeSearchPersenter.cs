/*
 * Builds the list of fields the attendee search view can filter on and sorts them into the view's
 * group tabs. DoInitView must run first: it stores the bvent id, the allowed field types, the
 * excluded registration field names and the group map on the view, and creates one empty list per
 * group. InitSearchView then calls GetAllFieldsAsync. That method joins the built-in "Normal"
 * fields, the built-in "System" fields and the event's registration fields from BventFieldModel,
 * after removing any registration field that is excluded, a duplicate of a built-in name, or a
 * checkbox. Option maps held in this class's fields are attached as DicOptions, and some are also
 * serialized to JSON Options by SerializeDicOptions.
 */
using Autofac;
using Velraren.OnsiteClient.AppInfrastructure;
using static Velraren.OnsiteClient.AppInfrastructure.ClientRuntimes;
using Velraren.OnsiteClient.AppInfrastructure.Resource;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Views;
using Velraren.OnsiteClient.Infrastructure.Extensions;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Presenters
{
    /// <summary>
    /// Presenter over AttendeeCondition whose base receives the attendee condition model; it also
    /// uses the bvent field model and the bvent model.
    /// </summary>
    public class AttendeeSearchPersenter : AbstractPresenterBase<AttendeeCondition>
    {
        /// <summary>
        /// Same object as CurrentModel, cast once in the constructor so callers need no repeated
        /// casts.
        /// </summary>
        protected IAttendeeConditionModel AttendeeConditionModel { get; }
        protected IBventFieldModel BventFieldModel { get; }
        protected IBventModel BventModel { get; }
        protected IAttendeeSearchView AttendeeSearchView { get; }

        /// <summary>
        /// Code-to-label map for attendee roles, built once per presenter instance; the
        /// AttendeeRole system field uses it both as DicOptions and, serialized, as Options.
        /// </summary>
        private readonly Dictionary<string, string> AttendeeRoles = ResourceVisitor.ReplaceEnumResourceString<AttendeeRole>();
        /// <summary>
        /// 打印状态
        /// </summary>
        private readonly Dictionary<string, string> PrintCountStatus = new Dictionary<string, string>
        {
             {"1" ,ResourceVisitor.GetString("System_Enum_PrintStatus_Printed","已打印") },
             {"0" ,ResourceVisitor.GetString("System_Enum_PrintStatus_NotPrinted","未打印") },
             {"100" ,ResourceVisitor.GetString("System_Enum_PrintStatus_Reprinted","重复打印") }
        };
        /// <summary>
        /// RFID状态
        /// </summary>
        private readonly Dictionary<string, string> RfidCodeStatus = new Dictionary<string, string>
        {
             {"1" ,ResourceVisitor.GetString("System_Enum_RfidStatus_Matched","已匹配") },
             {"0" ,ResourceVisitor.GetString("System_Enum_RfidStatus_NotMatched","未匹配") },
        };
        /// <summary>
        /// 接待状态
        /// </summary>
        private readonly Dictionary<string, string> ReceptionStatus = ResourceVisitor.ReplaceEnumResourceString<ReceptionStatus>();
        /// <summary>
        /// Each of these enum-derived maps becomes the DicOptions of one search field; DataSources
        /// is shared by three fields (DataSources, DistributionCode and DistributionName).
        /// </summary>
        private readonly Dictionary<string, string> AuditStatus = ResourceVisitor.ReplaceEnumResourceString<AuditStatus>();
        private readonly Dictionary<string, string> PayStatus = ResourceVisitor.ReplaceEnumResourceString<PayStatus>();
        private readonly Dictionary<string, string> DataSources = ResourceVisitor.ReplaceEnumResourceString<DataSource>();
        private readonly Dictionary<string, string> CheckinStatus = ResourceVisitor.ReplaceEnumResourceString<CheckinStatus>();
        private readonly Dictionary<string, string> AttendStatus = ResourceVisitor.ReplaceEnumResourceString<AttendStatus>();
        private readonly Dictionary<string, string> Status = ResourceVisitor.ReplaceEnumResourceString<RegStatus>();
        private readonly Dictionary<string, string> BackgroundReviewStatus = ResourceVisitor.ReplaceEnumResourceString<BgAuditStatus>();
        /// <summary>
        /// Keys are the codes a search on CertificateStatus can offer, so only these three states,
        /// "2", "3" and "4", are selectable.
        /// </summary>
        private readonly Dictionary<string, string> CertificateStatusOptions = new Dictionary<string, string>
        {
             {"2" ,ResourceVisitor.GetString("System_Enum_CertificateStatus_Normal","未制证") },
             {"3" ,ResourceVisitor.GetString("System_Enum_CertificateStatus_Printed","已制证") },
             {"4" ,ResourceVisitor.GetString("System_Enum_CertificateStatus_Received","已领取") }
        };
        /// <summary>
        /// Attached only when the event's registration fields contain one named "IdType"; see
        /// GetAllFieldsAsync.
        /// </summary>
        private readonly Dictionary<string, string> IdType = ResourceVisitor.ReplaceEnumResourceString<IdType>();

        /// <summary>
        /// Used for the AvatarFaceSyncStatus registration field, which is also switched to a Select
        /// when present.
        /// </summary>
        private readonly Dictionary<string, string> FaceSyncStatus = ResourceVisitor.ReplaceEnumResourceString<FaceSyncStatus>();


        /// <summary>
        /// Used for the OrderPayWay registration field, which is likewise switched to a Select.
        /// </summary>
        private readonly Dictionary<string, string> OrderPayWay = ResourceVisitor.ReplaceEnumResourceString<PaymentType>();

        /// <summary>
        /// Shared by both the ReturnTransport and ArrivalTransport registration fields; the same
        /// dictionary instance is assigned to each.
        /// </summary>
        private readonly Dictionary<string, string> TransportType = ResourceVisitor.ReplaceEnumResourceString<TransportType>();
        
        /// <summary>
        /// The base constructor stores the view and the condition model as CurrentView and
        /// CurrentModel, and the casts below rely on that.
        /// </summary>
        public AttendeeSearchPersenter(IViewBase view) : base(view, ModelContainer.GetComponent<IAttendeeConditionModel>())
        {
            // Both models are resolved from ModelContainer rather than injected, so the container
            // must be built before any presenter is created.
            BventFieldModel = ModelContainer.GetComponent<IBventFieldModel>();
            BventModel = ModelContainer.GetComponent<IBventModel>();
            AttendeeConditionModel = (IAttendeeConditionModel)CurrentModel;
            // Direct cast: a view that does not implement IAttendeeSearchView throws
            // InvalidCastException here instead of failing later.
            AttendeeSearchView = (IAttendeeSearchView)CurrentView;
        }

        protected override void DoInitView(params string[] args)
        {
            // The id is copied onto the view; every BventField built later takes its BventId from
            // this copy, and GetRegFieldsAsync queries with it.
            AttendeeSearchView.BventId = Settings.SelectedBventId;
            // Whitelist used only in InitSearchView's final loop: a field whose FieldType is not
            // listed still goes into AllFields but into no SearchFields group.
            AttendeeSearchView.IncludeFieldType = new List<string>() { "Radio", "Checkbox", "Textbox", "Textarea", "RichText",
                                                            "DateTime","Numeric", "Decimal", "Select", "Date", "Time", "ProvincesCityAreaAddress"
                ,"AttendeeType"};

            // Applies only to registration fields fetched from the model; built-in Normal and
            // System fields are never filtered by this list.
            AttendeeSearchView.ExcludeFieldName = new List<string>() {
                "Address", "Country", "Province", "City", "Area",
                "HotelAddress",
                "TicketName", "AttendedTime", "InviteFromUserId", "InviteName"
            };
            // Keys must match the FieldGroup values of the fields; the "Other" key is required
            // because InitSearchView uses it as the fallback list, and without it the fallback
            // would throw KeyNotFoundException.
            AttendeeSearchView.FieldGroups = new Dictionary<string, string>() {
                {"Normal" ,"常用字段" },
                {"System" ,"系统字段" },
                {"Basic" ,"基本信息" },
                {"Accommodation" ,"酒店信息" },
                {"Traffic" ,"交通信息" },
                {"Other" ,"其他信息" }
            };
            // A new dictionary is made on each call, which discards any groups filled by an
            // earlier InitSearchView.
            AttendeeSearchView.SearchFields = new Dictionary<string, List<BventField>>();

            // Pre-creating one list per group lets InitSearchView index SearchFields[group]
            // directly without first checking that the key exists.
            foreach (var f in AttendeeSearchView.FieldGroups)
            {
                AttendeeSearchView.SearchFields.Add(f.Key, new List<BventField>());
            }
        }
        /// <summary>
        /// Turns a code-to-label map into a JSON array of RegPathFieldsOption; a null or empty map
        /// gives an empty array. Example: {"a":"A"," ":"B"} yields one option, with Code "a" and
        /// OptionDescribe "A".
        /// </summary>
        private string SerializeDicOptions(Dictionary<string, string> dicOptions)
        {
            List<RegPathFieldsOption> options = new List<RegPathFieldsOption>();
            if (dicOptions != null && dicOptions.Any())
            {
                foreach (var dict in dicOptions)
                {
                    // Keys that are blank or whitespace are dropped, but blank labels are kept.
                    if (!string.IsNullOrWhiteSpace(dict.Key))
                    {
                        options.Add(new RegPathFieldsOption()
                        {
                            Code = dict.Key,
                            OptionDescribe = dict.Value
                        });
                    }
                }
            }
            return JsonConvert.SerializeObject(options);
        }

        /// <summary>
        /// Builds the nine fixed "Normal" fields, then prepends the conditional ones with
        /// Insert(0). Each insert goes to the front, so the final order is the reverse of the
        /// insertion order: exhibitor types, other bvents, attendee types, background review, then
        /// the nine fixed fields. The fixed Select fields carry only DicOptions, while the
        /// prepended Checkbox fields also carry serialized Options.
        /// </summary>
        private async Task<List<BventField>> GetNormalFields()
        {
            List<BventField> bventFields = new List<BventField>(){
                new BventField()
                {
                  // Here and in most fields the Id is "Field_" plus the FieldName.
                  // GetAllFieldsAsync removes duplicates by FieldName, not by Id.
                  Id= "Field_Status",
                 FieldName = "Status",
                 DisplayName= ResourceVisitor.GetString("EventFields_AttendeeStatus","报名状态"),
                 BventId =  AttendeeSearchView.BventId,
                 FieldType = "Select",
                FieldGroup =  "Normal",
                DicOptions = Status
                },
                new BventField()
                {
                  Id= "Field_PayStatus",
                 FieldName = "PayStatus",
                 DisplayName=ResourceVisitor.GetString("EventFields_PayStatus","支付状态"),
                 BventId =  AttendeeSearchView.BventId,
                FieldGroup =  "Normal",
                 FieldType = "Select",
                 DicOptions = PayStatus
                },
                new BventField()
                {
                  Id= "Field_AuditStatus",
                 FieldName = "AuditStatus",
                 DisplayName=ResourceVisitor.GetString("EventFields_AuditStatus","审核状态"),
                 BventId =  AttendeeSearchView.BventId,
                FieldGroup =  "Normal",
                 FieldType = "Select",
                 DicOptions = AuditStatus
                },
                new BventField()
                {
                  Id= "Field_CheckinStatus",
                 FieldName = "CheckinStatus",
                 DisplayName=ResourceVisitor.GetString("EventFields_CheckinStatus","签到状态"),
                 BventId =  AttendeeSearchView.BventId,
                FieldGroup =  "Normal",
                 FieldType = "Select",
                DicOptions = CheckinStatus
                },
                  new BventField()
                {
                  Id= "Field_AttendStatus",
                 FieldName = "AttendStatus",
                 DisplayName=ResourceVisitor.GetString("EventFields_AttendStatus","入场状态"),
                 BventId =  AttendeeSearchView.BventId,
                FieldGroup =  "Normal",
                 FieldType = "Select",
                 DicOptions = AttendStatus
                },
                  new BventField()
                {
                  Id= "Field_PrintCount",
                 FieldName = "PrintCount",
                 DisplayName=ResourceVisitor.GetString("EventFields_PrintStatus","打印胸卡"),
                 BventId =  AttendeeSearchView.BventId,
                FieldGroup =  "Normal",
                 FieldType = "Select",
                 DicOptions = PrintCountStatus
                },
                  new BventField()
                  {
                      Id= "Field_RfidCode",
                     FieldName = "RfidCode",
                     DisplayName= ResourceVisitor.GetString("EventFields_RFIDStatus","匹配RFID"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "Normal",
                     FieldType = "Select",
                     DicOptions = RfidCodeStatus
                  },
                  new BventField()
                  {
                      Id= "Field_RecipientNumber",
                     FieldName = "RecipientNumber",
                     DisplayName=ResourceVisitor.GetString("EventFields_RecipientNumber","领证单号"),
                     BventId =  AttendeeSearchView.BventId,
                     FieldType = "Textbox",
                    FieldGroup =  "Normal"
                  },
                    new BventField()
                    {
                        Id= "Field_CertificateStatus",
                       FieldName = "CertificateStatus",
                       DisplayName= ResourceVisitor.GetString("EventFields_CertificateStatus","证件状态"),
                       BventId =  AttendeeSearchView.BventId,
                      FieldGroup =  "Normal",
                       FieldType = "Select",
                       DicOptions = CertificateStatusOptions
                    }
            };
            // Reads Settings.SelectedBvent without a null check, so that setting must already be
            // loaded before this method runs.
            if (Settings.SelectedBvent.IsOpenBackgroundAudit)
                bventFields.Insert(0, new BventField()
                {
                    Id = "Field_BackgroundReviewStatus",
                    FieldName = "BackgroundReviewStatus",
                    DisplayName = ResourceVisitor.GetString("EventFields_BgAuditStatus", "背审状态"),
                    BventId = AttendeeSearchView.BventId,
                    FieldType = "Select",
                    FieldGroup = "Normal",
                    DicOptions = BackgroundReviewStatus
                });
            // Awaited before the next settings check; a null or empty result means no
            // AttendeeTypeId field is added.
            var attendeeTypes = await BventModel.GetAttendeeTypesWithExhibitorMemberAsync();
            if (attendeeTypes != null && attendeeTypes.Any())
            {
                bventFields.Insert(0, new BventField()
                {
                    Id = "Field_AttendeeTypeId",
                    FieldName = "AttendeeTypeId",
                    DisplayName = ResourceVisitor.GetString("EventFields_AttendeeTypeName", "人群类别"),
                    BventId = AttendeeSearchView.BventId,
                    FieldType = "Checkbox",
                    FieldGroup = "Normal",
                    DicOptions = attendeeTypes,
                    Options = SerializeDicOptions(attendeeTypes)
                });
            }

            // Offers the other bvents in SubBventList as a checkbox searched under FieldName
            // "BventId". Example: a list of A (the selected bvent), B and C gives options B and C
            // with their titles. A list that holds only A adds no field.
            if (Settings.SubBventList != null)
            {
                if (Settings.SubBventList.Any(x => x.Id != Settings.SelectedBventId))
                {
                    // ToDictionary throws ArgumentException if two of the remaining entries share
                    // an Id.
                    Dictionary<string, string> subs = Settings.SubBventList
                         .Where(x => x.Id != Settings.SelectedBventId).ToDictionary(x => x.Id, x => x.Title);
                    bventFields.Insert(0, new BventField()
                    {
                        Id = "Field_SubBventList",
                        FieldName = "BventId",
                        DisplayName = ResourceVisitor.GetString("DataManage_Title_SelectBvent", "同期会议"),
                        BventId = AttendeeSearchView.BventId,
                        FieldType = "Checkbox",
                        FieldGroup = "Normal",
                        DicOptions = subs,
                        Options = SerializeDicOptions(subs)
                    });
                }
            }
            // Added last, so this field ends up first in the returned list when exhibitor types
            // exist.
            var exhibitorTypes = await BventModel.GetExhibitorTypesAsync();
            if (exhibitorTypes != null && exhibitorTypes.Any())
            {
                bventFields.Insert(0, new BventField()
                {
                    Id = "Field_AttendeeOrganizationTypeId",
                    FieldName = "AttendeeOrganizationTypeId",
                    DisplayName = ResourceVisitor.GetString("EventFields_ExhibitorTypeName", "展商类别"),
                    BventId = AttendeeSearchView.BventId,
                    FieldType = "Checkbox",
                    FieldGroup = "Normal",
                    DicOptions = exhibitorTypes,
                    Options = SerializeDicOptions(exhibitorTypes)
                });
            }

            return bventFields;
        }
        /// <summary>
        ///  System Fields
        /// </summary>
        /// <returns></returns>
        private List<BventField> GetSystemFields()
        {
            // Synchronous builder for the eleven fixed "System" fields; four more are appended for
            // exhibition events. It reads AttendeeSearchView.Tickets at call time, so tickets must
            // be on the view before this runs. If Tickets is null, that field gets no DicOptions
            // and Options of "[]".
            List<BventField> bventFields = new List<BventField>()
            {
                new BventField()
                  {
                      Id= "Field_TicketId",
                     FieldName = "TicketId",
                     DisplayName= ResourceVisitor.GetString("EventFields_TicketName","门票名称"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                    DicOptions = AttendeeSearchView.Tickets,
                    Options = SerializeDicOptions(AttendeeSearchView.Tickets),
                     FieldType = "Checkbox"
                  },
                  new BventField()
                  {
                      Id= "Field_CheckinTime",
                     FieldName = "CheckinTime",
                     DisplayName= ResourceVisitor.GetString("EventFields_CheckinTime","签到时间"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "DateTime"
                  },
                  new BventField()
                  {
                      Id= "Field_CheckinCode",
                     FieldName = "CheckinCode",
                     DisplayName= ResourceVisitor.GetString("EventFields_CheckinCode","签到码"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "Textbox"
                  },
                  new BventField()
                  {
                      Id= "Field_AttendeeRole",
                     FieldName = "AttendeeRole",
                     DisplayName= ResourceVisitor.GetString("EventFields_AttendeeRole","参会人角色"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "Checkbox",
                    DicOptions = AttendeeRoles,
                    Options = SerializeDicOptions(AttendeeRoles)
                  },
                  new BventField()
                  {
                      Id= "Field_CreatedDate",
                     FieldName = "CreatedDate",
                     DisplayName= ResourceVisitor.GetString("EventFields_CreatedDate","报名时间"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "DateTime"
                  },
                  new BventField()
                  {
                      Id= "Field_ReceptionStatus",
                     FieldName = "ReceptionStatus",
                     DisplayName= ResourceVisitor.GetString("EventFields_ReceptionStatus","接待状态"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "Select",
                     DicOptions = ReceptionStatus
                  },
                  new BventField()
                  {
                      Id= "Field_InvitationCode",
                     FieldName = "InvitationCode",
                     DisplayName=ResourceVisitor.GetString("EventFields_InvitationCode","邀约码"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     FieldType = "Textbox"
                  },
                  new BventField()
                  {
                      Id= "Field_DataSources",
                     FieldName = "DataSources",
                      DisplayName=ResourceVisitor.GetString("EventFields_DataSources","数据来源"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                    FieldType = "Select",
                     DicOptions = DataSources
                  },
                  new BventField()
                  {
                      Id= "Field_DistributionCode",
                     FieldName = "DistributionCode",
                     DisplayName = ResourceVisitor.GetString("EventFields_DistributionCode","渠道码"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                     DicOptions = DataSources,
                     FieldType = "Textbox"
                  },
                  new BventField()
                  {
                      Id= "Field_DistributionName",
                     FieldName = "DistributionName",
                     DisplayName = ResourceVisitor.GetString("EventFields_DistributionName","渠道名称"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                    DicOptions = DataSources,
                    FieldType = "Textbox"
                  },
                  new BventField()
                  {
                      Id= "Field_BelongAttendeeOrgName",
                     FieldName = "BelongAttendeeOrgName",
                     DisplayName = ResourceVisitor.GetString("EventFields_BelongAttendeeOrgName","团体名称"),
                     BventId =  AttendeeSearchView.BventId,
                    FieldGroup =  "System",
                    FieldType = "Textbox"
                  }
            };

            // Uses Add, not Insert, so these fields follow the fixed ones. The gate is
            // Settings.IsExhibitionBvent, a different setting from the IndustryType check in
            // InitSearchView.
            if (Settings.IsExhibitionBvent)
            {
                bventFields.Add(new BventField()
                {
                    Id = "Field_BatchNo",
                    FieldName = "BatchNo",
                    DisplayName = ResourceVisitor.GetString("EventFields_BatchNo", "批次号"),
                    BventId = AttendeeSearchView.BventId,
                    FieldGroup = "System",
                    FieldType = "Textbox"
                });
                // The Id is shorter than the FieldName here; duplicate removal against
                // registration fields uses the FieldName "AttendeeOrganizationContactsPhone".
                bventFields.Add(new BventField()
                {
                    Id = "Field_OrgContactPhone",
                    FieldName = "AttendeeOrganizationContactsPhone",
                    DisplayName = ResourceVisitor.GetString("EventFields_AttendeeOrganizationContactsPhone", "联系人电话"),
                    BventId = AttendeeSearchView.BventId,
                    FieldGroup = "System",
                    FieldType = "Textbox"
                });
                bventFields.Add(new BventField()
                {
                    Id = "Field_OrgContactEmail",
                    FieldName = "AttendeeOrganizationContactsEmail",
                    DisplayName = ResourceVisitor.GetString("EventFields_AttendeeOrganizationContactsEmail", "联系人邮箱"),
                    BventId = AttendeeSearchView.BventId,
                    FieldGroup = "System",
                    FieldType = "Textbox"
                });
                bventFields.Add(new BventField()
                {
                    Id = "Field_OrgBoothNumber",
                    FieldName = "AttendeeOrganizationBoothNumber",
                    DisplayName = ResourceVisitor.GetString("EventFields_AttendeeOrganizationBoothNumber", "展位号"),
                    BventId = AttendeeSearchView.BventId,
                    FieldGroup = "System",
                    FieldType = "Textbox"
                });
            }
            return bventFields;
        }

        /// <summary>
        /// Result order is Normal fields, then System fields, then the filtered registration
        /// fields, and InitSearchView keeps this order within each group.
        /// </summary>
        private async Task<List<BventField>> GetAllFieldsAsync()
        {

            List<BventField> bventFields = new List<BventField>();
            var normalfileds = await GetNormalFields();
            bventFields.AddRange(normalfileds);
            bventFields.AddRange(GetSystemFields());
            // A null from the model becomes an empty list, so the Any and First calls below always
            // have a list to work on.
            List<BventField> fields = await BventFieldModel.GetRegFieldsAsync(AttendeeSearchView.BventId) ?? new List<BventField>();
            if (!fields.IsEmpty())
            {
                // Three filters on registration fields: drop excluded names; drop any whose
                // FieldName is already used by a built-in field, so the built-in one wins; drop
                // every Checkbox registration field, while the built-in Checkbox fields remain.
                fields = fields.Where(p => !AttendeeSearchView.ExcludeFieldName.Contains(p.FieldName))
                    .Where(p => !bventFields.Select(x => x.FieldName).Contains(p.FieldName))
                    .Where(p => p.FieldType != "Checkbox")
                    .ToList();
            }

            // Option maps are attached by field name after filtering; First patches only the first
            // match if names repeat.
            if (fields.Any(p => p.FieldName == "IdType"))
            {
                fields.First(p => p.FieldName == "IdType").DicOptions = IdType;
            }
            // Forcing FieldType to "Select" means the field passes the IncludeFieldType whitelist
            // whatever type the model returned.
            if (fields.Any(p => p.FieldName == "AvatarFaceSyncStatus"))
            {
                var fieldFaceSyncStatus = fields.First(p => p.FieldName == "AvatarFaceSyncStatus");
                fieldFaceSyncStatus.DicOptions = FaceSyncStatus;
                fieldFaceSyncStatus.FieldType ="Select";
            }           
            // Same pattern as the face sync field: options come from the PaymentType map and the
            // type becomes "Select".
            if (fields.Any(p => p.FieldName == "OrderPayWay"))
            {
                var fieldOrderPayWay = fields.First(p => p.FieldName == "OrderPayWay");
                fieldOrderPayWay.DicOptions = OrderPayWay;
                fieldOrderPayWay.FieldType = "Select";
            }           
            // Only the options are set for the two transport fields; their FieldType is kept, so
            // they appear in a group only if that type is whitelisted.
            if (fields.Any(p => p.FieldName == "ReturnTransport"))
            {
                fields.First(p => p.FieldName == "ReturnTransport").DicOptions = TransportType;
            }           
            if (fields.Any(p => p.FieldName == "ArrivalTransport"))
            {
                fields.First(p => p.FieldName == "ArrivalTransport").DicOptions = TransportType;
            }

            // The patched registration fields go at the end, after all built-in fields.
            bventFields.AddRange(fields);
            return bventFields;
        }

        /// <summary>
        /// Public entry point that fills AllFields and the per-group SearchFields lists. It needs
        /// DoInitView to have run, because it reads SearchFields, FieldGroups and IncludeFieldType.
        /// Calling it again without DoInitView in between adds each field to its group a second
        /// time. An empty field list leaves AllFields as it was and the groups empty.
        /// </summary>
        public async Task InitSearchView()
        {

            List<BventField> bventFields = await GetAllFieldsAsync();
            if (!bventFields.IsEmpty())
            {
                // AllFields refers to the same list object as bventFields, so the Add below also
                // grows bventFields. Because that Add runs before the loop,
                // AttendeeOrganizationName (Textbox, group "Basic") reaches SearchFields["Basic"].
                AttendeeSearchView.AllFields = bventFields;

                // Exhibition is decided by comparing the bvent's IndustryType with
                // IndustryType.Exhibition.Code.
                if (Settings.SelectedBvent.IndustryType == IndustryType.Exhibition.Code)
                {
                    AttendeeSearchView.AllFields.Add(new BventField()
                    {
                        Id = "Field_AttendeeOrganizationName",
                        FieldName = "AttendeeOrganizationName",
                        DisplayName = ResourceVisitor.GetString("EventFields_AttendeeOrganizationName", "所属组织"),
                       BventId =  AttendeeSearchView.BventId,
                        FieldGroup = "Basic",
                        FieldType = "Textbox"
                    });
                }
                foreach (BventField p in bventFields)
                {
                    // Fields of a type outside the whitelist stay in AllFields but get no search
                    // group.
                    if (!AttendeeSearchView.IncludeFieldType.Contains(p.FieldType)) continue;
                    // ContainsKey throws ArgumentNullException when a field's FieldGroup is null,
                    // so every field must carry a group.
                    if (AttendeeSearchView.FieldGroups.ContainsKey(p.FieldGroup))
                    {
                        AttendeeSearchView.SearchFields[p.FieldGroup].Add(p);
                        continue;
                    }
                    // Fields whose group is not one of the six keys, for example a registration
                    // field with group "Custom", land under "Other".
                    AttendeeSearchView.SearchFields["Other"].Add(p);
                }
            }
        }
    }
}
