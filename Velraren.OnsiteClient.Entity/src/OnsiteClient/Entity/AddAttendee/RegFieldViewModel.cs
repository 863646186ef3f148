using System.Collections.Generic;

namespace OnsiteClient.Entity.AddAttendee
{
    public class RegFieldViewModel
    {
        public string id { get; set; }

        /// <summary>
        /// 字段的默认值
        /// </summary>
        public string defaultValue { get; set; }

        /// <summary>
        /// 字段的输入内容的提示文本
        /// </summary>
        public string description { get; set; }

        /// <summary>
        /// 字段的显示名
        /// </summary>
        public string displayName { get; set; }

        /// <summary>
        /// 字段名 + groupId
        /// </summary>
        public string fieldId { get; set; }

        /// <summary>
        /// 字段名
        /// </summary>
        public string fieldName { get; set; }

        /// <summary>
        /// 参会人字段组选项
        /// </summary>
        public string options { get; set; }


        /// <summary>
        /// 字段类型
        /// </summary>
        public string fieldType { get; set; }
        


        /// <summary>
        /// 字段支持的上传文件类型
        /// </summary>
        public string fileExtensionsData { get; set; }

        public int sortId { get; set; }

        public string groupName { get; set; }

        /// <summary>
        /// 前端显示的值
        /// </summary>
        public string showValue { get; set; }

        /// <summary>
        /// 是否显示这条字段
        /// </summary>
        public bool isShow { get; set; }
        /// <summary>
        /// 是否绑定权限
        /// </summary>
        public bool isForbidden { get; set; }

        /// <summary>
        /// 是否支持国内外区分
        /// </summary>
        public bool isGlobalRoaming { get; set; }

        public bool isNeeded { get; set; }

        public bool isRelDataSource { get; set; }

        public bool isShowDetailAddress { get; set; }

        public string regPathId { get; set; }

        public string placeholder { get; set; }

        public int maxLength { get; set; }
        public int minLength { get; set; }

        public string fieldGroup { get; set; }

        public string extendTextValue { get; set; }



        /// <summary>
        /// 会议分组
        /// </summary>
        public List<RegFieldOptionViewModel> fieldOptions { get; set; } = new List<RegFieldOptionViewModel>();


        /// <summary>
        /// 必填功能验证
        /// </summary>
        public int[] openFunctionalVerificationTags { get; set; } = new int[] {};

        /// <summary>
        /// 组合验证
        ///1	只能字母和数字
        /// 2	只能字母、数字、英文下划线
        /// 3	只能字母、数字、汉字
        /// 4	只能字母、数字、汉字、英文下划线
        /// 5	只能填写数字
        /// 6	只能填写字母
        /// 7	只能填写汉字
        /// </summary>
        public int[] verifyCombinatorialTags { get; set; } = new int[] {};

        public FileExtensionsViewModel[] fileExtensions
        {
            get; set;
        } = new FileExtensionsViewModel[] { };
    }
}
