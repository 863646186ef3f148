/*
 * Exposes a ResourceManager for this assembly's AppResources resource set, whose manifest name
 * follows this class's namespace.
 */
namespace Velraren.OnsiteClient.AppInfrastructure.Resource
{
    /// <summary>
    /// 应用资源（AppResources.resx，清单名随本类的命名空间）。
    /// </summary>
    internal static class AppResources
    {
        internal static readonly System.Resources.ResourceManager ResourceManager =
            new System.Resources.ResourceManager("Velraren.OnsiteClient.AppInfrastructure.Resource.AppResources", typeof(AppResources).Assembly);
    }
}
