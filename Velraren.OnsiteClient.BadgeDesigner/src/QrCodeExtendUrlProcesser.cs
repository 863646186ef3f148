namespace Velraren.OnsiteClient.BadgeDesigner
{
    /// <summary>
    /// 二维码扩展链接内容处理委托
    /// </summary>
    /// <param name="enable">是否启用宣传链接，ref类型</param>
    /// <param name="url">宣传链接，ref类型</param>
    /// <returns>是否拦截处理</returns>
    public delegate bool QrCodeExtendUrlProcesser(ref bool enable, ref string url);
}
