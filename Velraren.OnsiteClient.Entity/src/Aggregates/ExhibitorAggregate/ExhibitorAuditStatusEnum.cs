/*
 * Records how an exhibitor was audited: not yet, by machine or by hand; the values are separate
 * bits with no Flags attribute, so Machine | Manual gives 3, which has no name.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.ExhibitorAggregate
{
    public enum ExhibitorAuditStatusEnum
    {
        /// <summary>
        /// 未处理
        /// </summary>
        None = 0,
        /// <summary>
        /// 机审
        /// </summary>
        Machine = 1 << 0,
        /// <summary>
        /// 人审
        /// </summary>
        Manual = 1 << 1,

    }
}
