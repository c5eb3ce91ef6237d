/*
 * Writes and reads reader configuration files in two forms. One is a protobuf ConfigFileOpt
 * holding selected sections of the edited config plus the device type; the other is a JSON dump of
 * the device manager's parameter map. A loader reads the protobuf form back. Failures of the
 * caught exception types come back as false or null instead of being thrown; any other exception
 * type propagates.
 */
using Google.Protobuf;
using System;
using Ixtelin.Reader;
using System.IO;
using Newtonsoft.Json;

namespace IDManager.DAL.Storage.Configuration
{
    public class ConfigFileHelper
    {
        /// <summary>
        /// The values are 0, 1 and 2, so the two real items work as bit flags in SaveConfigFile's
        /// items mask; Unknown selects nothing.
        /// </summary>
        public enum SaveItem_E
        {
            SaveItem_Unknown,
            SaveItem_NormalConfigOpt, // Configuration Bank, Reading, Tune etc..
            SaveItem_GlobalOpt, // Compatibility Option (All option without 'Normal' in name)
        }

        public static bool SaveConfigFile(Reader reader, int items, string path)
        {
            if (reader == null)
                return false;

            try
            {
                ConfigFileOpt config_file = new ConfigFileOpt();
                // items = 3 writes both sections, 1 writes only the normal config and 2 only the
                // global options; a section that is not selected stays unset in the file.
                if ((items & (int)SaveItem_E.SaveItem_NormalConfigOpt) != 0)
                {
                    config_file.ConfigOpt = reader.NormalConfig();
                }
                if ((items & (int)SaveItem_E.SaveItem_GlobalOpt) != 0)
                {
                    config_file.GlobalOpt = reader.GlobalOpt();
                }

                // Reading DeviceModel throws a null reference when no device info is loaded;
                // that is reported as false before the file is touched.
                config_file.DevType = reader.DeviceModel;

                config_file.ProtocolVersion = 1;

                // File.Create overwrites any existing file at path.
                using (FileStream fOut = File.Create(path))
                {
                    config_file.WriteTo(fOut);
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        public static bool SaveConfigFile1(Reader reader, string path)
        {
            if (reader == null)
                return false;

            try
            {
                // dev config
                var strJson = JsonConvert.SerializeObject(CoreUIManager.Instance.DeviceManager.ParamMap);
                System.IO.File.WriteAllText(path, strJson);

                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public static ConfigFileOpt LoadConfigFile(string path)
        {
            if (path == null)
                return null;
            try
            {
                // A missing file or a read failure yields null, and a null path is rejected before
                // File.OpenRead is reached.
                using (FileStream fIn = File.OpenRead(path))
                {
                    return ConfigFileOpt.Parser.ParseFrom(fIn);
                }
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}
