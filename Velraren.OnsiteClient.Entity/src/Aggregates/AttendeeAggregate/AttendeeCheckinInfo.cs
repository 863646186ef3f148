/*
 * Stores the values used to find an attendee at check-in: code, mobile, email, ID number, RFID,
 * name pinyin and face feature, each marked with the Index attribute, plus the full name. Two
 * static helpers take a list of check-in field names. They look for entries that match no public
 * property name of this class, inherited ones included, and treat such an entry as a custom
 * check-in code field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// 参会人的签到字段的信息表。为了离线数据库的表的结构简洁，单独抽出一个表来
    /// </summary>
    public class AttendeeCheckinInfo : BaseBventEntity
    {

        /// <summary>
        /// 参会人id
        /// </summary>
        [Attributes.Index()]
        public string AttendeeId { get; set; }

        /// <summary>
        /// 参会人的 签到码
        /// </summary>
        [Attributes.Index()]
        public string CheckinCode { get; set; }

        /// <summary>
        /// 参会人的手机号
        /// </summary>
        [Attributes.Index()]
        public string Mobile { get; set; }


        /// <summary>
        /// 参会人的email
        /// </summary>
        [Attributes.Index()]
        public string Email { get; set; }



        /// <summary>
        /// 参会人的身份证
        /// </summary>
        [Attributes.Index()]
        public string IdNumber { get; set; }


        /// <summary>
        /// 参会人的RFID
        /// </summary>
        [Attributes.Index()]
        public string RFID { get; set; }

        /// <summary>
        /// 名字的拼音（搜索使用）
        /// </summary>
        [Attributes.Index()]
        public string FullNamePY { get; set; }


        /// <summary>
        /// 人脸识别特征值
        /// </summary>
        [Attributes.Index()]
        public string FaceFeature { get; set; }

        /// <summary>
        /// 姓名（不参与识别）
        /// </summary>
        public string FullName { get; set; }

        public string PartMatch { get; set; }

        /// <summary>
        /// 用来标记是否参会人字段组里，是否存在自定义签到码输入框
        /// </summary>
        public static bool ContainsCustomeCode(List<string> checkinFields)
        {
            if (checkinFields !=null)
            {
              // Matching is exact and case-sensitive, and property names are read again for each
              // entry. For example, ["Mobile","VipCode"] gives true, while ["Mobile","Email"] and
              // an empty list give false.
              return checkinFields.Any(t => typeof(AttendeeCheckinInfo).GetProperties().All(p => p.Name != t));
      
            }

            return false;
        }

        public static string GetCustomeCode(List<string> checkinFields)
        {
            if (checkinFields == null)
            {
                return null;
            }
            // Returns the first unmatched name, for example "VipCode". It returns null when every
            // name matches or the list is empty.
            return checkinFields.FirstOrDefault(t => typeof(AttendeeCheckinInfo).GetProperties().All(p => p.Name != t));
        }
    }
}
