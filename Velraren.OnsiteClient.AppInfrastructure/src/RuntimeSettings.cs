/*
 * Holds the client's session state (token, organization, login user, selected event and check-in
 * point) and persists it as indented JSON in RuntimeSettings.json in the application's base
 * directory. LoadCurrentSettings reads the file back or starts fresh, and SaveCurrentSettings
 * writes the whole object. The two selection setters publish an EventBus event when the id
 * changes, which also happens while loading, because Json.NET sets a saved id through the setter.
 * Properties marked JsonIgnore are derived values and are not written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Velraren.OnsiteClient.AppInfrastructure.EventArgs;
using Velraren.OnsiteClient.AppInfrastructure.Extensions;
using Velraren.OnsiteClient.Entity;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Aggregates.BventAggregate;
using Velraren.OnsiteClient.Entity.Aggregates.UserAggregate;
using Velraren.OnsiteClient.Infrastructure.EventDispatch;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 运行时设置：登录信息、所选会议等，以 JSON 存于程序目录，重启后仍在。
    /// </summary>
    public class RuntimeSettings
    {
        /// <summary>
        /// 设置文件的完全路径。
        /// </summary>
        public static readonly string SettingsFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RuntimeSettings.json");

        public string ClientToken { get; set; }

        public string TopOrgId { get; set; }

        public string Language { get; set; } = "zh-CN";

        public int PageSize { get; set; } = 20;

        public Bvent SelectedBvent { get; set; }

        /// <summary>
        /// 当前会议；换了会议即发布 ActiveBventChanged。
        /// </summary>
        public string SelectedBventId
        {
            get { return _selectedBventId; }
            set
            {
                var oldId = _selectedBventId;
                _selectedBventId = value;
                // Ids are compared by string value. Setting the same id again publishes nothing,
                // while changing from null to an id, or from an id to null, counts as a change.
                if (oldId != value)
                    EventBus.Publish("ActiveBventChanged", new ActiveBventChangedEventArgs(value, oldId));
            }
        }

        private string _selectedBventId;

        /// <summary>
        /// 当前签到点；换了签到点即发布 ActiveCheckinPointChanged（外接设备管理器、扩展屏随之换到此签到点）。
        /// </summary>
        public string SelectedCheckPointId
        {
            get { return _selectedCheckPointId; }
            set
            {
                var oldId = _selectedCheckPointId;
                _selectedCheckPointId = value;
                if (oldId != value)
                    EventBus.Publish("ActiveCheckinPointChanged", new ActiveCheckinPointChangedEventArgs(value, oldId));
            }
        }

        private string _selectedCheckPointId;

        public List<Bvent> SubBventList { get; set; }

        public LoginUser CurrentLoginUser { get; set; }

        /// <summary>
        /// Starts as an empty ClerkUser rather than null, and a saved value replaces it on load.
        /// </summary>
        public ClerkUser CurrentClerkUser { get; set; } = new ClerkUser();

        public Organization CurrentOrganization { get; set; }

        public List<Organization> OrganizationList { get; set; }

        /// <summary>
        /// 是否已显示过胸卡设计新手引导。
        /// </summary>
        public bool IsShowedCardDesignNoviceBoot { get; set; }

        [JsonIgnore]
        public string ClientId => WorkStationInfo.Current.ClientId;

        /// <summary>
        /// "en", "en-US" and "EN-gb" all count as English. A null language does not.
        /// </summary>
        [JsonIgnore]
        public bool IsEnglish => Language != null && Language.StartsWith("en", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// 展会字段名前缀。
        /// </summary>
        [JsonIgnore]
        public string PrefixOfExhibitionFieldName => "exhibition_";

        /// <summary>
        /// SelectedBvent is passed to the extension as it is, even when it is null.
        /// </summary>
        [JsonIgnore]
        public bool IsExhibitionBvent => SelectedBvent.IsExhibition();

        [JsonIgnore]
        public bool IsLightBvent => SelectedBvent.IsLightBvent();

        /// <summary>
        /// 运行模式，随当前登录用户。
        /// </summary>
        [JsonIgnore]
        public RunModel NetworkModel => CurrentLoginUser?.RunModel ?? RunModel.Auto;

        public bool IsClerk()
        {
            // A null login user means the user is not a clerk.
            return CurrentLoginUser != null && CurrentLoginUser.IsClerk;
        }

        /// <summary>
        /// 参会人员列表的排序设置（默认按降序）。
        /// </summary>
        public EntitySortSetting GetAttendeeSortSetting()
        {
            // Always returns a new default instance; nothing is read from the saved settings.
            return new EntitySortSetting();
        }

        public void SaveCurrentSettings()
        {
            UpdateCurrentSettings(this);
        }

        /// <summary>
        /// 读取设置文件；没有文件时返回新的设置。
        /// </summary>
        public static RuntimeSettings LoadCurrentSettings()
        {
            if (File.Exists(SettingsFilePath))
            {
                // Malformed JSON throws to the caller. A file that holds only null falls back to
                // new default settings.
                var settings = JsonConvert.DeserializeObject<RuntimeSettings>(File.ReadAllText(SettingsFilePath));
                if (settings != null)
                {
                    return settings;
                }
            }

            return new RuntimeSettings();
        }

        /// <summary>
        /// 将设置写入设置文件。
        /// </summary>
        public static void UpdateCurrentSettings(RuntimeSettings settings)
        {
            // Each call overwrites the whole file with the current state.
            File.WriteAllText(SettingsFilePath, JsonConvert.SerializeObject(settings, Formatting.Indented));
        }
    }
}
