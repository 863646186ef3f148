// ReSharper disable once CheckNamespace
namespace Velraren.OnsiteClient.Entity.Aggregates.AppAggregate
{
    public class AppVersion
    {
        public string Version { get; set; }

        /// <summary>
        /// Held as a long, so values beyond the int range still fit.
        /// </summary>
        public long FileSize { get; set; }

        public string Url { get; set; }


    }
}
