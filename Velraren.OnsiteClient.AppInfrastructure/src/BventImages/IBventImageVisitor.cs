/*
 * Defines the event image categories and the contract for finding, loading and checking images
 * under an event's base paths. Each lookup takes a category and a path.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.BventImages
{
    /// <summary>
    /// 活动图片类型
    /// </summary>
    public enum EventImageType
    {
        /// <summary>参会人员照片</summary>
        AttendeeImage,
        /// <summary>资料卡背景图片</summary>
        CardDesign,
        /// <summary>资料卡封面图片</summary>
        CardDesignCover,
        /// <summary>活动现场签到大屏图片</summary>
        ExternalScreen,
        /// <summary>
        /// These are aliases that share values. Attendee, Avatar and Photo equal AttendeeImage (0),
        /// and the next three equal ExternalScreen (3). Implicit numbering resumes after the last
        /// alias, so ExtendScreenFieldBinding is 4 and AppendixImage is 8.
        /// </summary>
        Attendee = AttendeeImage,
        Avatar = AttendeeImage,
        Photo = AttendeeImage,
        ExternalScreenImage = ExternalScreen,
        ExtScreenImages = ExternalScreen,
        ScreenTemplateBackground = ExternalScreen,
        /// <summary>大屏字段绑定图片</summary>
        ExtendScreenFieldBinding,
        /// <summary>功能图片</summary>
        Functional,
        /// <summary>扫码日志图片</summary>
        Logs,
        /// <summary>组织照片</summary>
        OrgCNphoto,
        /// <summary>附件图片</summary>
        AppendixImage,
    }

    public interface IBventImageVisitor
    {
        string BventId { get; }
        string BasePath { get; }
        string BadgeTemplateBasePath { get; }

        System.Drawing.Image GetImage(EventImageType type, string path);
        bool TryGetImage(EventImageType type, string path, out System.Drawing.Image img);
        string GetFullPath(EventImageType type, string path);
        bool Exist(EventImageType type, string path, int downloadWidth = 0);
        bool ExistLocalFile(EventImageType type, string path);
    }
}
