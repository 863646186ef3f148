/*
 * Three kinds of extension screen. ScreenType stores the member name, so renaming a member changes
 * the stored text.
 */
namespace Velraren.OnsiteClient.Entity.Aggregates.ExternalScreenAggregate
{
    /// <summary>
    /// 扩展屏类型(ScreenStyleTemplate.ScreenType 存其名称)
    /// </summary>
    public enum ScreenTypeEnum
    {
        GeneralCheckin,
        FaceCheckin,
        SelfHelpCheckin
    }
}
