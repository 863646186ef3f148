using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// 会议接口
    /// </summary>
    [ApiUriFilter]
    public interface IBventApi : IRemoteApi
    {
        /// <summary>
        /// 按照日期拉取某个日期之后创建的所有会议或某个日期之后更新过的会议，分页返回
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/GetBventList")]
        ITask<PaginatedItemsBody<Bvent>> GetDiffPageAsync([JsonContent] BventsQuery query);

        /// <summary>
        /// 拉取会议相关联的BventFields，用于去对端系统获取和创建会议相关联的视频流
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/PullBventFieldsForOnsitePC/{bventId}")]
        ITask<PaginatedItemsBody<BventField>> PullBventFieldsForOnsitePCAsync(string bventId, [JsonContent] QueryPullBventFields query);

        /// <summary>
        /// 拉取主办方定制的会议报名表字段
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/GetBventFieldsRelationByBventId")]
        ITask<PaginatedItemsBody<BventField>> GetDiffBventFieldPageAsync([JsonContent] FieldsQuery query);

        /// <summary>
        /// 拉取主办方定制的登记表自定义字段
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/RegistrationPathFieldsRelationByBventId")]
        ITask<PaginatedItemsBody<RegPathField>> GetDiffRegstrationPathFieldPageAsync([JsonContent] FieldsQuery query);

        /// <summary>
        /// 拉取会议的参会人绑定
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/GetBventAttendeeTypesAsync")]
        ITask<PaginatedItemsBody<AttendeeType>> GetBventAttendeeTypesAsync([JsonContent] AttendeeTypeQuery query);

        /// <summary>
        /// 会场现场自动注册时，生成规则码
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/api/MobileHttpAggregator/Bvent/GenerateRuleCode/{bventId}")]
        ITask<BizResult<List<string>>> GenerateRuleCodeAsync(string bventId, [JsonContent] GenerateRuleCodeRequest request);

        /// <summary>
        /// 拉取当前用户是活动组织者的会议 集团-下属公司
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Users/GetPlannerOrgs")]
        ITask<List<Organization>> GetPlannerOrgsAsync();

        /// <summary>
        /// 拉线下会权益
        /// </summary>
        /// <returns></returns>
        [HttpGet("/api/MobileHttpAggregator/Users/GetOnSiteBenefit")]
        ITask<List<BenefitUserDetail>> GetOnSiteBenefitAsync();

        /// <summary>
        /// 通知云端进行ElasticSearch会议参会人数据的更新
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ATTEAPI/attendee/center/sync/bvent/param")]
        ITask<ReSyncESAttendeeResponse> ReSyncESAttendeeAsync([JsonContent] ReSyncESAttendeeRequest request);

        /// <summary>
        /// 合成头像同步请求
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ATTEAPI/attendee/syncAvatar")]
        ITask<SyncAvatarMessage> SyncAvatarAsync([JsonContent] SyncAvatarRequest request);

        /// <summary>
        /// 外部客户端查询会议接待计划
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/Api/ClientAggregator/Bvent/{BventId}/GetPlan")]
        ITask<dynamic> ClientGetBventReceptionPlanAsync(string bventId);

        /// <summary>
        /// 外部客户端查询接待车辆
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/AttendeeOrganization/{BventId}/QueryReceptionCars")]
        ITask<dynamic> ClientQueryAttendeeOrganizationReceptionCarAsync(string bventId, [JsonContent] QueryAttendeeOrganizationReceptionCarRequest request);

        /// <summary>
        /// 外部客户端查询可提供接待任务的酒店
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/AttendeeOrganization/{BventId}/QueryReceptionHotels")]
        ITask<dynamic> ClientQueryAttendeeOrganizationReceptionHotelAsync(string bventId, [JsonContent] QueryAttendeeOrganizationReceptionCarRequest request);

        /// <summary>
        /// 新接口，外部客户端查询资源，资源可以是车辆和酒店
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/AttendeeOrganization/{BventId}/QueryReceptionResources")]
        ITask<dynamic> ClientQueryAttendeeOrganizationReceptionResourcesAsync(string bventId, [JsonContent] QueryReceptionResourcesRequest request);

        /// <summary>
        /// 外部客户端把接待资源分配给参会人
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/AttendeeOrganization/{BventId}/AssignReceptionResourcesToAttendees")]
        ITask<bool> AssignReceptionResourcesToAttendeesAsync(string bventId, [JsonContent] AssignReceptionResourcesToAttendeesRequest request);

        /// <summary>
        /// 查询接待酒店已被分配的房间数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="hotelPkey"></param>
        /// <returns></returns>
        [HttpGet("/Api/ClientAggregator/AttendeeOrganization/{BventId}/QueryAssignedCountOfReceptionHotel/{hotelPkey}")]
        ITask<long> QueryAssignedCountOfReceptionHotelAsync(string bventId, string hotelPkey);

        /// <summary>
        /// 查询接机车辆已被分配的数量
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="carPkey"></param>
        /// <returns></returns>
        [HttpGet("/Api/ClientAggregator/AttendeeOrganization/{BventId}/QueryAssignedCountOfReceptionCar/{carPkey}")]
        ITask<long> QueryAssignedCountOfReceptionCarAsync(string bventId, string carPkey);

        /// <summary>
        /// Clear attendee's reception configuration
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        [HttpGet("/Api/ClientAggregator/AttendeeOrganization/{BventId}/ClearAttendeesReception/{attendeeId}")]
        ITask<bool> ClearAttendeesReceptionAsync(string bventId, string attendeeId);

        /// <summary>
        /// Batch performing reception
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/AttendeeOrganization/{BventId}/PerformAttendeeReception")]
        ITask<bool> PerformAttendeeReceptionAsync(string bventId, [JsonContent] PerformReceptionCommand request);

        /// <summary>
        /// 外部客户端点赞话题
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/OutSide/LikeHotTopic")]
        ITask<dynamic> LikeHotTopicAsync([JsonContent] LikeHotTopicRequest request);

        /// <summary>
        /// 外部客户端查询当前会话可见话题
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/ClientAggregator/OutSide/QueryHotTopics")]
        ITask<dynamic> QueryHotTopicsAsync([JsonContent] QueryHotTopicsRequest request);

        /// <summary>
        /// 查询HotTopic分析任务
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/GetHotTopicAnalysisTasks")]
        ITask<dynamic> GetHotTopicAnalysisTasksAsync([JsonContent] GetHotTopicAnalysisTasksRequest request);

        /// <summary>
        /// 发布话题
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/PublishHotTopic")]
        ITask<dynamic> PublishHotTopicAsync([JsonContent] List<string> topicIds);

        /// <summary>
        /// 回撤发布的话题
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/UnPublishHotTopic")]
        ITask<dynamic> UnPublishHotTopicAsync([JsonContent] List<string> topicIds);

        /// <summary>
        /// 下架话题
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/OffShelfHotTopic")]
        ITask<dynamic> OffShelfHotTopicAsync([JsonContent] List<string> topicIds);

        /// <summary>
        /// 通过话题创建一个AiBvent智能会议
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/CreateAiBvent")]
        ITask<dynamic> CreateAiBventAsync([JsonContent] CreateAiBventByHotTopicRequest req);

        /// <summary>
        /// 删除AI话题
        /// </summary>
        /// <returns></returns>
        [HttpGet("/Api/WebAggregator/HotTopic/DeleteHotTopic/{topicId}")]
        ITask<dynamic> DeleteHotTopicAsync(string topicId);

        /// <summary>
        /// 根据id查询话题
        /// </summary>
        /// <returns></returns>
        [HttpGet("/Api/WebAggregator/HotTopic/GetHotTopicByIdAsync/{id}")]
        ITask<dynamic> GetHotTopicByIdAsync(string id);

        /// <summary>
        /// 创建话题新任务
        /// </summary>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/HotTopic/CreateHotTopic")]
        ITask<dynamic> CreateHotTopicAnalysisTaskAsync([JsonContent] CreateOrUpdateHotTopicRequest request);

        /// <summary>
        /// 查询会议接待计划
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        [HttpGet("/Api/WebAggregator/MaterialLib/{BventId}/GetPlan")]
        ITask<dynamic> GetBventReceptionPlanAsync(string bventId);

        /// <summary>
        /// 查询会议可提供接待任务的酒店
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/BventReception/{BventId}/QueryHotels")]
        ITask<dynamic> QueryBventReceptionHotelAsync(string bventId, [JsonContent] QueryBventReceptionHotelRequest request);

        /// <summary>
        /// 查询会议可提供接待任务的车辆
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/BventReception/{BventId}/QueryCars")]
        ITask<dynamic> QueryBventReceptionCarAsync(string bventId, [JsonContent] QueryBventReceptionCarRequest request);

        /// <summary>
        /// 查询接待酒店
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/QueryReceptionHotels")]
        ITask<dynamic> QueryAttendeeOrganizationReceptionHotelAsync(string bventId, [JsonContent] QueryAttendeeOrganizationReceptionHotelRequest request);

        /// <summary>
        /// Query the detail of recpetion hotel
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="id">bveHotal的id或主键id都可以</param>
        /// <returns></returns>
        [HttpGet("/Api/WebAggregator/AttendeeOrganzation/{BventId}/QueryReceptionHotelDetail/{id}")]
        ITask<dynamic> QueryAttendeeOrganizationReceptionHotelDetailAsync(string bventId, string id);

        /// <summary>
        /// 给酒店分配/调配房间
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/AssignReceptionHotelRooms")]
        ITask<dynamic> AssignReceptionHotelRoomsAsync(string bventId, [JsonContent] AssignHotelRoomsToAttendeeOrganizationRequest request);

        /// <summary>
        /// 调整酒店房间分配
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/UpdateReceptionHotelRoomStock")]
        ITask<bool> UpdateReceptionHotelRoomStockAsync(string bventId, [JsonContent] UpdateAttendeeOrganizationReceptionRoomStockRequest request);

        /// <summary>
        /// 查询会议接机车辆
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/QueryReceptionCars")]
        ITask<dynamic> QueryAttendeeOrganizationReceptionCarAsync(string bventId, [JsonContent] QueryAttendeeOrganizationReceptionCarRequest request);

        /// <summary>
        /// 给接机车辆分配单位/人员
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="request"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/AssignReceptionCars")]
        ITask<dynamic> AssignReceptionCarsAsync(string bventId, [JsonContent] AssignCarsToAttendeeOrganizationRequest request);

        /// <summary>
        /// 取消车辆与单位/人员的分配关系
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="recCarId"></param>
        /// <returns></returns>
        [HttpPost("/Api/WebAggregator/AttendeeOrganzation/{BventId}/RemoveReceptionCar/{recCarId}")]
        ITask<dynamic> RemoveReceptionCarAsync(string bventId, string recCarId);

        /// <summary>
        /// 查询车辆已被哪些单位/人员绑定或占用
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="recCarId"></param>
        /// <returns></returns>
        [HttpGet("/Api/WebAggregator/AttendeeOrganzation/{BventId}/QueryAttendeeOrgsOfAssigned/{recCarId}")]
        ITask<dynamic> QueryAttendeeOrgsOfAssignedAsync(string bventId, string recCarId);
    }
}
