/*
 * Lists configuration entries as integers taken in declaration order from zero. Members prefixed
 * GRP, GRP2 or GRP3 sit among the other entries and take numbers of their own. No member has an
 * explicit value, so adding, removing or moving one renumbers every member after it. Any stored or
 * transmitted numbers then stop matching.
 */
namespace IDManager.View.ConfigTable {
    public enum ConfigItem_E {
        GRP_RS232 = 0,
        RS232_Enable,
        RS232_Baud,
        RS232_DataBits,
        RS232_StopBits,
        RS232_Parity,
        RS232_Mode,

        /// <summary>
        /// For example, GRP_RS232 is 0, RS232_Mode is 6 and GRP_Nwk is 7, because each prefixed
        /// member takes a number like any other member.
        /// </summary>
        GRP_Nwk,

        GRP2_Local,
        Nwk_IP,
        Nwk_SubMask,
        Nwk_Gateway,

        GRP2_Server,
        NwkSvr_Mode,
        NwkSvr_TCPPort,

        GRP2_Client,
        NwkClient_Mode,

        /// <summary>
        /// Values continue in order: GRP2_Local is 8, Nwk_IP is 9, GRP2_Server is 12 and
        /// GRP2_Client is 15, so GRP3_TCP is 17.
        /// </summary>
        GRP3_TCP,
        NwkClient_TCPIP1,
        NwkClient_TCPPort1,
        NwkClient_TCPIP2,
        NwkClient_TCPPort2,

        GRP3_UDP,
        NwkClient_UDPIP1,
        NwkClient_UDPPort1,
        NwkClient_UDPIP2,
        NwkClient_UDPPort2,

        GRP2_FTP,
        FTP_Enable,
        FTP_IP,
        FTP_User,
        FTP_Pwd,
        FTP_SendAppend,
        FTP_PassiveMode,
        FTP_Dir,
        FTP_AlwaysReq,
        FTP_FileName,

        GRP_FieldBus,
        FBus_Type,

        GRP_Format,
        Data_Prefix,
        Data_Suffix,
        Data_Separator,
        Data_InnerSeparator,
        Data_AppendLen,
        Data_AppendChecksum,

        GRP_Operation,

        GRP2_Timing,
        Timing_TestModeOnStartup,
        Timing_Mode,
        Timing_TrigOnCmd,
        Timing_TrigOffCmd,

        GRP2_Read,
        Read_Mode,
        Read_DataSentTiming,
        Read_ErrorString,

        GRP2_MasterSlave,
        Grp_Mode,
        Grp_Name,
        Grp_UnitID,
        Grp_DataCnt,

        GRP2_Match,
        Match_Enable,
        Match_Threshold,

        GRP2_DataFormat,
        DFmt_EnableJS,

        GRP3_Append,
        Append_Symbology,
        Append_BankID,
        Append_ScanCounter,
        Append_CodeCenter,
        Append_ImageName,
        Append_ReadTime,

        GRP2_Compare,
        DataCmp_Mode,
        DataCmp_Offset,
        DataCmp_Length,
        DataCmp_Preset,
        DataCmp_Step,

        GRP_IO,

        GRP2_Input,
        Input_Polarity,
        Input_Duration,

        GRP2_IN1,
        Input_Ch1_Function,
        Input_Ch1_StartupEnable,
        Input_Ch1_CaptureBank,
        Input_Ch1_TestMode,
        GRP2_IN2,
        Input_Ch2_Function,
        Input_Ch2_StartupEnable,
        Input_Ch2_CaptureBank,
        Input_Ch2_TestMode,

        GRP2_Output,
        Output_TrgBusyEnable,
        Output_Duration,

        GRP_SaveImage,
        Saving_OKImageMode,
        Saving_NGImageMode,
        Saving_ErrorImageMode,
        Saving_UnstableImageMode,
        Saving_CapturedImageMode,
        Saving_ImgFormat,
        Saving_Quality,
        Saving_Binning,
        Saving_Mode,
        Saving_ImageCnt,

        GRP2_SavingImgFTP,
        SavingFtp_IPAddr,
        SavingFtp_User,
        SavingFtp_Pwd,
        SavingFtp_PassiveMode,
        SavingFtp_Dir,
        SavingFtp_KeepConnect,

        GRP_Misc,
        Misc_DataWithEnter,
        /// <summary>
        /// Appending a member after this one leaves every existing value unchanged.
        /// </summary>
        Misc_ReaderName
    }
}
