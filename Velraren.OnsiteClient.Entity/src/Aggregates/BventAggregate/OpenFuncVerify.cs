using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// 字段开启的功能验证
    /// </summary>
    [Flags]
    public enum OpenFuncVerify
    {
        None = 0,
        /// <summary>
        /// 必填
        /// </summary>
        Need = 1,
        /// <summary>
        /// 唯一
        /// </summary>
        Unique = 2,
        /// <summary>
        /// 显示
        /// </summary>
        Show = 4,
        /// <summary>
        /// 禁止编辑
        /// </summary>
        Forbidden = 8,
        /// <summary>
        /// 详细地址
        /// </summary>
        DetailAddress = 16,
        /// <summary>
        /// 国际手机号
        /// </summary>
        GlobalRoaming = 32
    }
}
