/*
 * Gives access, per device, to the configuration being edited for one reader, keyed by its serial
 * number. Every accessor looks up CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN)
 * again on each call, so nothing is cached and results follow whatever config the manager holds at
 * that moment. A missing config or a missing section gives null, mostly with an error logged. The
 * narrower accessors (bank channel, enabled codes, verify/input/output) build on the broader ones,
 * so a null at any level passes through to them: as null, or as no names for the name list.
 */
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using System;
using System.Linq;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Tune;
using Ixtelin.Reader.File;
using Ixtelin.Reader.Test;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Dev;
using Ixtelin.Reader.Timing;
using Ixtelin.Reader.Misc;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Output;
using Ixtelin.Reader.Verifier;

namespace IDManager.DAL
{
    /// <summary>
    /// Base for Reader; it stores only the serial number and fetches everything else from the
    /// device manager on demand.
    /// </summary>
    public class IReader
    {
        /// <summary>
        /// Set only by subclass constructors; every accessor below passes it as the key to
        /// ChangingConfig.
        /// </summary>
        protected string _DeviceSN;
        public string DeviceSN => _DeviceSN;

        // parameters
        public DeviceType_E DeviceModel
        {
            // Reads DevType through DeviceInfo(). Debug.Assert fires only in debug builds, so in a
            // release build a missing device info shows up here as a NullReferenceException, not
            // as a null result.
            get 
            {
                var devinfo = DeviceInfo();
                System.Diagnostics.Debug.Assert(devinfo != null, "DeviceInfo is null.");
                return devinfo.DevType; 
            }
        }

        // device
        public EthernetOpt EthernetOpt()
        {
            // Returns only the local network part (LocalNwkOpt) of the ethernet options;
            // GlobalEthernetOpt below returns the whole SetEthernetOpt container.
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("ChangingConfig empty");
                return null;
            }
            return config.DeviceEthernetOpt();
        }

        public SetEthernetOpt GlobalEthernetOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("ChangingConfig empty");
                return null;
            }
            return config.GlobalEthernetOpt();
        }

        public GlobalOpt GlobalOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("ChangingConfig empty");
                return null;
            }
            return config.GlobalCfg;
        }

        public EthernetClientOpt EthClientOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("ChangingConfig empty");
                return null;
            }
            // A null here means the global config has no ethernet section; DeviceConfig logs that
            // case, and this method just passes null on.
            var eth = config.GlobalEthernetOpt();
            if (eth != null)
            {
                return eth.EthernetClientOpt;
            }
            return null;
        }

        public EthernetServerOpt EthServerOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("ChangingConfig empty");
                return null;
            }
            var eth = config.GlobalEthernetOpt();
            if (eth != null)
            {
                return eth.EthernetServerOpt;
            }
            return null;
        }

        public SetBankOpt BankOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null)
            {
                ZTools.Logger.Error("BankOpt Empty Error");
                return null;
            }
            return config.BankOpt();

        }
        // bank channel by bank id
        public BankChannelOpt BankChannelOpt(int bankId)
        {
            // Bank ids are 1-based. With three banks, bankId 3 maps to Banks[2], while 0, negative
            // ids and 4 return null instead of throwing an index exception.
            var bankOpt = BankOpt();
            if (bankOpt == null || bankId <= 0 || bankOpt.Banks.Count < bankId)
            {
                return null;
            }
            return bankOpt.Banks[bankId - 1];
        }

        // code type from bank id
        public CodeItemOpt CodeItemEnabled(int bankId)
        {
            // Returns the first code entry in list order whose type is known and whose Enable flag
            // is set; enabled codes later in the list are not reported.
            var bank = BankChannelOpt(bankId);
            if (bank != null && bank.CodeOpt != null && bank.CodeOpt.Codes != null && bank.CodeOpt.Codes.Count > 0)
            {
                foreach (var code in bank.CodeOpt.Codes)
                {
                    if (code.CodeTypeE != CodeType_E.CodeUnknown && code.Enable.Value)
                    {
                        BarcodeHelper.BarcodeName(code.CodeTypeE);
                        return code;
                    }
                }
            }
            return null;
        }

        // code type from bank id
        public string CodeNamesEnabled(int bankId)
        {
            // Joins the names of every known, enabled code type in list order with commas, e.g.
            // two enabled types give "NameA,NameB". With no bank or no enabled code, nothing is
            // appended.
            string _enableCodes = "";
            var bank = BankChannelOpt(bankId);
            if (bank != null && bank.CodeOpt != null && bank.CodeOpt.Codes != null && bank.CodeOpt.Codes.Count > 0)
            {
                foreach (var code in bank.CodeOpt.Codes)
                {
                    if (code.CodeTypeE != CodeType_E.CodeUnknown && code.Enable.Value)
                    {
                        if (_enableCodes.Length != 0) _enableCodes += ",";
                        _enableCodes += BarcodeHelper.BarcodeName(code.CodeTypeE);
                    }
                }
            }
            return _enableCodes;
        }

        public ReadingOpt ReadingOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            // Fails both when there is no config and when the config has no normal section; the
            // same check guards AutoTuneOpt and NormalConfig.
            if (config == null || config.NormalCfg == null)
            {
                ZTools.Logger.Error("BankOpt Empty Error");
                return null;
            }
            return config.NormalCfg.ReadingOpt;
        }

        public AutoTuneOpt AutoTuneOpt()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null || config.NormalCfg == null)
            {
                ZTools.Logger.Error("BankOpt Empty Error");
                return null;
            }
            return config.NormalCfg.AutoTuneOpt;
        }

        public NormalConfigOpt NormalConfig()
        {
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null || config.NormalCfg == null)
            {
                ZTools.Logger.Error("BankOpt Empty Error");
                return null;
            }
            return config.NormalCfg;
        }

        public SetVerifyOpt VerifyOpt()
        {
            // VerifyOpt, InputOpt and OutputOpt all go through NormalConfig, so a missing config
            // is logged there once and they add no log of their own.
            NormalConfigOpt norOpt = NormalConfig();
            if (norOpt != null)
                return norOpt.VerifyOpt;
            return null;
        }

        public SetInputOpt InputOpt()
        {
            NormalConfigOpt norOpt = NormalConfig();
            if (norOpt != null)
                return norOpt.InputOpt;
            return null;
        }

        public SetOutputOpt OutputOpt()
        {
            NormalConfigOpt norOpt = NormalConfig();
            if (norOpt != null)
                return norOpt.OutputOpt;
            return null;
        }

        public Ixtelin.Reader.Dev.DeviceInfo DeviceInfo()
        {
            // Returns the DevInfo inside the stored find-device response. Only the outer response
            // is checked, so DevInfo itself can still come back null without a log line;
            // DeviceModel then dereferences it.
            var config = CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
            if (config == null || config.DeviceInfo == null)
            {
                ZTools.Logger.Error("DeviceInfo empty.");
                return null;
            }
            return config.DeviceInfo.DevInfo;
        }

        public DeviceConfig ChangingConfig()
        {
            // Raw lookup with no null check and no log; callers must handle a null config
            // themselves.
            return CoreUIManager.Instance.DeviceManager.ChangingConfig(DeviceSN);
        }
    }
}
