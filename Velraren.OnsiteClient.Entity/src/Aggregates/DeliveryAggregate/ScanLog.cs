using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Attributes;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.DeliveryAggregate
{
    public class ScanLog : BaseBventSupportUploadEntity
    {
        /// <summary>
        /// 验证点Id
        /// </summary>
        public string CheckinPointId { get; set; }

        /// <summary>
        /// 验证点名称
        /// </summary>
        public string CheckinPointName { get; set; }

        /// <summary>
        /// 验证点类型
        /// </summary>
        public string CheckinPointType { get; set; }

        /// <summary>
        /// 扫描方式
        /// 二维码/一维码(条形码)/RFID/输入码/人脸识别
        /// </summary>
        public string ScanMode { get; set; }

        /// <summary>
        /// 扫描识别码
        /// </summary>
        public string ScanCode { get; set; }

        /// <summary>
        /// 进出标识
        /// IN/OUT
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        public string DeviceId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 扫描(识别)时间
        /// </summary>
        public DateTime? ScanTime { get; set; }

        /// <summary>
        /// 人脸识别时间
        /// </summary>
        public DateTime? FaceIdentifyTime { get; set; }

        /// <summary>
        /// 来源类型
        /// 二维码/一维码/RFID/输入码/多条匹配/人脸识别
        /// </summary>
        public string FromType { get; set; }

        /// <summary>
        /// 匹配状态
        /// 匹配/不匹配
        /// </summary>
        public string MatchStatus { get; set; }

        /// <summary>
        /// 匹配人Id
        /// </summary>
        public string AttendeeId { get; set; }

        /// <summary>
        /// 匹配人姓名
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 登录人本机头像
        /// </summary>
        public string AttendeeAvatar { get; set; }

        /// <summary>
        /// 摄像头图像
        /// 人脸识别签到时使用
        /// </summary>
        public string CameraImage { get; set; }


        /// <summary>
        /// 相似度
        /// </summary>
        public int SimilarityScore { get; set; }

        /// <summary>
        /// 验证人员姓名
        /// </summary>
        [Ignore]
        public string ClerkName { get; set; }

        /// <summary>
        /// 验证人员手机号
        /// </summary>
        [Ignore]
        public string ClerkMobile { get; set; }

        /// <summary>
        /// 验证人员单位
        /// </summary>
        [Ignore]
        public string ClerkCompany { get; set; }

        /// <summary>
        /// 验证对象
        /// </summary>
        [Ignore]
        public string CheckinName { get; set; }

        /// <summary>
        /// 验证对象手机号
        /// </summary>
        [Ignore]
        public string CheckinPhone { get; set; }
    }
}
