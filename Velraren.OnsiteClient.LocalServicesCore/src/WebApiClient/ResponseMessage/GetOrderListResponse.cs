/*
 * Order list returned by the remote service. Each order has an id, a status string and two item
 * lists: custom items with decimal quantities and hotel items with integer quantities.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage
{
    public class GetOrderListResponse
    {
        public List<OnlineOrderModel> List { get; set; }
    }

    public class OnlineOrderModel
    {
        public string OrderId { get; set; }
        public string OrderStatus { get; set; }
        public List<OnlineItemModel> Items { get; set; }//自定义
        public List<OnlineHotelItemModel> HotelItems { get; set; }//酒店
    }

    public class OnlineItemModel
    {
        public string ItemSkuName { get; set; }
        public decimal ItemQuantity { get; set; }
        public decimal Price { get; set; }//商品单价
    }

    public class OnlineHotelItemModel
    {
        public string HotelName { get; set; }
        public int ItemQuantity { get; set; }
        public decimal Price { get; set; }
    }
}
