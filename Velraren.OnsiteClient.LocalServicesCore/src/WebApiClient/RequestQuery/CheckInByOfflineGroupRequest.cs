/*
 * Lists group ids for offline group check-in, each wrapped in a GroupInfo; the list starts null.
 */
using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class CheckInByOfflineGroupRequest
    {
        public List<GroupInfo> GroupIds { get; set; }
    }
    public class GroupInfo
    {
        public string GroupId { get; set; }
    }
}
