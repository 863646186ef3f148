/*
 * Pages through offline attendees for an event and asks the remote attendee API to generate rule
 * codes from a CreateOfflineAttendeeRequest. Only the paging call turns transport failures into
 * AppException. GenerateRuleCodeAsync lets every exception reach the caller unchanged.
 */
using Velraren.OnsiteClient.AppInfrastructure;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate.OnsiteAttendee;
using Velraren.OnsiteClient.Model.Interfaces;
using Velraren.OnsiteClient.Model.WebApiClient;
using System.Threading.Tasks;
using WebApiClient;

namespace Velraren.OnsiteClient.Model
{
    public class OfflineAttendeeModel : AbstractModelBase<OffLineAttendee>, IOfflineAttendeeModel
    {
        public async Task<PaginatedItemsBody<OffLineAttendee>> GetPaginatedOfflineAttendeesAsync(int pageNo, int pageSize, string bventId, QueryOfflineAttendeeRequest request)
        {
            try
            {
                return await HttpApi.Resolve<IAttendeeClientApi>().GetPaginatedOfflineAttendeesAsync(pageNo, pageSize, bventId, request);
            }
            catch (System.Exception ex) when (ex is HttpApiException || ex is HttpStatusFailureException)
            {
                throw new AppException("网络异常", ex);
            }
        }

        public async Task<bool> GenerateRuleCodeAsync(string bventId, CreateOfflineAttendeeRequest request)
        {
            return await HttpApi.Resolve<IAttendeeClientApi>().GenerateRuleCodeAsync(bventId, request);
        }
    }
}
