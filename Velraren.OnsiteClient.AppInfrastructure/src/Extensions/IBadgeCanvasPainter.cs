using System.Drawing;
using Velraren.OnsiteClient.Entity.Aggregates.AttendeeAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;

namespace Velraren.OnsiteClient.AppInfrastructure.Extensions
{
    /// <summary>
    /// 胸卡纸张的绘制(图层在胸卡设计器中，由其在程序启动时设置到 <see cref="BadgeTemplateExt.CanvasPainter"/>)
    /// </summary>
    public interface IBadgeCanvasPainter
    {
        /// <summary>
        /// 将纸张(背景图与各图层)绘制到画布，参会人为空时按设计内容绘制
        /// </summary>
        void PrintCanvasToGraphics(BadgePaper paper, Graphics g, bool disableEvent, string certificateNo, bool active, Attendee attendee, double offsetX, double offsetY);
    }
}
