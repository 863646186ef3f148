namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     胸卡打印记录视图
    /// </summary>
    public interface IPrintBadgeRecordView : IViewBase
    {
    }
}
