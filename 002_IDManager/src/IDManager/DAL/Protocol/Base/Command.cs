/*
 * Holds a protocol command's header: type and index bytes, a serial number, an optional payload
 * and a 32-bit Flag word. Flag packs marker bits into its top bits and the device class into its
 * five lowest bits. The properties set and clear those bits so that callers need no masks. A new
 * Command starts marked as protobuf with the fixed-mount class, and it is optionally marked as a
 * response.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
namespace IDManager.DAL.Protocol.Base
{
    public class Command
    {
        #region Bit WithDifferent Command
        public enum FlagBit_E
        {
            /// <summary>
            /// unchecked is needed because 0x80000000 is above int.MaxValue, so this member is
            /// int.MinValue, and a Flag with this bit set reads as negative.
            /// </summary>
            HasSN = unchecked((int)0x80000000),
            HasData = 0x40000000,
            IsProtobuf = 0x08000000,
            IsResponse = 0x04000000,
        }
        #endregion

        #region CommandType
        public enum CommandType_E
        {
            Unknown = 0,

            QuickFind = 0x01,
            FindDevice = 0x02,
            HandShake = 0x03,

            SetBankOpt = 0x04,
            SetEthernetOpt = 0x05,
            SetHardwareOpt = 0x06,

            TurnOnOffVideo = 0x07,
            TakePicture = 0x08,

            SetInputOpt = 0x09,
            SetOutputOpt = 0x0a,

            SetCodesOpt = 0x0b,
            SetTriggerOpt = 0x0c,

            SendFile = 0x0d,

            SendImagePtcol = 0x0e,

            SetConfigOpt = 0x0f,
            GetConfigOpt = 0x10,

            AutoFocus = 0x11,

            StartTune = 0x12,
            CancelTune = 0x13,

            SendTermCmd = 0x14,
            CtrlReboot = 0x15,
            CtrlReset = 0x16,

            SetReadingOpt = 0x17,

            GetFileList = 0x18,
            ReadFile = 0x19,
            DeleteFile = 0x1A,

            CtrlRRTest = 0x1B,
            CtrlTactTest = 0x1C,
            CtrlDoFTest = 0x1D,

            Trigger = 0x1E,

            TurnOnOffTrggerImage = 0x1F,

            ForceIp = 0x32,

            FocusIllum = 0x33,

            FindGroup = 0x34,

            /// <summary>
            /// These values start at 0xc8, well apart from the request values, which run from 0x01
            /// to 0x34.
            /// </summary>
            RptCode = 0xc8,
            RptUpdateResult = 0xc9,
            RptTuneResult = 0xca,
            RptReadRateTest = 0xcb,
            RptTactTest = 0xcc,
            RptDoFTest = 0xcd,
            RptFocusResult = 0xce,
        }

        /// <summary>
        /// The names the UDP discovery code uses for CommandType_E values (CoreUIManager's
        /// dispatch names come with RptSelfCheck.Types.CmdType_E, which has the same values).
        /// </summary>
        public enum CmdType_E
        {
            /// <summary>
            /// Each name has the same numeric value as its CommandType_E member, so a cast between
            /// the two enums keeps the value on the wire.
            /// </summary>
            FindDev = CommandType_E.FindDevice,
            CMD_DEVIP = CommandType_E.ForceIp,
            CMD_FIND_GROUP = CommandType_E.FindGroup,
        }
        #endregion

        #region prop
        public string SerialNumber = string.Empty;

        /// <summary>
        /// Holds a CommandType_E value as a byte. All the defined values, up to 0xce, fit.
        /// </summary>
        public byte CmdType = 0;
        public byte CmdIndex = 0;

        public int Flag
        {
            get { return _Flag; }
            set { _Flag = value; }

        }
        private int _Flag = 0;

        public byte[] DataPart
        {
            get { return _DataPart; }
            set
            {
                _DataPart = value;
                // Keeps HasData in step with the payload: null and empty arrays both clear it.
                if (_DataPart != null && _DataPart.Length > 0)
                    Flag |= (int)FlagBit_E.HasData;
                else
                    Flag &= ~(int)FlagBit_E.HasData;
            }
        }
        private byte[] _DataPart = null;
        #endregion
        
        public Command(bool bResponse = false)
        {
            Flag |= (int)FlagBit_E.IsProtobuf;
            DevClass = DeviceClass_E.FixedMount;

            if (bResponse)
                Flag |= (int)FlagBit_E.IsResponse;
        }

        public bool IsResponse
        {
            get
            {
                return ((Flag & (int)FlagBit_E.IsResponse) == 0) ? false : true;
            }
            set
            {
                if (value)
                    Flag |= (int)FlagBit_E.IsResponse;
                else
                   Flag &= ~(int)FlagBit_E.IsResponse;
            }
        }

        public bool IsProtobuf
        {
            get
            {
                return ((Flag & ((int)FlagBit_E.IsProtobuf)) == 0) ? false : true;
            }
            set
            {
                if (value)
                    Flag |= (int)FlagBit_E.IsProtobuf;
                else
                    Flag &= ~(int)FlagBit_E.IsProtobuf;
            }
        }

        #region device class
        public DeviceClass_E DevClass
        {
            get
            {
                // Only bits 0–4 are read, so the class is 0 to 31. Any value at or above
                // DeviceClass_E.Maximum becomes Unknown.
                return Protocol.Base.DeviceType.ToDeviceType(_Flag & 0x1f);
            }
            set
            {
                // The old class bits are cleared first. Otherwise, setting class 4 over class 3
                // would OR into 7.
                Flag &= unchecked((int)0xffffffe0);
                Flag |= (int)value;
            }
        }
        #endregion  
    }
}
