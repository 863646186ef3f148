/*
 * Declares the exhibitor calls: searching exhibitor organizations, saving attendee records, and
 * batch creating, querying or changing the status of certificate records. It also covers checking
 * an exhibitor's check-in validity and fetching a card follow QR code image. Most answers come
 * wrapped in BizResult, so callers read the payload from that wrapper rather than from the raw
 * body.
 */
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.Filters;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery.Exhibitor;
using Velraren.OnsiteClient.LocalServicesCore.WebApiClient.ResponseMessage;
using System;
using System.Collections.Generic;
using WebApiClient;
using WebApiClient.Attributes;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{
    /// <summary>
    /// [TraceFilter] writes each request and response of this interface to the console. Several
    /// methods take a bventId or attendeeOrganizationId that no route placeholder names, so the
    /// library sends those values in the query string alongside any JSON body.
    /// </summary>
    [ApiUriFilter]
    [JsonReturn]
    [TraceFilter(OutputTarget = OutputTarget.Console)]
    public interface IExhibitorApi: IRemoteApi
    {
        /// <summary>
        /// 4032-ES参展商
        /// </summary>
        [HttpPost("/Api/ATTEAPI/attendee/organization/es/search")]
        ITask<QueryExhibitorsResponse> QueryExhibitorsAsync(string bventId, [JsonContent] EsAttendeeQuery requst);

        /// <summary>
        /// Posts a SavePerRequest as JSON and returns an array of strings inside BizResult. It has
        /// no Async suffix but still returns the library's awaitable ITask.
        /// </summary>
        [HttpPost("/Api/ATTEAPI/attendee/savePer")]
        ITask<BizResult<string[]>> AttendeeSavePer([JsonContent] SavePerRequest savePerRequest);

        #region 证书管理
        /// <summary>
        /// 4.6 批量创建证书记录(证书号型自动生成)
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Exhibitor/BatchCreateCertificateRecord")]
        ITask<BizResult<List<BatchCreateCertificateRecordResponse>>> BatchCreateCertificateRecordAsync(string bventId, [JsonContent] List<CertificateRecord> requst);

        /// <summary>
        /// 4.7 获取证书记录
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Exhibitor/QueryCertificateRecords")]
        ITask<BizResult<List<CertificateReceiveRecord>>> QueryCertificateRecordsAsync(string bventId, [JsonContent] QueryCertificateRecordsRequest requst);

        /// <summary>
        /// 4.8 回收证书-改变证书记录状态
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Exhibitor/ChangeCertificateStatus")]
        ITask<BizResult<object>> ChangeCertificateStatusAsync([JsonContent] ChangeCertificateStatusQuery requst);


        #endregion
        #region 参展商签到有效性
        /// <summary>
        /// 4.9 获取参展商办票有效性
        /// 文档： 签到统一接口/4.11
        /// </summary>
        [HttpPost("/api/MobileHttpAggregator/Exhibitor/GetExhibitorCheckInStatus")]
        ITask<ExhibitorCheckInStatus> GetExhibitorCheckInStatusAysnc(string attendeeOrganizationId);

        #endregion

        #region 微信名片关注二维码
        /// <summary>
        /// 4.10 获取用于打印的mp微信名片的关注二维码
        /// </summary>
        [HttpPost("/api/expoAggregator/Attendee/GetAuthQrCode")]
        ITask<BizResult<string>> GetWeixinCardQrCodeImageAysnc([JsonContent] GetWeixinCardQrCodeImageRequest request);

        #endregion

    }
}
