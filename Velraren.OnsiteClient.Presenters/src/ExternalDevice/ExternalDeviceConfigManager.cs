/*
 * Keeps the external device settings (Pinter, Camera and RfidCheck strings) in a JSON file named
 * ExternalDeviceConfig in the process's current directory, through one shared instance. GetConfig
 * reads and deserializes that file, and creates it holding a default object when it is absent.
 * Each Save method loads the current config through GetConfig, changes one field and rewrites the
 * whole file, so the other two fields keep their stored values. Reads are serialized by a static
 * lock, and the save methods report any failure by returning false instead of throwing.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Velraren.OnsiteClient.Presenters.ExternalDevice
{
    /// <summary>
    /// 外部设备配置，目前只针对现场客户端使用,目前只有本地保存有效
    /// </summary>
    public class ExternalDeviceConfigManager
    {
        private string path;
        public static readonly ExternalDeviceConfigManager Instance = new ExternalDeviceConfigManager();
        private static object locker = new object();
        private ExternalDeviceConfigManager()
        {
            // The path is fixed when the singleton is built, so it follows the current directory
            // at that moment and does not move if the working directory changes later.
            path = Path.Combine(Environment.CurrentDirectory, "ExternalDeviceConfig");
        }

        public ExternalDeviceConfig GetConfig()
        {
            lock (locker)
            {
                if (File.Exists(path))
                {
                    try
                    {
                        var r = File.ReadAllText(path);
                        ExternalDeviceConfig result = JsonConvert.DeserializeObject<ExternalDeviceConfig>(r);
                        // A file holding JSON null deserializes to null, so a fresh default is
                        // returned in that case.
                        return result ?? new ExternalDeviceConfig();
                    }
                    catch (Exception ex)
                    {

                    }
                    // Unreadable or malformed content ends up here: the caller gets a default
                    // object and the file on disk is left as it was.
                    return new ExternalDeviceConfig();

                }
                else
                {
                    // With no file, the default is written so later reads find it; a failure while
                    // writing here is not caught and reaches the caller.
                    ExternalDeviceConfig result = new ExternalDeviceConfig();
                    string rjson = JsonConvert.SerializeObject(result);
                    File.WriteAllText(path, rjson);
                    return result;
                }
            }

        }
        public bool SavePinter(string printerName)
        {
            try
            {

                var existConfig = this.GetConfig();

                // Only the printer value changes; Camera and RfidCheck come from the current file
                // and are written back unchanged.
                existConfig.Pinter = printerName;
                string json = JsonConvert.SerializeObject(existConfig);
                File.WriteAllText(path, json);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        public bool SaveCamera(string cameraName)
        {
            try
            {
                var existConfig = this.GetConfig();

                existConfig.Camera = cameraName;
                string json = JsonConvert.SerializeObject(existConfig);
                File.WriteAllText(path, json);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool SaveRfidCheck(string status)
        {
            try
            {
                var existConfig = this.GetConfig();
                existConfig.RfidCheck = status;
                string json = JsonConvert.SerializeObject(existConfig);
                File.WriteAllText(path, json);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }



    }
    /// <summary>
    /// Every value is a plain string stored as given and is null until it is set.
    /// </summary>
    public class ExternalDeviceConfig
    {
        public string Pinter { get; set; }
        /// <summary>
        /// 摄像头名称
        /// </summary>
        public string Camera { get; set; }
        /// <summary>
        /// Rfid验票状态
        /// </summary>
        public string RfidCheck { get; set; }

    }
}
