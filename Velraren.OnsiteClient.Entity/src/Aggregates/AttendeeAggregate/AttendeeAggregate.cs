/*
 * Defines the attendee kinds a list can be filtered by, where NotSet covers all kinds, and the
 * storage providers a file can live in.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate
{
    /// <summary>
    /// Backed by byte, so every value must stay within 0 to 255.
    /// </summary>
    public enum AttendeeExhibitionFilters : byte
    {
        /// <summary>
        /// 全部类型
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// 普通参会者+ 其他类型参会者
        /// </summary>
        Audience = 1,
        /// <summary>
        /// 演出商
        /// </summary>
        Anchorexhibitor = 2,
        /// <summary>
        /// 活动工作人员
        /// </summary>
        ActivityAttendee = 3,
        /// <summary>
        /// 工作人员
        /// </summary>
        StaffAttendee = 4,
        Staff = 5,
        DefaultAttendee = 6,
        ExhibitorMember = 7,
        OnlyExhibiton = 8,
        OnlyMember = 9,
        OnlyRegistrant = 10,
        OnlyPersonnel = 11,
        MultiAttendances = 12,
        event_observer = 13,
        total_tickets = 14
    }

    public enum StorageType
    {
        /// <summary>
        /// Values follow declaration order from 0, so inserting a member shifts the number of every
        /// later one.
        /// </summary>
        LocalSystem, //0
        UCloud,
        Aliyun,
        Tencent,
        TencentDirect,
        Huawei
    }
}
