/*
 * Holds one device's configuration as edited: the find-device response, the normal config (banks,
 * reading, tuning, input/output, misc, trigger), the global options and a raw string array of
 * sensor fields. Each option accessor returns one nested section, or logs an error and returns
 * null when that section or its parent is missing. GetDeviceRecord and GetRecord flatten the
 * stored device data into DeviceInfo and SensorInfo records.
 */
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Dev;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Misc;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Output;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Tune;

namespace IDManager.DAL.Storage.Configuration
{
    public class DeviceConfig
    {
        /// <summary>
        /// Positional sensor fields. GetRecord reads indices 1 to 6, so the array needs at least
        /// seven entries.
        /// </summary>
        private string[] _senInfo = null;
        private Ixtelin.Reader.FindDeviceResp _deviceInfo = null;
        private Ixtelin.Reader.NormalConfigOpt _normalConfig = null;
        private Ixtelin.Reader.GlobalOpt _globalConfig = null;
        int _startUpConfigId = 0;


        /// <summary>
        /// Returns the local network part nested inside the global ethernet options;
        /// GlobalEthernetOpt returns the container itself.
        /// </summary>
        public EthernetOpt DeviceEthernetOpt()
        {
            if (GlobalCfg == null || GlobalCfg.EthernetOpt == null)
            {
                ZTools.Logger.Error("GlobalCfg empty");
                return null;
            }
            return GlobalCfg.EthernetOpt.LocalNwkOpt;
        }

        public SetEthernetOpt GlobalEthernetOpt()
        {
            if (GlobalCfg == null || GlobalCfg.EthernetOpt == null)
            {
                ZTools.Logger.Error("GlobalCfg empty");
                return null;
            }
            return GlobalCfg.EthernetOpt;
        }
        public SetBankOpt BankOpt()
        {
            if (NormalCfg == null || NormalCfg.BankOpt == null)
            {
                ZTools.Logger.Error("BankOpt Empty Error");
                return null;
            }
            return NormalCfg.BankOpt;

        }
        public SetMiscOpt MiscOpt()
        {
            if (NormalCfg == null || NormalCfg.MiscOpt == null)
            {
                ZTools.Logger.Error("NormalCfg Empty Error");
                return null;
            }
            return NormalCfg.MiscOpt;
        }
        public TriggerOpt TriggerOpt()
        {
            if (NormalCfg == null || NormalCfg.TriggerOpt == null)
            {
                ZTools.Logger.Error("NormalCfg Empty Error");
                return null;
            }
            // NormalCfg.TriggerOpt is a wrapper; this returns the TriggerOpt nested inside it,
            // which may itself be null without any log.
            return NormalCfg.TriggerOpt.TriggerOpt;

        }
        public SetInputOpt InputOpt()
        {
            if (NormalCfg == null || NormalCfg.InputOpt == null)
            {
                ZTools.Logger.Error("InputOpt Empty Error");
                return null;
            }
            return NormalCfg.InputOpt;
        }

        public SetOutputOpt OutputOpt()
        {
            if (NormalCfg == null || NormalCfg.OutputOpt == null)
            {
                ZTools.Logger.Error("OutputOpt Empty Error");
                return null;
            }
            return NormalCfg.OutputOpt;
        }

        public FindDeviceResp DeviceInfo { get => _deviceInfo ; set => _deviceInfo=value; }

        public string[] Info { get => _senInfo; set => _senInfo = value; }
        public NormalConfigOpt NormalCfg { get => _normalConfig; set => _normalConfig = value; }
        public GlobalOpt GlobalCfg { get => _globalConfig; set => _globalConfig = value; }

        /// <summary>
        /// Prints the normal config and then the global config, each after a dashed separator line;
        /// a missing section leaves only its separator.
        /// </summary>
        public override string ToString()
        {
            string retStr = "--------------------\n";
            if (_normalConfig != null)
            {
                retStr += _normalConfig.ToString() + "\n";
            }
            retStr += "--------------------\n";
            if (_globalConfig != null)
                retStr += _globalConfig.ToString() + "\n";
            return retStr;
        }

        public DeviceInfo GetDeviceRecord()
        {
            // All three parts are required; if any one is missing, no partial record is built.
            if (_deviceInfo == null || _deviceInfo.DevInfo == null || _deviceInfo.NetworkOpt == null)
                return null;
  
            // DeviceName comes from the type-name lookup, not from the device itself, and
            // SerialNum comes from DevInfo.Sn.
            return new DeviceInfo
            {
                DeviceType = _deviceInfo.DevInfo.DevType,
                DeviceName = DeviceType.NameOfType(_deviceInfo.DevInfo.DevType),
                MacAddr = _deviceInfo.DevInfo.MacAddress,
                IPAddress = _deviceInfo.NetworkOpt.IpAddress,
                NetMask = _deviceInfo.NetworkOpt.Submask,
                GetWay = _deviceInfo.NetworkOpt.Gateway,
                SerialNum = _deviceInfo.DevInfo.Sn
            };
        }

        public SensorInfo GetRecord()
        {
            if (_senInfo == null)
                return null;

            return new SensorInfo
            {
                DeviceName = _senInfo[5],
                MacAddr = _senInfo[2],
                IPAddress = _senInfo[1],
                NetMask = _senInfo[3].Replace("-", "."),
                GetWay = _senInfo[4].Replace("-", "."),
                SerialNum = _senInfo[2].Replace("-", ""),
                BootVer = _senInfo[6]
            };
        }
    }
}
