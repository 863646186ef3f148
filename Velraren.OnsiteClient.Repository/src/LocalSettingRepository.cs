/*
 * Reads the local setting for one event and template pair, and when no row exists it inserts a new
 * one with default values and returns that.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.AppAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using Dapper;
using DapperExtensions;
using System;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 本地设置仓储实现
    /// </summary>
    public class LocalSettingRepository : BaseRepository<LocalSetting>, ILocalSettingRepository
    {
        /// <summary>
        /// 获取本地设置
        /// </summary>
        public async Task<LocalSetting> GetLocalSettingAsync(string bventId, string templateId)
        {
            LocalSetting localSetting = new LocalSetting();
            using (var conn = GetDbConnection(typeof(LocalSetting)))
            {
                var sql = "SELECT * FROM " + GetTableName() + " WHERE BventId=@bventId AND TemplateId=@templateId ; ";

                // Values are passed as parameters, and only the table name is joined into the
                // text; if several rows match, only the first is returned.
                localSetting = await conn.QueryFirstOrDefaultAsync<LocalSetting>(sql, new { bventId, templateId });
                if (localSetting == null)
                {
                    // The new row gets a fresh Id and a default face confidence of 60.
                    localSetting = new LocalSetting
                    {
                        Id = IdGenerator.GenerateNew(),
                        BventId = bventId,
                        TemplateId = templateId,
                        FaceIdentifyConfidence = 60
                    };
                    // The insert runs on the same connection before it is disposed, so a later
                    // call for this pair reads this row.
                    await conn.InsertAsync(localSetting);
                }
            }
            return localSetting;
        }
    }
}
