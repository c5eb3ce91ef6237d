namespace IDManager.DAL.Protocol.Base
{
    /// <summary>
    /// The CmdType bytes under the names CommandBank uses; the values are those of
    /// Command.CommandType_E.
    /// </summary>
    public static class CommandType
    {
        public const byte QuickFind = (byte)Command.CommandType_E.QuickFind;
        public const byte FindDevice = (byte)Command.CommandType_E.FindDevice;
        public const byte TurnOnOffLiveview = (byte)Command.CommandType_E.TurnOnOffVideo;
        public const byte TakePicture = (byte)Command.CommandType_E.TakePicture;
        public const byte SendFile = (byte)Command.CommandType_E.SendFile;
        public const byte SetConfig = (byte)Command.CommandType_E.SetConfigOpt;
        public const byte GetConfig = (byte)Command.CommandType_E.GetConfigOpt;
        public const byte AutoFocus = (byte)Command.CommandType_E.AutoFocus;
        public const byte StartAutoTune = (byte)Command.CommandType_E.StartTune;
        public const byte CancelTune = (byte)Command.CommandType_E.CancelTune;
        public const byte TerminalCommand = (byte)Command.CommandType_E.SendTermCmd;
        public const byte Reboot = (byte)Command.CommandType_E.CtrlReboot;
        public const byte Reset2Default = (byte)Command.CommandType_E.CtrlReset;
        public const byte SetReadingOpt = (byte)Command.CommandType_E.SetReadingOpt;
        public const byte GetFileList = (byte)Command.CommandType_E.GetFileList;
        public const byte GetFile = (byte)Command.CommandType_E.ReadFile;
        public const byte DeleteFile = (byte)Command.CommandType_E.DeleteFile;
        public const byte CtrlReadRateTest = (byte)Command.CommandType_E.CtrlRRTest;
        public const byte CtrlTactTest = (byte)Command.CommandType_E.CtrlTactTest;
        public const byte CtrlDoFTest = (byte)Command.CommandType_E.CtrlDoFTest;
        public const byte TriggerOnOff = (byte)Command.CommandType_E.Trigger;
        public const byte TurnOnOffTriggerImage = (byte)Command.CommandType_E.TurnOnOffTrggerImage;
        public const byte ForceIp = (byte)Command.CommandType_E.ForceIp;
        public const byte CtrlFocusIllum = (byte)Command.CommandType_E.FocusIllum;
        public const byte FindGroupDev = (byte)Command.CommandType_E.FindGroup;
    }
}
