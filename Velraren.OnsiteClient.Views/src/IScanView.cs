/*
 * Scan view over a CheckinPoint that exposes the active check-in point, the scanned or typed input
 * and a read-only Direction string.
 */
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;

namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    /// 扫描
    /// </summary>
    public interface IScanView : ISingleEntityOperationView<CheckinPoint>
    {
        CheckinPoint ActivedCheckinPoint { get; }
        /// <summary>
        /// 扫描/输入的签到业务ID(短ID),如果是扫描的条码短ID,可能需要前面补零
        /// </summary>
        string CheckinInput { set; get; }
        string Direction { get; }
      
    }
}
