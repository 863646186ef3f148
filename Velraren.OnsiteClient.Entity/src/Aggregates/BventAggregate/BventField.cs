/*
 * Describes one event field: its name, display name, FieldType and ProcessType codes, registration
 * path, order, default value and validation settings, with JSON strings for options, verification
 * tags and file extensions. BventField derives from BaseBventEntity and is the item type of
 * Bvent's two field lists. The static instances are fixed fields for badge and extension-screen
 * designs, and each of them sets only FieldName. The members marked Ignore are helpers used for
 * query and display.
 */
using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 活动字段
    /// </summary>
    public class BventField : BaseBventEntity
    {
        #region 胸卡/扩展屏设计用的固定字段

        /// <summary>
        /// Each fixed field sets only FieldName, so every other property keeps its default: SortId
        /// is 0, IsUsed is false and OpenFunctionalVerification is None. These are shared static
        /// instances, so a change to any of their properties is seen by every caller that uses
        /// them.
        /// </summary>
        public static readonly BventField EventTitleField = new BventField { FieldName = "EventTitle" };
        public static readonly BventField CustomTextField = new BventField { FieldName = "CustomText" };
        public static readonly BventField CodeImageField = new BventField { FieldName = "CodeImage" };
        public static readonly BventField BarCodeImageField = new BventField { FieldName = "BarCodeImage" };
        public static readonly BventField CustomImageField = new BventField { FieldName = "CustomImage" };
        public static readonly BventField CardImageField = new BventField { FieldName = "CardImage" };
        public static readonly BventField WeixinCardImageField = new BventField { FieldName = "WeixinCardImage" };
        public static readonly BventField SignImagePathField = new BventField { FieldName = "SignImagePath" };
        public static readonly BventField EventDateField = new BventField { FieldName = "EventDate" };
        public static readonly BventField AttendeeTypeField = new BventField { FieldName = "AttendeeType" };

        #endregion

        public string FieldName { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// 字段类型(FieldType)
        /// </summary>
        public string FieldType { get; set; }

        /// <summary>
        /// 报名流程类型(ProcessTypeEnum)
        /// </summary>
        public string ProcessType { get; set; }

        public string RegPathId { get; set; }

        public bool AllowEdit { get; set; }

        public bool IsUsed { get; set; }

        /// <summary>
        /// SortId is a plain int, so fields that are never given an order all share the value 0.
        /// </summary>
        public int SortId { get; set; }

        public string DefaultValue { get; set; }

        /// <summary>
        /// 选项(RegPathFieldsOption列表的JSON)
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// OpenFuncVerify is a Flags enum, so one value can combine several checks. For example,
        /// Need | Unique is 3, and testing for Show means checking the 4 bit.
        /// </summary>
        public OpenFuncVerify OpenFunctionalVerification { get; set; }

        /// <summary>
        /// 分组名、占位提示、最大长度
        /// </summary>
        public string GroupName { get; set; }

        public string PlaceHolder { get; set; }

        public int? MaxLength { get; set; }

        /// <summary>
        /// 功能校验标签、组合校验标签、文件扩展名(各为JSON)
        /// </summary>
        public string OpenFunctionalVerificationTagsStr { get; set; }

        public string VerifyCombinatorialTagsStr { get; set; }

        public string FileExtensionsDataStr { get; set; }

        /// <summary>
        /// 输入提示文本、字段Id(字段名 + groupId)、支持的上传文件类型
        /// </summary>
        public string Description { get; set; }

        public string FieldId { get; set; }

        public string FileExtensions { get; set; }

        /// <summary>
        /// 查询/显示用: 字段分组、选项字典、不可编辑(不存储)
        /// </summary>
        [Ignore]
        public string FieldGroup { get; set; }

        [Ignore]
        public Dictionary<string, string> DicOptions { get; set; }

        [Ignore]
        public bool DisableEdit { get; set; }
    }
}
