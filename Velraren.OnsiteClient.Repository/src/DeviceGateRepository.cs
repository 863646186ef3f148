/*
 * Reads and updates gate rows through Dapper. Each method opens its own connection for the Gate
 * type, gets the table name from the base class, runs one statement and disposes the connection.
 * Status changes also set LatestUpdatedDate from the local clock.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using System.Threading.Tasks;
using System.Data;
using Dapper;
using System.Linq;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 设备门仓储实现
    /// </summary>
    public class DeviceGateRepository: BaseRepository<Gate>,IDeviceGateRepository
    {
        /// <summary>
        /// 根据Id更新门状态
        /// </summary>
        /// <param name="gate"></param>
        /// <returns></returns>
        public async Task<bool> UpdateGateStatusAsync(Gate gate)
        {
            using (IDbConnection conn = GetDbConnection(typeof(Gate)))
            {
                string tableName = GetTableName(typeof(Gate));
 
                string sql = "update " + tableName + " set Status = @status, LatestUpdatedDate = @time where Id = @id";

                // Returns true when at least one row with the gate's Id was changed, so an unknown
                // Id gives false rather than an error.
                return await conn.ExecuteAsync(sql, new { status = gate.Status, id = gate.Id, time = System.DateTime.Now }) > 0;
            }
        }

        /// <summary>
        /// 初始化所有门的状态为未连接
        /// </summary>
        /// <returns></returns>
        public async Task<bool> InitAllGateStatusAsync()
        {
            using (IDbConnection conn = GetDbConnection(typeof(Gate)))
            {
                string tableName = GetTableName(typeof(Gate));

                // There is no WHERE clause, so every gate row gets the same status literal; an
                // empty table makes the method return false.
                string sql = "update " + tableName + " set Status = '未连接', LatestUpdatedDate = @time";

                return await conn.ExecuteAsync(sql, new { time = System.DateTime.Now }) > 0;
            }
        }

        /// <summary>
        /// 根据Ip号获取设备门
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public async Task<Gate> GetByIpAsync(string ip)
        {
            using (IDbConnection conn = GetDbConnection(typeof(Gate)))
            {
                string tableName = GetTableName(typeof(Gate));

                string sql = "select * from " + tableName + " where Ip = @ip ;";

                // FirstOrDefault gives null when no gate has this Ip; if several rows share the
                // Ip, the first one the database returns is used.
                return (await conn.QueryAsync<Gate>(sql, new {ip}))?.FirstOrDefault();
            }
        }
    }
}
