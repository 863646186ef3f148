/*
 * Request payloads for remote calls that assign hotels, rooms, cars and accounts to attendees and
 * attendee organizations, change room stock, and query reception cars and hotels. They are plain
 * property bags with no logic. The list properties of AssignReceptionResourcesToAttendeesRequest
 * start as empty lists, while the other list properties stay null until set.
 */
using System;
using System.Collections.Generic;
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{

    public class AssignReceptionResourcesToAttendeesRequest
    {
        //任务分配给参会单位的受邀信息
        public List<string> AttendeeIds { get; set; } = new List<string>();
        /// <summary>
        /// 参会单位ID
        /// </summary>
        public string AttendeeOrganizationId { get; set; }
        /// <summary>
        /// Hotel and car are single ids, unlike the account list, so one request names at most one
        /// hotel and one car.
        /// </summary>
        public string ReceptionHotelId { get; set; }//酒店ID
        public string ReceptionCarId { get; set; }//用车ID
        public List<string> ReceptionAccountIds { get; set; } = new List<string>();//账号ID

    }

    /// <summary>
    ///分配车辆到参会单位
    /// </summary>
    public class AssignCarsToAttendeeOrganizationRequest
    {
        /// <summary>
        /// 嘉宾参加的接待信息ID(一个嘉宾同种接待类型只会参加一个接待) 
        /// </summary>
        public List<string> RecCarIds { get; set; }

        /// <summary>
        /// 参会单位ID
        /// </summary>
        public string AttendeeOrganizationId { get; set; }

    }

    /// <summary>
    /// 将更改酒店房间名额信息
    /// </summary>
    public class UpdateAttendeeOrganizationReceptionRoomStockRequest
    {
        /// <summary>
        /// Defaults to an empty string rather than null, unlike the other string ids in this file.
        /// </summary>
        public string OrgReceptionHotelId { get; set; } = "";
        public string AssignType { get; set; }

        /// <summary>
        /// A plain int, so an unset stock is 0.
        /// </summary>
        public int Stock { get; set; }
    }
    /// <summary>
    /// 将嘉宾要预定的酒店房间分配给参会单位
    /// </summary>
    public class AssignHotelRoomsToAttendeeOrganizationRequest
    {

        /// <summary>
        /// Both dates are nullable, so an unset range is null rather than a default date.
        /// </summary>
        public DateTime? HotelDateFrom { get; set; }
        public DateTime? HotelDateTo { get; set; }
        /// <summary>
        /// Each entry pairs a hotel and room id with a stock count, as defined in RoomStockSetting
        /// below.
        /// </summary>
        public List<RoomStockSetting> RoomStockSettings { get; set; }
        /// <summary>
        /// 参会单位ID
        /// </summary>
        public string AttendeeOrganizationId { get; set; }


    }
    /// <summary>
    /// 查询参会单位的用车接待信息
    /// </summary>
    public class QueryAttendeeOrganizationReceptionCarRequest
    {
        /// <summary>
        /// Starts as null, unlike AttendeeIds on the assignment request above.
        /// </summary>
        public List<string> AttendeeIds { get; set; }
        public string AttendeeOrganizationId { get; set; }//参会单位ID

    }
    /// <summary>
    /// 查询参会单位的酒店接待信息
    /// </summary>
    public class QueryAttendeeOrganizationReceptionHotelRequest
    {
        public string AttendeeOrganizationId { get; set; }//参会单位ID
    }
    /// <summary>
    /// 酒店批量改房数
    /// </summary>
    public class UpdateReceptionRoomStockRequest
    {
        /// <summary>
        /// Same date range and stock list shape as the organization assignment request, but without
        /// an organization id.
        /// </summary>
        public DateTime? HotelDateFrom { get; set; }
        public DateTime? HotelDateTo { get; set; }
        public List<RoomStockSetting> RoomStockSettings { get; set; }
    }
    /// <summary>
    /// 酒店房间名额设置
    /// </summary>
    public class RoomStockSetting
    {

        /// <summary>
        /// A hotel id and room id together name one room of one reception hotel, and Stock is its
        /// room quota, 0 when unset.
        /// </summary>
        public string RecHotelId { get; set; }
        public string RecRoomId { get; set; }
        public int Stock { get; set; }
    }

    public class QueryBventReceptionCarRequest
    {
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string Search { get; set; }
        /// <summary>
        /// 参会单位ID 
        /// </summary>
        public string AttendeeOrganizationId { get; set; }
    }

    /// <summary>
    /// Combines a stay date range, a keyword and hotel and room ids. Per its own comment,
    /// AttendeeOrganizationId is filled when fetching the remaining room stock.
    /// </summary>
    public class QueryBventReceptionHotelRequest
    {
        /// <summary>
        /// 酒店入住日期
        /// </summary>
        public DateTime? HotelDateFrom { get; set; }
        /// <summary>
        /// 酒店离开日期
        /// </summary>
        public DateTime? HotelDateTo { get; set; }
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string Search { get; set; }
        /// <summary>
        /// 酒店ID
        /// </summary>
        public string RecHotelId { get; set; }
        /// <summary>
        /// 房间ID
        /// </summary>
        public string RecRoomId { get; set; }

        /// <summary>
        /// 参会单位ID（获取酒店房间余量时调用）
        /// </summary>
        public string AttendeeOrganizationId { get; set; }//参会单位ID
    }


}
