using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate.SearchQuerys
{
    /// <summary>
    /// 验证点观众查询查询对象
    /// </summary>
    public class CheckinPointAttendeeQuery
    {
        /// <summary>
        /// 主展会Id
        /// </summary>
        public string MainBventId { get; set; }

        /// <summary>
        /// 验证点Id
        /// </summary>
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 观众类型Id列表
        /// </summary>
        public List<string> AttendeeTypeIds { get; set; }

        /// <summary>
        /// 关键字查询，关键字包括：姓名、公司名称、手机号、邮箱地址、内部姓名、职称、微信、微博、QQ、邀约码、签到码等
        /// 查询姓名、证件号码、联系方式、签到码
        /// </summary>
        public string SearchQuery { get; set; }

        /// <summary>
        /// 是否已签到
        /// 参观日报到查询：1-只查询已签到；0-只查询未签到
        /// 参会签到查询：1-只查询已报到；0-只查询未报到
        /// </summary>
        public bool IsSignedIn { get; set; }

        public int PageSize { get; set; }

        public int PageNo { get; set; }
    }
}
