/*
 * Holds the check-in point list screen's query state: point type, typed search, screened query,
 * filed flag, open state and total count. It stores these as plain auto-properties on a paging
 * user control, which is how it satisfies ICheckinPointListView. Every member except TotalCount is
 * virtual, and the statistics method has an empty body, so a derived control supplies any real
 * storage or display.
 */
namespace Velraren.OnsiteClient.WinformApp.UserControls.CheckinPoints
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Velraren.OnsiteClient.BaseControls;
    using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
    using Velraren.OnsiteClient.Infrastructure;
    using Velraren.OnsiteClient.Presenters;
    using Velraren.OnsiteClient.Views;

    /// <summary>
    /// Paging comes from UcSupportPagingBase; this class declares no fields, so each value lives
    /// only in its property until a subclass overrides it.
    /// </summary>
    public class UcCheckinPointListView : UcSupportPagingBase, ICheckinPointListView
    {
        /// <summary>
        /// 签到点类型
        /// </summary>
        public virtual string CheckinPointType { get; set; }

        /// <summary>
        /// 输入的查询条件
        /// </summary>
        public virtual string SearchQuery { get; set; }

        /// <summary>
        /// 屏蔽的查询条件
        /// </summary>
        public virtual string ScreenQuery { get; set; }

        public virtual bool IsFiled { get; set; }


        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalCount { get; set; }

        /// <summary>
        /// 签到方式
        /// </summary>
        public virtual bool? IsOpen { get; set; }

        /// <summary>
        /// 显示各个分类的数量统计信息
        /// </summary>
        /// <param name="statistics">统计信息</param>
        /// <param name="filedCount">归档的数量</param>
        public virtual void ShowCheckinPointTypeCountStatistics(List<CheckinPointTypeCountStatistics> statistics, int filedCount)
        {
        }
    }
}
