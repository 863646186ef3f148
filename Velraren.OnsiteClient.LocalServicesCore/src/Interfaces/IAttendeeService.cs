namespace Velraren.OnsiteClient.LocalServicesCore.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Entity;
    using Entity.Aggregates.AttendeeAggregate;
    using Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
    using Entity.Aggregates.BventAggregate;
    using Entity.Aggregates.DeliveryAggregate;
    using Entity.Aggregates.ExhibitorAggregate;

    /// <summary>
    /// 参会人服务
    /// </summary>
    public interface IAttendeeService : IBaseService<Attendee>
    {
        /// <summary>
        /// 全量更新同步活动的参会人数据
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <returns>是否成功</returns>
        Task<bool> FullRefreshAsync(string bventId);

        /// <summary>
        /// 重置参会人登录信息
        /// </summary>
        /// <param name="mainBventId">主活动id</param>
        /// <returns>是否成功</returns>
        Task<bool> RefreshAttendeeMemoryAsync(string mainBventId);

        /// <summary>
        /// 根据参会人id得到参会人
        /// </summary>
        /// <param name="bventId">活动id</param>
        /// <param name="attendeeId"> 参会人员ID</param>
        /// <returns>参会人</returns>
        Task<Attendee> GetAttendeeByIdAsync(string mainBventId, string bventId, string attendeeId);

        /// <summary>
        /// 得到分页的参会人
        /// </summary>
        /// <param name="pageNo">页码</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="mainBventId">活动id</param>
        /// <param name="bventId">活动id</param>
        /// <param name="condition">条件组</param>
        /// <returns>分页的参会人</returns>
        Task<PaginatedItemsBody<Attendee>> GetPaginatedAttendeesAsync(int pageNo, int pageSize, string mainBventId,
            string bventId, AttendeeConditionGroup condition);

        /// <summary>
        /// 保存修改的参会人数据
        /// </summary>
        /// <param name="modifyLogs">修改的参会人数据</param>
        /// <param name="clientId">请求的客户端ID</param>
        /// <param name="isOnline">是否是线上报名</param>
        /// <returns>是否成功</returns>
        Task<bool> SaveModifyAsync(List<AttendeeModifyLog> modifyLogs, string clientId, bool isOnline = false);

        /// <summary>
        /// 对指定的参会人，进行签到、配送取消
        /// </summary>
        /// <param name="mainBventId">主会活动id</param>
        /// <param name="request">请求</param>
        /// <returns>是否成功</returns>
        Task<bool> CancelCheckinAsync(string mainBventId, CancelCheckinRquest request);

        /// <summary>
        /// 得到活动门票类型
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>门票类型列表</returns>
        Task<List<SkuItem>> GetBventTicketsAsync(string bventId);

        /// <summary>
        /// 得到活动日程类型
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <returns>日程类型列表</returns>
        Task<List<SkuItem>> GetBventAgendasAsync(string bventId);

        /// <summary>
        /// 上传自定义头像(基于内网API)
        /// </summary>
        /// <param name="request">上传头像请求参数</param>
        /// <returns>上传头像结果</returns>
        Task<UploadAvatarResponse> UploadAvatarAsync(UploadAvatarRequest request);

        /// <summary>
        /// 上传自定义头像(基于内网API)
        /// <para>返回头像文件的OSS地址</para>
        /// </summary>
        /// <param name="clientId">客户端ID</param>
        /// <param name="request">上传头像请求参数</param>
        /// <returns>头像文件的OSS地址</returns>
        Task<string> UploadAvatarAsync(string clientId, UploadAvatarRequest request);

        /// <summary>
        /// 查询并对比订单
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="attendeeId">参会人ID</param>
        /// <returns>订单列表</returns>
        Task<List<OrderInfo>> GetOrderListAsync(string bventId, string attendeeId);


        /// <summary>
        /// 批量设置订单为线下支付
        /// </summary>
        /// <param name="mainBventId">主活动id</param>
        /// <param name="attendeeId">参会人Id</param>
        /// <param name="request">订单Id列表</param>
        /// <returns>操作结果</returns>
        Task<bool> BatchChangeOrderToOfflinePayAsync(string mainBventId, string attendeeId,
            BatchChangeOrderToOfflinePayQuery request);

        /// <summary>
        /// 得到参会人员信息（在线）
        /// </summary>
        /// <param name="mainBventId">主会活动ID</param>
        /// <param name="attendeeId">当前现场的参会人Id</param>
        /// <returns>当前参会人员</returns>
        Task<Attendee> GetAttendeeOnlineAsync(string mainBventId, string attendeeId);

        /// <summary>
        /// 根据rfid卡片号搜索参会人详情
        /// </summary>
        /// <param name="mainBventId">主会活动ID</param>
        /// <param name="bventId">活动Id</param>
        /// <param name="rfidCode">roid卡片号码</param>
        /// <returns></returns>
        Task<Attendee> GetDetailByRfidCodeAsync(string mainBventId, string bventId, string rfidCode);

        /// <summary>
        /// 对指定的参会人，获取对应参展单位信息
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="attendeeOrganizationId">参会人单位编号</param>
        /// <returns></returns>
        Task<Exhibitor> GetAttendeeExhibitorAsync(string bventId, string attendeeOrganizationId);

        /// <summary>
        /// 保存短信查询参数
        /// </summary>
        /// <param name="attendeeIds">参会人id集合</param>
        /// <returns></returns>
        Task<string> SaveSmsSendParamAsync(List<string> attendeeIds);

        /// <summary>
        /// 据tiket code获取tiket
        /// </summary>
        /// <param name="codes">Item</param>
        /// <returns></returns>
        Task<IEnumerable<PurchaseIntention>> GetPurchaseIntentionsAsync(IEnumerable<string> codes);

        /// <summary>
        /// 获取活动的所有购票意向记录
        /// </summary>
        /// <param name="bventId">活动Id</param>
        /// <returns>购票意向记录</returns>
        Task<List<PurchaseIntention>> GetPurchaseIntentionListAsync(string bventId);

        /// <summary>
        /// 添加参会人
        /// </summary>
        /// <param name="json">参会人实体</param>
        /// <param name="isOnline">是否是线上操作的</param>
        /// <param name="mainBventId">主活动ID</param>
        /// <returns>添加参会人是否成功</returns>
        Task<Attendee> AddAttendeeAsync(string json, bool isOnline, string mainBventId);

        /// <summary>
        /// 新增参会人
        /// </summary>
        /// <param name="attendee">参会人实体</param>
        /// <returns>添加参会人结果</returns>
        Task<Attendee> CreateAttendeeAsync(Attendee attendee);

        /// <summary>
        /// 快速新增参会人
        /// </summary>
        /// <param name="attendee">参会人实体</param>
        /// <returns>添加参会人结果</returns>
        Task<Attendee> QuickyCreateAttendeeAsync(Attendee attendee);

        /// <summary>
        /// 查询现场云文件资料
        /// </summary>
        /// <param name="id">活动id</param>
        /// <returns></returns>
        Task<UploadAvatarResponse> GetFileInfoAsync(string id);

        /// <summary>
        /// 增量批量保存参会人(基于增量更新),增量更新抽取数据库的数据
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attes"></param>
        /// <returns></returns>
        [Obsolete]
        Task<int> IncBatchSaveAttesAsync(string bventId, List<AtteCenter> attes);

        /// <summary>
        /// 生成参会人规则码
        /// </summary>
        /// <param name="bventId">活动ID</param>
        /// <param name="request">生成参会人规则码请求</param>
        /// <returns>是否成功</returns>
        Task<bool> GenerateRuleCodeAsync(string bventId, CreateOfflineAttendeeRequest request);

        /// <summary>
        /// 得到分页的离线参会人
        /// </summary>
        /// <param name="query">请求条件</param>
        /// <returns>分页的离线参会人</returns>
        Task<PaginatedItemsBody<OffLineAttendee>> GetPaginatedOfflineAttendeesAsync(QueryOfflineAttendeeRequest query);

        /// <summary>
        /// 修改参会人证书打印/领取状态
        /// </summary>
        /// <param name="changeEvent">修改事件</param>
        /// <param name="attendee">参会人</param>
        /// <param name="certificateStatus">证书领取程序状态（-1.途中取消；0.未排队；1.等待领取；2.准备打印；3.打印完成;4.发放完成）</param>
        /// <returns>是否修改成功</returns>
        Task<bool> ChangeAttendeeCertificateStatus(Attendee attendee, int changeEvent, string certificateStatus = "");
    }
}
