/*
 * Keeps a registry of connected devices keyed by serial number, each holding a current
 * configuration and a separate editable copy. Devices are registered either from a discovery
 * response or from a string array; empty serials and serials already present are ignored. Every
 * lookup and update falls back to CurDeviceSN when no serial is passed. A device must be
 * registered before UpateCurrentConfig or the bank updates, which otherwise return silently.
 */
using System.Collections.Generic;
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;
using Google.Protobuf.WellKnownTypes;
using IDManager.View;

namespace IDManager.DAL.Storage.Configuration
{
    class DeviceInfoManager
    {
        private Dictionary<string, string[]> paramMap = new();//key: 参数名称，values = value name, formatString, unit formatString, unit formatString

        private string _curDeviceSN;//当前选中的设备信息

        public string CurDeviceSN
        {
            get { return _curDeviceSN; }
            set { _curDeviceSN = value; }
        }
        private Dictionary<string, DeviceConfigs> _devices = new Dictionary<string, DeviceConfigs>();//已连接的所有设备，由后台连接添加,key:sn

        private Dictionary<DeviceType_E, DeviceConfigs> _defaultConfigs = new Dictionary<DeviceType_E, DeviceConfigs>();//所有设备类型默认设置，空值填充

        public Dictionary<string, string[]> ParamMap
        {
            get { return paramMap; }
            set { paramMap = value; }
        }

        /// <summary>
        /// Reads the address from whichever source the device was registered with: index 1 of the
        /// Info array for devices added through Add, otherwise the network options of the discovery
        /// response from AddDevice. It returns null for an empty serial, an unknown device or
        /// missing network options.
        /// </summary>
        public string? DeviceIP(string sn)
        {
            if (sn == null || sn.Length == 0)
                return null;
            var cfg = CurrentConfig(sn);
            if (cfg != null && cfg.Info != null)
                return cfg.Info[1];
            else if (cfg != null && cfg.DeviceInfo != null && cfg.DeviceInfo.NetworkOpt != null)
                return cfg.DeviceInfo.NetworkOpt.IpAddress;

            return null;
        }

        /// <summary>
        /// Both configurations start out referencing the same response object. The first
        /// registration of a serial wins, and a later response for it is dropped rather than
        /// merged.
        /// </summary>
        public void AddDevice(FindDeviceResp? resp)
        {
            if (!(resp != null && resp.DevInfo != null && resp.DevInfo.Sn != null) || resp.DevInfo.Sn.Length ==0) return;
            if (_devices.ContainsKey(resp.DevInfo.Sn)) return;

            _devices.Add(resp.DevInfo.Sn, new DeviceConfigs { CurrentConfig = new DeviceConfig() { DeviceInfo = resp },
                ChangingConfig = new DeviceConfig() { DeviceInfo = resp }
            });
        }

        /// <summary>
        /// Uses the same rules as AddDevice, but stores a raw string array. Both configurations
        /// hold the same array reference.
        /// </summary>
        public void Add(string[]? resp, string? sn)
        {
            if (!(resp != null && sn != null) || sn.Length == 0) return;
            if (_devices.ContainsKey(sn)) return;

            _devices.Add(sn, new DeviceConfigs
            {
                CurrentConfig = new DeviceConfig() { Info = resp },
                ChangingConfig = new DeviceConfig() { Info = resp }
            });
        }

        /// <summary>
        /// An unknown serial is a no-op. CurDeviceSN is left as it is, so default lookups for a
        /// removed device simply return null.
        /// </summary>
        public void RemoveDevice(string sn)
        {
            if (_devices.ContainsKey(sn))
            {
                _devices.Remove(sn);
            }
        }
        public void RemoveAll()
        {
            _devices.Clear();
        }
        /// <summary>
        /// This method and the two lookups below share the same rule: an explicit serial takes
        /// priority over CurDeviceSN. When both are null, the result is null.
        /// </summary>
        public DeviceConfigs? DeviceConfigs(string? sn = null)
        {
            if (sn == null && this._curDeviceSN == null)
                return null;
            if (sn == null) sn = this._curDeviceSN;
            DeviceConfigs? value;

            if (_devices.TryGetValue(sn, out value))
            {
                return value;
            }

            return null;
        }

        public DeviceConfig? ChangingConfig(string? sn = null)
        {
            if (sn == null && this._curDeviceSN == null)
                return null;
            if (sn == null) sn = this._curDeviceSN;
            DeviceConfigs? value;

            if (_devices.TryGetValue(sn, out value))
            {
                return value.ChangingConfig;
            }

            return null;
        }

        public DeviceConfig? CurrentConfig(string? sn = null)
        {
            if (sn == null && this._curDeviceSN == null)
                return null;
            if (sn == null) sn = this._curDeviceSN;
            DeviceConfigs? value;

            if (_devices.TryGetValue(sn, out value))
            {
                return value.CurrentConfig;
            }

            return null;
        }
        /// <summary>
        /// Stores a fetched configuration as the current one, then replaces the editable copy with
        /// clones. This lets edits to ChangingConfig leave CurrentConfig untouched until the next
        /// fetch.
        /// </summary>
        public void UpateCurrentConfig(GetConfigOptResp resp, string? sn = null)
        {
            if (sn == null) sn = this._curDeviceSN;
            if (sn == null || !_devices.ContainsKey(sn))
            {
                return;
            }
            var config = _devices[sn];
            if(config.CurrentConfig == null)
                config.CurrentConfig = new DeviceConfig();
            config.CurrentConfig.NormalCfg = resp.NormalConfigOpt;
            config.CurrentConfig.GlobalCfg = resp.GlobalOpt;

            // This must follow the GlobalCfg assignment above. The device name arrives as protobuf
            // bytes and is decoded as UTF-8 for the device list view.
            UCDeviceList.Instance.SetDeivceName(sn, config.CurrentConfig.GlobalCfg.DeviceName.ToStringUtf8());

            // Protobuf Clone makes a deep copy, so the two configurations share no message objects
            // afterwards.
            config.ChangingConfig.GlobalCfg = config.CurrentConfig.GlobalCfg.Clone();
            config.ChangingConfig.NormalCfg = config.CurrentConfig.NormalCfg.Clone();
           
        }
        /// <summary>
        /// Replaces the bank whose Id matches in both copies, with the same object placed in each
        /// list. For example, with bankOpt.Id = 3, the entry with Id 3 is swapped in each list. An
        /// Id of 0 or below is ignored, and a bank with no match is not appended.
        /// </summary>
        public void UpdateBothConfig(Ixtelin.Reader.Bank.BankChannelOpt bankOpt, string? sn = null)
        {
            if (sn == null) sn = this._curDeviceSN;
            if (sn == null || !_devices.ContainsKey(sn))
            {
                return;
            }
            DeviceConfigs? value;
            if (_devices.TryGetValue(sn, out value) && bankOpt.Id > 0)
            {
                // Within this class, NormalCfg is only filled by UpateCurrentConfig, so that
                // method needs to have run for this serial first.
                var banks = value.CurrentConfig.NormalCfg.BankOpt.Banks;
                for (int index = 0; index < banks.Count; index++)
                {
                    if (banks[index].Id == bankOpt.Id)
                        banks[index] = bankOpt;
                }
                banks = value.ChangingConfig.NormalCfg.BankOpt.Banks;
                for (int index = 0; index < banks.Count; index++)
                {
                    if (banks[index].Id == bankOpt.Id)
                        banks[index] = bankOpt;
                }
            }
        }
        /// <summary>
        /// Changes only the editable copy. CurrentConfig keeps the device's values until the next
        /// fetch or UpdateBothConfig.
        /// </summary>
        public void UpdateChangingConfig(Ixtelin.Reader.Bank.BankChannelOpt bankOpt, string? sn = null)
        {
            if (sn == null) sn = this._curDeviceSN;
            if (sn == null || !_devices.ContainsKey(sn))
            {
                return;
            }
            DeviceConfigs? value;
            if (_devices.TryGetValue(sn, out value) && bankOpt.Id > 0)
            {
                var banks = value.ChangingConfig.NormalCfg.BankOpt.Banks;
                for (int index = 0; index < banks.Count; index++)
                {
                    if (banks[index].Id == bankOpt.Id)
                        banks[index] = bankOpt;
                }
            }
        }
    }
    /// <summary>
    /// Pairs the values last read from a device with the copy being edited before it is sent.
    /// </summary>
    class DeviceConfigs
    {
        private DeviceConfig? _currentConfig;//当前参数设置值

        private DeviceConfig? _changingConfig;//可更改的设置参数

        public DeviceConfig? CurrentConfig
        {
            get { return _currentConfig; }
            set { _currentConfig = value; }
        }

        public DeviceConfig? ChangingConfig
        {
            get { return _changingConfig; }
            set { _changingConfig = value; }
        }
    }
}
