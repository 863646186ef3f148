using System.Collections.Generic;
using Velraren.OnsiteClient.Entity.Attributes;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 参会人类型
    /// </summary>
    public class AttendeeType : BaseBventEntity
    {
        public string Name { get; set; }

        /// <summary>
        /// 注册流程
        /// </summary>
        public string RegPathId { get; set; }

        [Ignore]
        public List<AttendeeTypeItem> Items { get; set; }

        /// <summary>
        /// Items的JSON
        /// </summary>
        public string ItemsStr { get; set; }

        [Ignore]
        public List<AttendeeTypeItem> Tickets { get; set; }

        /// <summary>
        /// Tickets的JSON
        /// </summary>
        public string TicketsStr { get; set; }

        [Ignore]
        public OrganizationType OrganizationType { get; set; }

        public string OrganizationTypeCode { get; set; }

        /// <summary>
        /// 分组类别(GroupCategoriesCodes)
        /// </summary>
        public string GroupCategoriesCode { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
    }
}
