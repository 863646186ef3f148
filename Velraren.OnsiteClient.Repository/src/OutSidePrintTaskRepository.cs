/*
 * Manages external print tasks for an event. It reads the waiting tasks or one attendee's tasks,
 * inserts new tasks, and changes a task's status or its RelPrintTaskId. Reads and inserts open a
 * connection for the OutSidePrintTask type, while the two updates use the parameterless connection
 * overload. Each method disposes its connection after its one statement.
 */
using Velraren.OnsiteClient.Entity.Aggregates.PrintBadgeAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 外接打印任务仓储实现
    /// </summary>
    public class OutSidePrintTaskRepository : BaseRepository<OutSidePrintTask>, IOutSidePrintTaskRepository
    {
        /// <summary>
        /// 获取待打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<OutSidePrintTask>> GetWaitPrintTaskAsync(string bventId)
        {
            using (IDbConnection conn = GetDbConnection(typeof(OutSidePrintTask)))
            {
                string tableName = GetTableName();

                // Only rows whose Status is exactly WaitPrint are returned, so a task drops out of
                // this list once UpdateStatusAsync writes any other value.
                string sql = "select * from " + tableName + " WHERE BventId=@bventId AND Status='WaitPrint' ";

                return await conn.QueryAsync< OutSidePrintTask>(sql, new { bventId });
            }
        }
        
        /// <summary>
        /// 获取某个会务下的某个知会参会者的外接打印任务
        /// </summary>
        /// <param name="bventId"></param>
        /// <param name="attendeeId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<OutSidePrintTask>> GetAttendeeOutSidePrintTasksAsync(string bventId, string attendeeId)
        {
            using (IDbConnection conn = GetDbConnection(typeof(OutSidePrintTask)))
            {
                string tableName = GetTableName();

                string sql = "select * from " + tableName
                    + " WHERE BventId=@bventId AND AttendeeId=@attendeeId "
                    ;

                // Returns the tasks for this event and attendee in any status, in no set order,
                // because the query has no ORDER BY.
                return await conn.QueryAsync<OutSidePrintTask>(sql, new { bventId, attendeeId });
            }
        }


        /// <summary>
        /// 添加外接打印任务
        /// </summary>
        /// <param name="task"></param>
        /// <returns>返回 外接打印任务Id</returns>
        public async Task<string> AddOutSidePrintTaskAsync(OutSidePrintTask task)
        {
            // A null task is not inserted and the method returns null; otherwise it returns
            // whatever Id the task holds after InsertAsync.
            if (task != null)
            {
                using (IDbConnection conn = GetDbConnection(typeof(OutSidePrintTask)))
                {
                    await conn.InsertAsync( task );
                }
            }

            return task?.Id;
        }

        /// <summary>
        /// 更新外接打印任务的状态
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public async Task<bool> UpdateStatusAsync(string taskId, string status)
        {
            // Any string is written as the new Status, and true means a row with taskId existed
            // and was changed.
            StringBuilder sql = new StringBuilder(
                    "update " + GetTableName() + " set Status = @status "
                    + " where Id = @taskId ");

            using (IDbConnection conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(
                    sql.ToString(), new { taskId, status }
                    ) > 0;
            }
        }

        /// <summary>
        /// 更新关联打印任务Id
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="relPrintTaskId"></param>
        /// <returns></returns>
        public async Task<bool> UpdateRelPrintTaskIdAsync(string taskId,string relPrintTaskId)
        {
            // Only the RelPrintTaskId column is set on the row with taskId; an unknown taskId
            // gives false.
            StringBuilder sql = new StringBuilder(
                    "update " + GetTableName() + " set RelPrintTaskId = @relPrintTaskId "
                    + " where Id = @taskId ");

            using (IDbConnection conn = GetDbConnection())
            {
                return await conn.ExecuteAsync(
                    sql.ToString(), new { taskId, relPrintTaskId }
                    ) > 0;
            }
        }
    }
}
