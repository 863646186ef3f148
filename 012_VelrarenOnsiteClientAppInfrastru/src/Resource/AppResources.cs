namespace Velraren.OnsiteClient.AppInfrastructure.Resource
{
    /// <summary>
    /// 应用资源（AppResources.resx）。
    /// </summary>
    internal static class AppResources
    {
        internal static readonly System.Resources.ResourceManager ResourceManager =
            new System.Resources.ResourceManager("Velraren.OnsiteClient.AppInfrastructure.Resource.AppResources", typeof(AppResources).Assembly);
    }
}
