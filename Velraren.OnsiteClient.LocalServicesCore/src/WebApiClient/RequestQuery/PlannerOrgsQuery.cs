/*
 * Holds the organization ids to look up for planner organizations.
 */
namespace Velraren.OnsiteClient.LocalServicesCore.WebApiClient.RequestQuery
{
    public class PlannerOrgsQuery
    {
        /// <summary>
        /// 组织id数组，当orgIds数组的数量为0的时候，将返回该活动的所有组织信息。
        /// </summary>
        public string[] OrgIds { get; set; }
    }
}
