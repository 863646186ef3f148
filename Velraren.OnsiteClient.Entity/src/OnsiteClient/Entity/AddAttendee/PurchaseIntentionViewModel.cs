using System.Collections.Generic;

namespace OnsiteClient.Entity.AddAttendee
{
    /// <summary>
    /// 订票意向
    /// </summary>
    public class PurchaseIntentionViewModel
    {
        /// <summary>
        /// Id
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string label { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string labelEn { get; set; }

        /// <summary>
        /// 子级
        /// </summary>
        public List<PurchaseIntentionViewModel> children { get; set; }

        public PurchaseIntentionViewModel()
        {
            this.children = new List<PurchaseIntentionViewModel>();
        }
    }
}
