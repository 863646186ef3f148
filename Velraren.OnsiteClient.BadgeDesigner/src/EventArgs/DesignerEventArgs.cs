/*
 * Bundles the front and optional back badge styles, the duplex flag and a horizontal print offset
 * correction into an event argument, and checks on construction that the styles fit the duplex
 * setting. All values are fixed once built except Handled, which handlers may set.
 */
using Velraren.OnsiteClient.Entity.Aggregates.BadgeAggregate;
using System;
namespace Velraren.OnsiteClient.BadgeDesigner.EventArgs
{
    /// <summary>
    /// 编辑器事件参数
    /// </summary>
    public class DesignerEventArgs : System.EventArgs
    {
        /// <summary>
        /// <param name="frontStyle">正面样式</param>
        /// <param name="isOpenDuplexPrint">是否启用双面打印</param>
        /// <param name="sideStyle">背面样式</param>
        /// <param name="correctPrintOffsetX">打印横向偏移校正值</param>
        /// </summary>
        public DesignerEventArgs(BadgePaper frontStyle, bool isOpenDuplexPrint = false, BadgePaper sideStyle = null, double correctPrintOffsetX = 0)
        {
            if (frontStyle == null)
            {
                throw new ArgumentNullException(nameof(frontStyle));
            }

            // A back style is required only when duplex printing is on; a back style passed with
            // duplex off is still stored.
            if (isOpenDuplexPrint && sideStyle == null)
            {
                throw new ArgumentException("无效的背面样式！");
            }
            FrontStyle = frontStyle;
            IsOpenDuplexPrint = isOpenDuplexPrint;
            SideStyle = sideStyle;
            CorrectPrintOffsetX = correctPrintOffsetX;
        }

        /// <summary>
        /// 正面样式
        /// </summary>
        public BadgePaper FrontStyle { get; private set; }

        /// <summary>
        /// 是否启用双面打印
        /// </summary>
        public bool IsOpenDuplexPrint { get; private set; }

        /// <summary>
        /// 背面样式
        /// </summary>
        public BadgePaper SideStyle { get; private set; }

        /// <summary>
        /// 打印横向偏移校正值
        /// </summary>
        public double CorrectPrintOffsetX { get; private set; }

        /// <summary>
        /// The only settable member, so handlers can flag the event as dealt with; it starts false.
        /// </summary>
        public bool Handled { get; set; } = false;
    }
}
