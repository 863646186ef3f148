/*
 * Stores login records and check-in device rows for the login-user repository. It creates
 * short-lived base repositories for the LoginRecord and CheckinDevice types and calls their list,
 * insert and update methods. Saving a device is an upsert keyed on Code.
 */
using Velraren.OnsiteClient.Entity.Aggregates.DeviceAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Repository.Interfaces;
using DapperExtensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velraren.OnsiteClient.Repository
{
    /// <summary>
    /// 登录用户仓储实现
    /// </summary>
    public class LoginUserRepository : BaseRepository<LoginUser>, ILoginUserRepository
    {
        /// <summary>
        /// 根据客户端Id获取登录记录
        /// </summary>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public async Task<IEnumerable<LoginRecord>> GetLoginRecordsAsync(string clientId)
        {
            // Matches records whose ClientId equals the argument exactly, using a DapperExtensions
            // field predicate.
            return await new BaseRepository<LoginRecord, LoginUser>()
                .GetListAsync(Predicates.Field<LoginRecord>(t=>t.ClientId,DapperExtensions.Operator.Eq,clientId));
        }

        /// <summary>
        /// 保存登录记录
        /// </summary>
        /// <param name="loginRecord"></param>
        /// <returns></returns>
        public async Task<string> SaveLoginRecordAsync(LoginRecord loginRecord)
        {
            return await new BaseRepository<LoginRecord, LoginUser>().InsertAsync(loginRecord);
        }

        /// <summary>
        /// 保存签到设备表
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public async Task<bool> SaveCheckinDeviceAsync(CheckinDevice device)
        {
            BaseRepository<CheckinDevice, LoginUser> repository = new BaseRepository<CheckinDevice, LoginUser>();
            // The lookup matches on Code only; if several rows share that Code, only the first one
            // returned is updated.
            var exitDevice = (await repository.GetListAsync(Predicates.Field<CheckinDevice>(t => t.Code, Operator.Eq, device.Code))).FirstOrDefault();

            //如果设备行存在，则更新
            if (exitDevice!=null)
            {
                // Only the fields assigned below are copied from the incoming device, so the
                // stored row keeps its own Id, its Code and any column not listed here.
                exitDevice.LastActiveBventId = device.LastActiveBventId;
                exitDevice.LastActiveCheckinPointId = device.LastActiveCheckinPointId;
                exitDevice.LastActiveTime = device.LastActiveTime;
                exitDevice.LatestUpdatedDate = device.LatestUpdatedDate;
                exitDevice.MacAddress = device.MacAddress;
                exitDevice.Name = device.Name;
                exitDevice.Remark = device.Remark;
                exitDevice.Status = device.Status;
                exitDevice.Type = device.Type;

                return await repository.UpdateAsync(exitDevice);
            }
            else //如果设备不存在则插入
            {
                // This branch returns true once InsertAsync completes, while the update branch
                // passes on the result of UpdateAsync.
                await repository.InsertAsync(device);
                return true;
            }
        }
    }
}
