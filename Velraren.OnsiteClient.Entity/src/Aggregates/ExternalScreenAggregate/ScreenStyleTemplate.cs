/*
 * Defines the extended-screen type codes with their display names, and the template entity that
 * ties a screen type and page size to its pages, a check-in setting and the check-in points for
 * attendees and exhibitors. ScreenType is a plain string, meant to hold one of the ScreenTypes
 * codes. The page list, setting and check-in point lists are marked [Ignore], unlike the
 * template's scalar fields.
 */
using Velraren.OnsiteClient.Entity.Aggregates.CheckinPointAggregate;
using Velraren.OnsiteClient.Entity.Attributes;
using System;
using System.Collections.Generic;

namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// The codes are const strings, so GetName can use them directly as switch case labels.
    /// </summary>
    public static class ScreenTypes
    {


        /// <summary>
        /// 单个来宾扩展屏
        /// </summary>
        public const string GeneralCheckin = "GeneralCheckin";
        /// <summary>
        /// 人脸识别扩展屏
        /// </summary>
        public const string FaceCheckin = "FaceCheckin";
        /// <summary>
        /// 自助签到扩展屏
        /// </summary>
        public const string SelfHelpCheckin = "SelfHelpCheckin";

        /// <summary>
        /// Maps a code to its Chinese display name. Null, empty or unknown codes fall to the
        /// default and get the same name as GeneralCheckin, so the result is never null; for
        /// example, "Other" returns the single-guest name.
        /// </summary>
        public static string GetName(string screenType)
        {
            switch (screenType)
            {
                case GeneralCheckin: return "单来宾扩展屏";
                case FaceCheckin: return "人脸识别扩展屏";
                case SelfHelpCheckin: return "自助签到扩展屏";
                default: return "单来宾扩展屏";
            }
        }
    }

    /// <summary>
    /// 扩展屏模板
    /// </summary>
    public class ScreenStyleTemplate : BaseBventEntity
    {
        public ScreenStyleTemplate() { }


        /// <summary>
        /// 屏幕类型
        /// </summary>
        public string ScreenType { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Index()]
        public string Name { get; set; }


        /// <summary>
        /// 页面宽度
        /// </summary>
        public int Width { get; set; }


        /// <summary>
        /// 页面高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 自定义大小
        /// </summary>
        public bool IsCustomSize { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public string CoverPath { get; set; }

        /// <summary>
        /// 页面缩放
        /// </summary>
        public double LastDisplayScale { get; set; }

        /// <summary>
        /// 是否默认样式
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// 页面集合
        /// </summary>
        [Ignore]
        public List<ScreenPage> Pages { get; set; }


        public string Remark { get; set; }

        #region MyRegion


        /// <summary>
        /// 扫码签到设置
        /// </summary>
        [Ignore]
        public ScreenCheckinSetting CheckinSetting { get; set; }
        /// <summary>
        /// 适用签到点-来宾
        /// </summary>
        [Ignore]
        public List<CheckinPoint> CheckinPointsForAttendee { get; set; }

        /// <summary>
        /// 适用签到点-展商
        /// </summary>
        [Ignore]
        public List<CheckinPoint> CheckinPointsForExhibitor { get; set; }
        #endregion




    }


}
