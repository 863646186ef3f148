namespace Velraren.OnsiteClient.Views
{
    /// <summary>
    ///     打印任务分页列表视图
    /// </summary>
    public interface IPrintTaskListView : IPagedListOperationView
    {
    }
}
