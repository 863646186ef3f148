using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class ExhibitorModel : AbstractModelBase<Entity.Aggregates.ExhibitorAggregate.Exhibitor>, IExhibitorModel
    {
        public async Task<bool> CancelCheckinAsync(Entity.Aggregates.DeliveryAggregate.CancelOrganizationCheckinRquest request)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.CancelCheckinAsync(request).ConfigureAwait(false);
        }

        /// <summary>
        /// 获取展商信息
        /// </summary>
        public async Task<Entity.Aggregates.ExhibitorAggregate.Exhibitor> GetExhibitorByIdAsync(string bventId, string organiztionId)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                return await api.GetExhibitorByIdAsync(bventId, organiztionId);
            }
            catch (Exception ex)
            {
                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }
        }

        public async Task<bool> IsSignedInOnlineAysnc(string bventId, string organiztionId)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                return await api.IsSignedInOnlineAysnc(bventId, organiztionId).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }
        }

        public async Task<PaginatedItemsBody<Entity.Aggregates.ExhibitorAggregate.Exhibitor>> GetPaginatedOrganizationsAsync(int pageNo, int pageSize, AttendeeConditionGroup condition)
        {
            try
            {
                var api = HttpApi.Resolve<IExhibitorClientApi>();
                return await api.GetPaginatedOrganizationsAsync(pageNo, pageSize, condition).ConfigureAwait(false);
            }
            catch (Exception ex)
            {

                if (ex is HttpApiException
                    || ex is HttpStatusFailureException)
                {
                    throw new AppException("网络异常", ex);
                }
                throw;
            }

        }

        public async Task<bool> SaveModifyAsync(List<Entity.Aggregates.AttendeeAggregate.AttendeeModifyLog> modifyLogs, bool isOnline = false)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SaveModifyAsync(modifyLogs).ConfigureAwait(false);
        }

        public async Task<List<Attendee>> SearchExhibitorMemberAsync(string bventId, string organizationId)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SearchExhibitorMemberAsync(bventId, organizationId).ConfigureAwait(false);
        }


        public async Task<bool> BatchCreateCertificateRecordAsync(List<CertificateRecord> records)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.BatchCreateCertificateRecordAsync(records).ConfigureAwait(false);
        }

        public async Task<PaginatedItemsBody<CertificateReceiveRecord>> SearchCertificateReceiveRecordAsync(int pageNo, int pageSize, string keyWords)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.SearchCertificateReceiveRecordAsync(pageNo, pageSize, keyWords).ConfigureAwait(false);
        }

        public async Task<CertificateReceiveRecord> GetBadgeCollectedInfoAsync(string certificateId)
        {
            var api = HttpApi.Resolve<IExhibitorClientApi>();
            return await api.GetBadgeCollectedInfoAsync(certificateId).ConfigureAwait(false);
        }
    }
}
