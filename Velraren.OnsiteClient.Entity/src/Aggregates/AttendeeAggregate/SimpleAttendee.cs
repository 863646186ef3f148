using ArcFaceSDK.Entity;
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    public class SimpleAttendee
    {
        /// <summary>
        /// 项目id
        /// </summary>
        public string BventId { get; set; }




        public String AttendeeId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public String FullName { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// 签到码
        /// </summary>
        public string CheckinCode { get; set; }

        /// <summary>
        /// rfid
        /// </summary>
        public string RfidCode { get; set; }
        /// <summary>
        /// 证件号
        /// </summary>
        public String IdNumber { get; set; }
        public String IdType { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { get; set; }
        public string AttendeeTypeId { get; set; }
        /// <summary>
        /// 参会人类型的名称
        /// </summary>

        public string AttendeeTypeName { get; set; }
        /// <summary>
        /// 角色
        /// </summary>
        public long AttendeeRole { get; set; }

        /// <summary>
        /// 照片
        /// </summary>
        public string Avatar { get; set; }

        public string AvatarFaceSyncStatus { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }


        public FaceFeature FaceFeature { get; set; }



    }
}
