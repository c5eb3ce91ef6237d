/*
 * Concrete reader for one device: it fixes the serial number that IReader uses for every config
 * lookup, and it carries the event hub for that device.
 */
using IDManager.DAL.Communicate;
using IDManager.DAL.Storage.Configuration;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Dev;
using Ixtelin.Reader.File;
using Ixtelin.Reader.Input;
using Ixtelin.Reader.Misc;
using Ixtelin.Reader.Net;
using Ixtelin.Reader.Output;
using Ixtelin.Reader.Tune;
using Ixtelin.Reader.Verifier;

namespace IDManager.DAL
{
    public class Reader: IReader 
    {
        // for Detect Item
        public string _DeviceName;
        public string _DeviceVer;
        DeviceConnections _DeviceConnections;

        public ReaderEvents Events => _Events;
        /// <summary>
        /// Created once per reader, so subscribers attach to this instance for the reader's
        /// lifetime.
        /// </summary>
        private ReaderEvents _Events = new ReaderEvents();

        public bool IsAutoLoadAfterSendConfig = false;

        /// <summary>
        /// With this constructor the name and version fields stay null.
        /// </summary>
        public Reader(string sn)
        {
            _DeviceSN = sn;
        }

        public Reader(string sn, string deviceName, string version)
        {
            _DeviceSN = sn;
            _DeviceName = deviceName;
            _DeviceVer = version;
        }
    }
}
