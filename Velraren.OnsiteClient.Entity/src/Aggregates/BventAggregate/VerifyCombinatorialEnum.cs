/*
 * Defines the contact and identity kinds usable for verification, one bit each, so several can be
 * switched on together.
 */
using System;

namespace Velraren.OnsiteClient.Entity.Aggregates.BventAggregate
{
    /// <summary>
    /// With Flags, ChinaMobile | Email is 1 + 8 = 9 and prints as both names; test a kind with
    /// HasFlag or a mask, since None is 0 and means nothing is set.
    /// </summary>
    [Flags]
    public enum VerifyCombinatorialEnum
    {
        /// <summary>
        /// 未配置
        /// </summary> 
        None = 0,
        /// <summary>
        /// 国内手机
        /// </summary> 
        ChinaMobile = 1 << 0,
        /// <summary>
        /// 国际手机
        /// </summary> 
        MacaoMobile = 1 << 1,
        /// <summary>
        /// 世界手机
        /// </summary> 
        WorldMobile = 1 << 2,
        /// <summary>
        /// 邮箱
        /// </summary> 
        Email = 1 << 3,
        /// <summary>
        /// 身份证
        /// </summary> 
        IdentityCard = 1 << 4


    }
}
