using System.Collections.Generic;

namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RemoteApis
{   
    public class PerformReceptionCommand
    {
        public string BventId { get; set; }
        public string AttendeeId { get; set; }
        public string PerformType { get; set; }
        public bool IsCompleted { get; set; }
    }

    public class QueryReceptionResourcesRequest
    {
        public string BventId { get; set; }
        public List<string> ExceptIds { get; set; }

        public List<string> AttendeeIds { get; set; } = new List<string>() {
          "97740acc-d3d5-4547-8680-ec292954ea65"
        };

        public string BelongAttendeeOrgId { get; set; } = "a9840000-298c-000c-d225-08dd6b6d9529";
    }
}
