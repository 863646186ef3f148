using Velraren.OnsiteClient.Entity.Attributes;
using Newtonsoft.Json;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    [UnionIndex(false, "", "BventId", "AttendeeId")]
    [UnionIndex(false, "", "BventId", "CheckinPointId")]
    [UnionIndex(false, "", "BventId", "CheckinPointId", "AttendeeId")]
    public class CheckinRecord : BaseBventSupportUploadEntity
    {
        /// <summary>
        /// 观众Id
        /// </summary>
        [Index(false, "")]
        public string AttendeeId { get; set; }

        /// <summary>
        /// 观众类型Id
        /// </summary>
        public string AttendeeTypeId { get; set; }

        /// <summary>
        /// 观众角色标识
        /// 0表示观众
        /// </summary>
        public long AttendeeRole { get; set; }

        /// <summary>
        /// 组织Id
        /// </summary>
        public string OrganizationId { get; set; }

        /// <summary>
        /// 观众组织类型Id
        /// </summary>
        public string AttendeeOrganizationTypeId { get; set; }

        /// <summary>
        /// 验证对象类型
        /// </summary>
        public string CheckinObjectType { get; set; }

        /// <summary>
        /// 签到姓名
        /// </summary>
        public string CheckinName { get; set; }

        /// <summary>
        /// 签到手机号
        /// </summary>
        public string CheckinPhone { get; set; }

        /// <summary>
        /// 验证点Id
        /// </summary>
        [Index(false, "")]
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 验证点类型
        /// </summary>
        public string CheckinPointType { get; set; }

        /// <summary>
        /// 绑定Id
        /// </summary>
        public string BindBventId { get; set; }

        /// <summary>
        /// 输入码
        /// </summary>
        public string InputCode { get; set; }

        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckinCode { get; set; }

        /// <summary>
        /// 票务Id
        /// </summary>
        public string TicketId { get; set; }

        /// <summary>
        /// 进出标识
        /// IN/OUT
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 来源类型
        /// 二维码/一维码/RFID/输入码/多条匹配/人脸识别
        /// </summary>
        public string FromType { get; set; }

        /// <summary>
        /// 输入方式
        /// 自动/手动
        /// </summary>
        public string InputType { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 签到时间
        /// </summary>
        public DateTime CheckinTime { get; set; }

        /// <summary>
        /// 是否重复验证
        /// </summary>
        public bool IsRepeat { get; set; }

        /// <summary>
        /// 扫描记录Id
        /// </summary>
        public string ScanRecordId { get; set; }

        /// <summary>
        /// 议程Id
        /// </summary>
        public string AgendaId { get; set; }

        /// <summary>
        /// 会场Id
        /// </summary>
        public string MeetingPlaceId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 验证人员姓名
        /// </summary>
        public string ClerkName { get; set; }

        /// <summary>
        /// 验证人员手机号
        /// </summary>
        public string ClerkMobile { get; set; }

        /// <summary>
        /// 验证人员单位
        /// </summary>
        public string ClerkCompany { get; set; }

        /// <summary>
        /// 绑定观众ID
        /// 根据绑定关系查找到的观众
        /// </summary>
        public string BindAttendeeId { get; set; }

        /// <summary>
        /// 健康码
        /// </summary>
        public string HealthyCode { get; set; }

        /// <summary>
        /// 核酸信息
        /// 存，Json对象
        /// </summary>
        public string NucleicAcidInfo { get; set; }

        [Ignore]
        public string NucleicAcidInfoStr
        {
            get
            {
                string result = NucleicAcidInfo;
                if (!string.IsNullOrWhiteSpace(NucleicAcidInfo))
                {
                    try
                    {
                        var obj = JsonConvert.DeserializeObject<NucleicAcid>(NucleicAcidInfo);
                        if (obj != null)
                        {
                            return $"核酸：{obj.hsjcResult}；检测时间：{obj.hsjcDate}";
                        }
                    }
                    catch
                    {

                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 疫苗接种情况
        /// 存，Json对象
        /// </summary>
        public string Vaccine { get; set; }

        /// <summary>
        /// 体温
        /// </summary>
        public string Temperature { get; set; }

        /// <summary>
        /// 签到标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 本次签到时间(查询结果用, 不存储)
        /// </summary>
        [Ignore]
        public DateTime CurrentCheckinTime { get; set; }

        /// <summary>
        /// 首次签到时间(查询结果用, 不存储)
        /// </summary>
        [Ignore]
        public DateTime FirstCheckinTime { get; set; }

        /// <summary>
        /// 签到点名称(查询结果用, 不存储)
        /// </summary>
        [Ignore]
        public string CheckInPointName { get; set; }
    }

    public class NucleicAcid
    {
        /// <summary>
        /// 核酸检测时间
        /// </summary>
        public string hsjcDate { get; set; }

        /// <summary>
        /// 核酸检测机构
        /// </summary>
        public string hsjcOrg { get; set; }

        /// <summary>
        /// 核酸检测结果
        /// </summary>
        public string hsjcResult { get; set; }
    }
}
