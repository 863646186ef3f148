/*
 * Flags enum recording which sides of an element have a border.
 */
using System.ComponentModel;

namespace Velraren.OnsiteClient.AppInfrastructure.Enums
{
    /// <summary>
    /// Sides combine bitwise: Left | Top is 3, and All is 15, which BorderAll and Full alias.
    /// </summary>
    [System.Flags]
    public enum BorderType
    {
        [Description("没有边框")]
        None = 0,
        [Description("有左边框")]
        Left = 1,
        [Description("有上边框")]
        Top = 2,
        [Description("有右边框")]
        Right = 4,
        [Description("有下边框")]
        Bottom = 8,
        [Description("四边都有边框")]
        All = Left | Top | Right | Bottom,
        BorderAll = All,
        Full = All,
    }
}
