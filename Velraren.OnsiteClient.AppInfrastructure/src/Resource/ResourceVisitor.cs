/*
 * Loads localized strings and reference data once per process and answers lookups. The static
 * constructor first fills localizedStrings for the configured culture. It then reads Address.json
 * into a cache keyed by code, and reads the nationality, mobile area code and country JSON files
 * from the application directory. Any exception is logged and stops the loads that follow, so
 * later lists keep their initial values: Nationalities stays null, and the two lists stay empty.
 * ReLoadResources can be called again to switch language, and it also sets the calling thread's
 * culture. The internal ResourceManager wrapper serves bitmaps, objects and streams straight from
 * AppResources.
 */
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace Velraren.OnsiteClient.AppInfrastructure.Resource
{
    static class ResourceManager
    {
        public static string GetString(string resourceKey)
        {
            return AppResources.ResourceManager.GetString(resourceKey);
        }

        public static Bitmap GetBitmap(string resourceKey)
        {
            // Returns null when the resource is missing or is not a Bitmap.
            return AppResources.ResourceManager.GetObject(resourceKey) as Bitmap;
        }

        public static object GetObject(string resourceKey)
        {
            return AppResources.ResourceManager.GetObject(resourceKey);
        }

        public static Stream GetStream(string resourceKey)
        {
            return AppResources.ResourceManager.GetStream(resourceKey);
        }
    }

    /// <summary>
    /// 资源访问器
    /// 统一资源访问方式
    /// </summary>
    public static class ResourceVisitor
    {
        /// <summary>
        /// Replaced as a whole by each ReLoadResources call; it is null only before the first load.
        /// </summary>
        private static Dictionary<string, string> localizedStrings;
        public static List<MobileAreaCode> MobileAreaCodes = new List<MobileAreaCode>();
        public static List<CountryWithCity> CountryWithCities = new List<CountryWithCity>();
        /// <summary>
        /// Keyed by Address.Code.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Address> AddressCache = new ConcurrentDictionary<string, Address>();
        static ResourceVisitor()
        {
            try
            {
                ReLoadResources();

                var addressFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Address.json");
                // A missing Address.json is skipped. The other three files are read without a
                // check, so a missing one throws into the catch below.
                if (File.Exists(addressFile))
                {
                    using (var reader = new StreamReader(addressFile))
                    {
                        var address = JsonConvert.DeserializeObject<List<Address>>(reader.ReadToEnd());
                        foreach (var item in address)
                        {
                            // GetOrAdd keeps the first entry for a duplicate code. A null code
                            // throws ArgumentNullException, which ends the remaining loads.
                            AddressCache.GetOrAdd(item.Code, item);
                        }
                    }
                }
                Nationalities = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Nationalities.json")));
                MobileAreaCodes = JsonConvert.DeserializeObject<List<MobileAreaCode>>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MobileAreaCode.json")));
                CountryWithCities= JsonConvert.DeserializeObject<List<CountryWithCity>>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CountryWithCity.json")));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
           
        }

     

        public static void ReLoadResources()
        {
            localizedStrings = new Dictionary<string, string>();

            // Falls back to "zh-CN" when Settings is null or its Language is blank.
            var language = "zh-CN";
            if (ClientRuntimes.Settings != null && !string.IsNullOrWhiteSpace(ClientRuntimes.Settings.Language))
            {
                language = ClientRuntimes.Settings.Language;
            }

            var culture = new CultureInfo(language);
            // Only the calling thread's culture changes; other threads keep theirs.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // With tryParents set, a culture that has no resource set of its own falls back to its
            // parent culture's set.
            var resourceSet = AppResources.ResourceManager.GetResourceSet(culture, true, true);
            foreach (DictionaryEntry row in resourceSet)
            {
                var key = row.Key.ToString();
                // Non-string resources are stored as their ToString text.
                var value = row.Value.ToString();
                // Blank keys are skipped; a key seen again overwrites the earlier value.
                if (!string.IsNullOrWhiteSpace(key))
                {
                    localizedStrings[key] = value;
                }
            }
        }

        public static Dictionary<string, string> Nationalities { get; set; }

        /// <summary>
        /// 根据资源键值获取字符串
        /// </summary>
        public static string GetString(string resourceKey, string defultString = "")
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(resourceKey) && localizedStrings != null && localizedStrings.ContainsKey(resourceKey))
                {
                    return localizedStrings[resourceKey];
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ResourceVisitor.GetString", ex);
            }

            return defultString;
        }

        /// <summary>
        /// Maps each enumeration value's Code to its localized text, falling back to its Name when
        /// the ResourceKey is not found. Duplicate Codes make ToDictionary throw, and no values
        /// gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> ReplaceEnumResourceString<T>() where T : BaseEnumerationV2
        {
            var enums = BaseEnumerationV2.GetAll<T>();

            if (enums != null && enums.Any())
            {
                return enums.ToDictionary(x => x.Code, s => GetString(s.ResourceKey, s.Name));
            }

            return new Dictionary<string, string>();
        }

        /// <summary>
        /// 根据资源键值获取图片资源
        /// </summary>
        public static Bitmap GetBitmap(string resourceKey)
        {
            return ResourceManager.GetObject(resourceKey) as Bitmap;
        }

        public static object GetObject(string resourceKey)
        {
            return ResourceManager.GetObject(resourceKey);
        }

        public static Stream GetStream(string resourceKey)
        {
            return ResourceManager.GetStream(resourceKey);
        }

        /// <summary>
        /// Returns null for an unknown code. A null code throws ArgumentNullException from the
        /// dictionary.
        /// </summary>
        public static Address GetAddressByCode(string code)
        {
            if (AddressCache.TryGetValue(code, out var address))
            {
                return address;
            }

            return null;
        }
        public static bool TryGetAddress(string code, out Address address)
        {
            return AddressCache.TryGetValue(code, out address);
        }
    }

    /// <summary>
    /// Region entry read from Address.json; the JSON names label, value, sort and labelEn map to
    /// these properties.
    /// </summary>
    public class Address
    {
        [JsonProperty("label")]
        public string Name { get; set; }
        [JsonProperty("value")]
        public string Code { get; set; }
        [JsonProperty("sort")]
        public long Sort { get; set; }
        [JsonProperty("labelEn")]
        public string NameEn { get; set; }
    }


    /// <summary>
    /// Entry read from MobileAreaCode.json.
    /// </summary>
    public class MobileAreaCode
    {
        [JsonProperty("label")]
        public string Name { get; set; }
        [JsonProperty("labelEn")]
        public string NameEn { get; set; }
        [JsonProperty("value")]
        public string Code { get; set; }
        [JsonProperty("areaCode")]
        public string AreaCode { get; set; }
        [JsonProperty("sort")]
        public long Sort { get; set; }
    }

    /// <summary>
    /// Country entry read from CountryWithCity.json, with its cities under "children".
    /// </summary>
    public class CountryWithCity
    {
        [JsonProperty("label")]
        public string Name { get; set; }
        [JsonProperty("labelEn")]
        public string NameEn { get; set; }
        [JsonProperty("value")]
        public string Code { get; set; }

        [JsonProperty("hasChild")]
        public bool HasChild { get; set; }
        [JsonProperty("children")]
        public List<City> Children { get; set; }
    }


    /// <summary>
    /// City entry nested under CountryWithCity.Children.
    /// </summary>
    public class City
    {
        [JsonProperty("label")]
        public string Name { get; set; }
        [JsonProperty("labelEn")]
        public string NameEn { get; set; }
        [JsonProperty("value")]
        public string Code { get; set; }

        [JsonProperty("hasChild")]
        public bool HasChild { get; set; }
    }
}
