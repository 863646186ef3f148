namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// 字体
    /// </summary>
    public class FontInfo
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 常规字体
        /// </summary>
        public bool IsSupportRegular { get; set; }

        /// <summary>
        /// 支持粗体
        /// </summary>
        public bool IsSupportBold { get; set; }

        /// <summary>
        /// 支持斜体
        /// </summary>
        public bool IsSupportItalic { get; set; }
        /// <summary>
        /// 支持删除线
        /// </summary>
        public bool IsSupportStrikeout { get; set; }

        /// <summary>
        /// 支持下划线
        /// </summary>
        public bool IsSupportUnderline { get; set; }
    }
}
