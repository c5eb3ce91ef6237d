/*
 * Holds the application's settings in one shared AppConfig object and moves them to and from
 * config.json in an IDManager folder under the user's application data directory. The constructor
 * fixes the file path. LoadFromFile reads the file into a temporary object and copies six settings
 * across. Save2File writes every field not marked JsonIgnore under its JsonProperty name, so Lan,
 * SaveMode and ReadTestPic live only in memory and start from their initializers each run.
 */
using System;
using System.IO;

using Newtonsoft.Json;

using IDManager.CommonUtility;
using ZTools;

namespace IDManager.Common
{
    class AppConfig
    {
        [JsonIgnore]
        private string _configFilePath;
        [JsonIgnore]
        public string ApplicationName = "IDManager";
        [JsonIgnore]
        public string Lan = null;

        /// <summary>
        /// Field initializers run before this body, so ApplicationName is already set when the path
        /// is built. JSON deserialization also runs this constructor, so a loaded object gets the
        /// same path.
        /// </summary>
        public AppConfig()
        {
            var appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            _configFilePath = Path.Combine(appdata, ApplicationName, "config.json");
        }

        private class Nested
        {
            /// <summary>
            /// An explicit static constructor makes the runtime create _instance on the first
            /// access to Nested, which happens through Instance.
            /// </summary>
            static Nested()
            {
            }
            internal static AppConfig _instance = new AppConfig();
        }
        public static AppConfig Instance
        {
            get { return Nested._instance; }
            // The setter replaces the shared object, and later reads of Instance return the new
            // one.
            set { Nested._instance = value; }
        }

        [JsonProperty(PropertyName = "Network Adaptor Name")]
        public string NwkAdaptorName = "Default";
        [JsonProperty(PropertyName = "Network Adaptor IP")]
        public string NwkAdaptorIP = "192.168.0.80";
        [JsonProperty(PropertyName = "Network Adaptor SubNet")]
        public string NwkAdaptorSubnet = "255.0.0.0";
        [JsonProperty(PropertyName = "Network Adaptor GateWay")]
        public string NwkAdaptorGateWay = "192.168.0.2";

        [JsonProperty(PropertyName = "Save Image To Local PC")]
        public bool SaveImg2PC = false;
        [JsonProperty(PropertyName = "ScannerMode")]
        public bool ScannerMode = true;
        [JsonIgnore]
        public int SaveMode = -1;
        [JsonIgnore]
        public bool ReadTestPic = false;

        /// <summary>
        /// Returns false if the file is missing or unreadable, or if the JSON is "null". Only name,
        /// IP, subnet, gateway, SaveImg2PC and ScannerMode are copied into this instance; other
        /// fields keep their current values.
        /// </summary>
        public bool LoadFromFile()
        {
            try
            {
                string json = File.ReadAllText(_configFilePath);
                // A key missing from the file takes the new object's initializer value, not this
                // instance's value. For example, an absent IP key copies 192.168.0.80.
                AppConfig cfg =
                    JsonConvert.DeserializeObject<AppConfig>(json);
                if (cfg != null)
                {
                    NwkAdaptorName = cfg.NwkAdaptorName;
                    NwkAdaptorIP = cfg.NwkAdaptorIP;
                    ScannerMode = cfg.ScannerMode;
                    NwkAdaptorSubnet = cfg.NwkAdaptorSubnet;
                    NwkAdaptorGateWay = cfg.NwkAdaptorGateWay;
                    SaveImg2PC = cfg.SaveImg2PC;

                    Logger.Debug("_configFilePath:" + _configFilePath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }

            return false;
        }

        public void Save2File()
        {
            string dir = Path.GetDirectoryName(_configFilePath);
            if (string.IsNullOrEmpty(dir))
                return;

            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            // File.CreateText overwrites any existing file, and I/O errors are not caught here.
            using (StreamWriter textWriter = File.CreateText(_configFilePath))
            {
                var jsonSettings = new JsonSerializer();
                jsonSettings.Formatting = Newtonsoft.Json.Formatting.Indented;
                jsonSettings.DateFormatString = "yyyy-MM-dd HH:mm:ss";
                jsonSettings.Serialize(textWriter, this);
            }
        }
    }
}
