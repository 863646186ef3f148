namespace Velraren.OnsiteClient.AppInfrastructure.Resource
{
    /// <summary>
    /// 应用资源（AppResources.resx，清单名随其在项目中的路径）。
    /// </summary>
    internal static class AppResources
    {
        internal static readonly System.Resources.ResourceManager ResourceManager =
            new System.Resources.ResourceManager("Velraren.OnsiteClient.AppInfrastructure.src.Resource.AppResources", typeof(AppResources).Assembly);
    }
}
