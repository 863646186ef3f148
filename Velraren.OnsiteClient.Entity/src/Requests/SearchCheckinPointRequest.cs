using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Requests
{
    public class SearchCheckinPointRequest
    {
        /// <summary>
        /// 所属会议id
        /// </summary>
        public string BventId { set; get; }

        /// <summary>
        /// 签到id
        /// </summary>
        public List<string> CheckinPointIds { set; get; }

        /// <summary>
        /// 当前页码，默认1
        /// </summary>
        public int PageNo { get; set; } = 1;

        /// <summary>
        /// 每页数据量大小，默认100000
        /// </summary>
        public int PageSize { get; set; } = 100000;
    }
}
