namespace Velraren.OnsiteClient.Entity.Aggregates.UserAggregate
{
    /// <summary>
    /// 组织
    /// </summary>
    public class Organization
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 英文名称
        /// </summary>
        public string NameEn { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        public int OrgAccountStatus { get; set; }
    }
}
