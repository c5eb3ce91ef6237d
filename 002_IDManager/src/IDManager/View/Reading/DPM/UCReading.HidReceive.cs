using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HidLibrary;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.GlobalEvents;
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Protocol.Base;
using System.Text.RegularExpressions;
using ZTools;
using static IDManager.DAL.Protocol.Base.CommandBank;

namespace IDManager.View.Reading.DPM
{
    public partial class UCReading : IUCReading
    {
        private void Instance_HidRecData(object sender, HidDataRecEventArgs e)
        {
            // the handheld's answers come on its reader thread: the controls are set on the UI thread
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidRecData(sender, e)); return; }
            if (e.Data == null)
            {
                return;
            }
            else if (e.Data.Length == 0)
            {
                return;
            }
            // The whole buffer is decoded as UTF-8 and then split into fragments. Each fragment is
            // matched against the code numbers below.
            string val = Encoding.UTF8.GetString(e.Data);
            // Every ';' already in the reply is removed first, so only the 0x06 and 0x05 bytes act
            // as separators. A parameter value that contains ';' therefore stays inside one
            // fragment and never splits it.
            string[] recFeedbacks = val.Replace(";", "").Replace("\x06", ";").Replace("\x05", ";").Split(';');
            try
            {
                // _IsNoise is raised while the controls are filled from the reader's reply. The
                // ValueChanged handlers check it, so values shown here are not written straight
                // back to the reader. The finally block always lowers it, even after a parse
                // error.
                _IsNoise = true;
                foreach (string recFeedback in recFeedbacks)
                {
                    // This check is a separate if, so it runs alongside the else-if chain below. A
                    // fragment with 809004 is shown to the user and may still set a control
                    // further down.
                    if (recFeedback.Contains("809004"))
                    {
                        MessageBox.Show(recFeedback);
                    }
                    // "SendCf" ends a send of the configuration. Pending changes are cleared and
                    // the changed-value flag is reset to false.
                    if (recFeedback.Contains("SendCf"))
                    {
                        _ChangedParam.Clear();
                        MessageBox.Show("配置发送完成");
                        GlobalEvents.Instance.HidRecValueChangeEvent(false);
                    }
                    // After "Finish", the values that follow are also saved in _ChangedParam under
                    // their code. Before it, they only update the controls.
                    if (recFeedback.Contains("Finish"))
                    {
                        isAdd = true;
                        Logger.Debug("Finish");
                    }
                    // The order of this else-if chain matters. Each fragment is handled by the
                    // first code it contains, so a fragment that holds two codes only sets the
                    // first one matched.
                    if (recFeedback.Contains("807012"))
                    {
                        // \d+ takes the first run of digits, which holds the code and then the
                        // value. The code is then removed. For "80701250" this leaves "50".
                        // Convert.ToInt32 throws on an empty result, and the catch below then ends
                        // the whole loop.
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807012", "");
                        GainMax.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807012"] = value;
                        }
                       
                    }
                    else if (recFeedback.Contains("807038"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807038", "");
                        GainMin.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807038"] = value;
                        }
                      
                    }
                    else if (recFeedback.Contains("807011"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807011", "");
                        TargetValue.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807011"] = value;
                        }
                    }
                    else if (recFeedback.Contains("898005"))
                    {
                        string light = Regex.Match(recFeedback, @"\d+").Value.Replace("898005", "");
                        // Any value other than "0" turns the light on, so "2" also counts as on.
                        _chkSwiLed.Checked = light != "0";
                        if (isAdd)
                        {
                            _ChangedParam["898005"] = light;
                        }
                    }
                    else if (recFeedback.Contains("898002"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("898002", "");
                        _chkSwiAimer.Checked = value != "0";
                        if (isAdd)
                        {
                            _ChangedParam["898002"] = value;
                        }
                    }
                    else if (recFeedback.Contains("883004"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("883004", "");
                        // "8" selects the first image type, and any other value selects the
                        // second.
                        _cusImgType.SelectedIndex = value == "8" ? 0 : 1;
                    }
                    else if (recFeedback.IndexOf("imgfmt", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("imgfmt", "");
                        _cusImgType.SelectedIndex = value == "8" ? 0 : 1;
                    }
                    else if (recFeedback.Contains("892001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("892001", "");
                        _chkReadErr.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["892001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("892004"))
                    {
                        // The value is taken as text rather than digits, so letters in the error
                        // output survive. Only the code, 0x06 and '.' are removed.
                        string value = recFeedback.Replace("892004", "").Replace("\x06", "").Replace(".", "");
                        _tbErrorAscii.Text = value;
                        // The hex box is refilled from the ASCII text just set, so the two boxes
                        // always show the same value.
                        _tbErrorHex.Text = BinaryConverter.AsciiToHex(_tbErrorAscii.Text);
                        if (isAdd)
                        {
                            _ChangedParam["892004"] = value;
                        }
                    }
                    else if (recFeedback.Contains("901001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("901001", "");
                        _chk39.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["901001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("909001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("909001", "");
                        _chk128.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["909001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("902002"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("902002", "");
                        _chk2of5.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["902002"] = value;
                        }
                    }
                    else if (recFeedback.Contains("904002"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("904002", "");
                        _chk93.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["904002"] = value;
                        }
                    }
                    else if (recFeedback.Contains("930001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("930001", "");
                        _chkDm.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["930001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("928001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("928001", "");
                        _chkQr.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["928001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("924001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("924001", "");
                        _chkPdf.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["924001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("UPAENA") || recFeedback.Contains("912003"))
                    {
                        if (recFeedback.Contains("UPAENA"))
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("UPAENA", "");
                            _chkUPC.Checked = value == "1";
                            if (isAdd)
                            {
                                _ChangedParam["UPAENA"] = value;
                            }
                        }
                        else
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("912003", "");
                            _chkUPC.Checked = value == "1";
                            if (isAdd)
                            {
                                _ChangedParam["912003"] = value;
                            }
                        }
                    }
                    else if (recFeedback.Contains("E13ENA") || recFeedback.Contains("915001"))
                    {
                        if (recFeedback.Contains("E13ENA"))
                        {
                            // The code is removed before the digits are matched, unlike the other
                            // branches. The digit run found is then the value, not the code.
                            string value = Regex.Match(recFeedback.Replace("E13ENA", ""), @"\d+").Value;
                            _chkEan.Checked = value == "1";
                            if (isAdd)
                            {
                                _ChangedParam["E13ENA"] = value;
                            }
                        }
                        else
                        {
                            string value = Regex.Match(recFeedback.Replace("915001", ""), @"\d+").Value;
                            _chkEan.Checked = value == "1";
                            if (isAdd)
                            {
                                _ChangedParam["915001"] = value;
                            }
                        }
                    }

                    else if (recFeedback.Contains("881001"))
                    {
                        // "124" means USB keyboard and "130" means USB COM. Every other value,
                        // including an empty one, selects serial.
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("881001", "");
                        switch (value)
                        {
                            case "124":
                                _radUsbKeyboard.Checked = true;
                                _radUsbCom.Checked = false;
                                _radSerial.Checked = false;
                                break;
                            case "130":
                                _radUsbKeyboard.Checked = false;
                                _radUsbCom.Checked = true;
                                _radSerial.Checked = false;
                                break;
                            default:
                                _radUsbKeyboard.Checked = false;
                                _radUsbCom.Checked = false;
                                _radSerial.Checked = true;
                                break;
                        }
                    }
                    else if (recFeedback.Contains("831003"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("831003", "");
                        // The value is 5 higher than the list index, so "5" selects the first baud
                        // rate. A value below 5 gives a negative index and throws.
                        _cusBaudRate.SelectedIndex = Convert.ToInt32(value) - 5;
                    }
                    else if (recFeedback.Contains("831006"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("831006", "");
                        // One number encodes data bits, stop bits and parity together. Values 0–2,
                        // 3–5 and 6–8 use parity index 0, 2 and 1. Within each group of three, the
                        // stop and data bits cycle. Any value outside 0–8 leaves the three lists
                        // unchanged.
                        switch (value)
                        {
                            case "0":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 0;
                                break;
                            case "1":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 1;
                                _cusParityBit.SelectedIndex = 0;
                                break;
                            case "2":
                                _cusDataBit.SelectedIndex = 1;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 0;
                                break;
                            case "3":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 2;
                                break;
                            case "4":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 1;
                                _cusParityBit.SelectedIndex = 2;
                                break;
                            case "5":
                                _cusDataBit.SelectedIndex = 1;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 2;
                                break;
                            case "6":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 1;
                                break;
                            case "7":
                                _cusDataBit.SelectedIndex = 0;
                                _cusStopBit.SelectedIndex = 1;
                                _cusParityBit.SelectedIndex = 1;
                                break;
                            case "8":
                                _cusDataBit.SelectedIndex = 1;
                                _cusStopBit.SelectedIndex = 0;
                                _cusParityBit.SelectedIndex = 1;
                                break;
                        }
                    }
                    else if (recFeedback.Contains("861001"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("861001", "");
                        _numNoReadTime.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["861001"] = value;
                        }
                    }
                    else if (recFeedback.Contains("BEPLVL"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("BEPLVL", "");
                        // This branch and the ones like it skip the control when no digits were
                        // found, but the empty value is still saved.
                        if (value != "")
                            _cusBuzzer.SelectedIndex = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["BEPLVL"] = value;
                        }
                    }
                    else if (recFeedback.Contains("DMOTOR") || recFeedback.Contains("841041"))
                    {
                        if (recFeedback.Contains("DMOTOR"))
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("DMOTOR", "");
                            if (value != "")
                                _cusMada.SelectedIndex = value == "2" ? 0 : 1;
                            if (isAdd)
                            {
                                _ChangedParam["DMOTOR"] = value;
                            }
                        }
                        else
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("841041", "");
                            if (value != "")
                                _cusMada.SelectedIndex = value == "2" ? 0 : 1;
                            if (isAdd)
                            {
                                _ChangedParam["841041"] = value;
                            }
                        }

                    }
                    else if (recFeedback.Contains("BPLEDR") || recFeedback.Contains("841030"))
                    {
                        if (recFeedback.Contains("BPLEDR"))
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("BPLEDR", "");
                            if (value != "")
                                _cusLight1.SelectedIndex = Convert.ToInt32(value);
                            if (isAdd)
                            {
                                _ChangedParam["BPLEDR"] = value;
                            }
                        }
                        else
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("841030", "");
                            if (value != "")
                                _cusLight1.SelectedIndex = Convert.ToInt32(value);
                            if (isAdd)
                            {
                                _ChangedParam["841030"] = value;
                            }
                        }

                    }
                    else if (recFeedback.Contains("DECTMX") || recFeedback.Contains("896004"))
                    {
                        if (recFeedback.Contains("DECTMX"))
                        {
                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("DECTMX", "");
                            _numDecodeTime.Value = Convert.ToInt32(value);
                            if (isAdd)
                            {
                                _ChangedParam["DECTMX"] = value;
                            }
                        }
                        else
                        {

                            string value = Regex.Match(recFeedback, @"\d+").Value.Replace("896004", "");
                            _numDecodeTime.Value = Convert.ToInt32(value);
                            if (isAdd)
                            {
                                _ChangedParam["896004"] = value;
                            }
                        }

                    }
                    else if (recFeedback.Contains("807001"))
                    {
                        // The LED colour list is always reset to its first entry here. The value
                        // only picks the image mode: "0" selects the first, anything else the
                        // second.
                        _cusLedColor.SelectedIndex = 0;
                        string color = Regex.Match(recFeedback, @"\d+").Value.Replace("807001", "");
                        cbxImage.SelectedIndex = color == "0" ? 0 : 1;
                        if (isAdd)
                        {
                            _ChangedParam["807001"] = color;
                        }
                    }
                    else if (recFeedback.Contains("807017"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807017", "");
                        _numDropExposure.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807017"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807018"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807018", "");
                        _numDropGain.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807018"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807051"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807051", "");
                        if (value != "")
                            expMinWhite.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807051"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807052"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807052", "");
                        if (value != "")
                            expMinRed.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807052"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807053"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807053", "");
                        if (value != "")
                            expMinBlue.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807053"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807041"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807041", "");
                        if (value != "")
                            expMaxWhite.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807041"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807042"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807042", "");
                        if (value != "")
                            expMaxRed.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807042"] = value;
                        }
                    }
                    else if (recFeedback.Contains("807043"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("807043", "");
                        if (value != "")
                            expMaxBlue.Value = Convert.ToInt32(value);
                        if (isAdd)
                        {
                            _ChangedParam["807043"] = value;
                        }
                    }
                    else if (recFeedback.Contains("898021"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("898021", "");
                        if (value != "")
                            _chkWhite.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["898021"] = value;
                        }
                    }
                    else if (recFeedback.Contains("898022"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("898022", "");
                        if (value != "")
                            _chkRed.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["898022"] = value;
                        }
                    }
                    else if (recFeedback.Contains("898023"))
                    {
                        string value = Regex.Match(recFeedback, @"\d+").Value.Replace("898023", "");
                        if (value != "")
                            _chkBlue.Checked = value == "1";
                        if (isAdd)
                        {
                            _ChangedParam["898023"] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex.ToString());
            }
            finally
            {
                _IsNoise = false;
            }
            // This runs after the loop and after any parse error, so the serial panel and the
            // error group always follow the check boxes as they now stand.
            panel9.Visible = _radSerial.Checked;
            _groupBoxReadErrorCode.Enabled = _chkReadErr.Checked;
        }

        /// <summary>
        /// The handlers are unhooked and pending changes dropped when the handle goes away. Without
        /// this, the shared GlobalEvents would keep calling into a disposed control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            GlobalEvents.Instance.HidRecData -= Instance_HidRecData;
            GlobalEvents.Instance.HidRecImg -= Instance_HidRecImg;
            GlobalEvents.Instance.HidRptCode -= Instance_HidRptCode;
            _ChangedParam.Clear();
            Logger.Debug("UCReading_HandleDestroyed");
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// 设置语言控件
        /// </summary>
        void SetLanControl()
        {
            // The font is changed only on the top-level controls. btnMonitor is set separately.
            if (AppConfig.Instance.Lan == "en")
            {
                ControlCollection controlCollection = Controls;
                foreach (Control drxControl in controlCollection)
                {
                    drxControl.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                btnMonitor.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// 获取当前毫秒级时间戳
        /// </summary>
        /// <returns></returns>
        public static string GetMilliTimeStamp()
        {
            DateTime now = DateTime.Now;
            // The fields are joined without padding, so the length varies. For 3 Jan 4:05:06.007
            // the result is "3145067". Different times can give the same string.
            string milliTimeStamp = string.Format("{0}{1}{2}{3}{4}{5}",
                now.Month, now.Day, now.Hour,
                now.Minute, now.Second, now.Millisecond);
            return milliTimeStamp;
        }

        /// <summary>
        /// The queries go out in a fixed order, with the "finish" request last but before the image
        /// and barcode settings. The replies to the queries set the controls, so the settings shown
        /// depend on this order. Keyboard and COM send the last two commands in opposite order.
        /// </summary>
        private void UCReading_Load(object sender, EventArgs e)
        {
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(HidAllParam());
                    CoreUIManager.Instance.WriteHidData(HidAllParam1());
                    CoreUIManager.Instance.WriteHidData(HidAllParam2());
                    CoreUIManager.Instance.WriteHidData(HidAllParam3());
                    CoreUIManager.Instance.WriteHidData(HidAllParam4());
                    CoreUIManager.Instance.WriteHidData(HidDPMParam1());
                    CoreUIManager.Instance.WriteHidData(HidDPMParam2());
                    CoreUIManager.Instance.WriteHidData(HidAllFinish());
                    CoreUIManager.Instance.WriteHidData(HidImgType("6", "."));
                    CoreUIManager.Instance.WriteHidData(HidShowPic(1,"."));
                    CoreUIManager.Instance.WriteHidData(HidBarcode(1, "."));
                    _cusImgType.Enabled = false;
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(HidAllParam());
                    CoreUIManager.Instance.WriteComData(HidAllParam1());
                    CoreUIManager.Instance.WriteComData(HidAllParam2());
                    CoreUIManager.Instance.WriteComData(HidAllParam3());
                    CoreUIManager.Instance.WriteComData(HidAllParam4());
                    CoreUIManager.Instance.WriteComData(HidDPMParam1());
                    CoreUIManager.Instance.WriteComData(HidDPMParam2());
                    CoreUIManager.Instance.WriteComData(HidAllFinish());
                    CoreUIManager.Instance.WriteComData(HidImgType("6", "."));
                    CoreUIManager.Instance.WriteComData(HidBarcode(1, "."));
                    CoreUIManager.Instance.WriteComData(HidShowPic(1, "."));
                    _cusImgType.Enabled = false;
                    break;
            }
            _isShowPic = _chkShowPic.Checked;
            panel10.Visible = false;
        }

        /// <summary>
        /// 禁用鼠标滚轮
        /// </summary>
        private void NumericBox_DisableMouseWheel(object sender, MouseEventArgs e)
        {
            // Only HandledMouseEventArgs can stop the wheel from changing the value. Other
            // argument types are let through.
            if (e is HandledMouseEventArgs handledArg)
            {
                handledArg.Handled = true;
            }
        }

        /// <summary>
        /// This returns true when nothing is running, or when only Monitor is running.
        /// </summary>
        public bool IsIdleOrMonitor()
        {
            foreach (var item in _RunningStatus)
            {
                if (_RunningStatus[item.Key] && item.Key != TestType_E.Monitor)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// This decides whether a test type may start, given which ones are already running. Every
        /// key used below has to exist in _RunningStatus, or the indexer throws.
        /// </summary>
        private bool IsOperationEnable(TestType_E testType_E)
        {
            switch (testType_E)
            {
                case TestType_E.Monitor:
                    foreach (var item in _RunningStatus)
                    {
                        if (_RunningStatus[item.Key] && item.Key != TestType_E.Monitor)
                            return false;
                    }
                    // The loop above already rejects any running mode other than Monitor, so this
                    // check never changes the result.
                    if (_RunningStatus[TestType_E.Focus] || _RunningStatus[TestType_E.AutoTune])
                        return false;
                    return true;
                case TestType_E.Focus:
                    if (_RunningStatus[TestType_E.AutoTune] || _RunningStatus[TestType_E.ReadRate] || _RunningStatus[TestType_E.Tact] ||
                        _RunningStatus[TestType_E.DOF] || _RunningStatus[TestType_E.BindLib])
                        return false;
                    return true;
                case TestType_E.AutoTune:
                    if (_RunningStatus[TestType_E.Focus] || _RunningStatus[TestType_E.ReadRate] || _RunningStatus[TestType_E.Tact] ||
                        _RunningStatus[TestType_E.DOF] || _RunningStatus[TestType_E.BindLib])
                        return false;
                    return true;
                // ReadRate, Tact and DOF run only alone, or when only their own entry is set.
                case TestType_E.ReadRate:
                case TestType_E.Tact:
                case TestType_E.DOF:
                    foreach (var item in _RunningStatus)
                    {
                        if (_RunningStatus[item.Key] && item.Key != testType_E)
                            return false;
                    }
                    return true;
                case TestType_E.BindLib:
                    foreach (var item in _RunningStatus)
                    {
                        if (_RunningStatus[item.Key] && (item.Key != TestType_E.Monitor && item.Key != TestType_E.BindLib))
                            return false;
                    }
                    // BindLib needs Monitor to be running already. Only Monitor and BindLib itself
                    // may be active.
                    if (!_RunningStatus[TestType_E.Monitor])
                        return false;
                    return true;
                case TestType_E.Detail:
                case TestType_E.TuneOpt:
                case TestType_E.TargetLib:
                    foreach (var item in _RunningStatus)
                    {
                        if (_RunningStatus[item.Key] && (item.Key != TestType_E.Monitor && item.Key != TestType_E.BindLib))
                            return false;
                    }
                    return true;
                default:
                    return true;
            }
        }

        void OnValueChange()
        {
            GlobalEvents.Instance.HidRecValueChangeEvent(true);
        }

        private void _numDropGain_ValueChanged(object sender, EventArgs e)
        {
            // This skips sending while a reply from the reader is being loaded into the control.
            if (_IsNoise)
                return;

            // Gain 5 and 7 are not sent. The value is set to 6 instead, which fires this handler
            // again and sends 6 from there.
            if (_numDropGain.Value == 5 || _numDropGain.Value == 7)
            {
                _numDropGain.Value = 6;
            }
            else
            {
                switch (usbType)
                {
                    case USBType_E.Keyboard:
                        CoreUIManager.Instance.WriteHidData(HidFixGain((int)_numDropGain.Value, "."));
                        break;
                    case USBType_E.Com:
                        CoreUIManager.Instance.WriteComData(HidFixGain((int)_numDropGain.Value, "."));
                        break;
                }
                OnValueChange();
            }
        }

        private void _numDropExposure_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(HidFixExp((int)_numDropExposure.Value, "."));
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(HidFixExp((int)_numDropExposure.Value, "."));
                    break;
            }
             OnValueChange();
        }

        private void _textBoxTestData_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ctxMenuCodeConsole.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (_textBoxTestData.SelectionLength > 0)
                {
                    // A left click copies the selected text to the clipboard. An empty selection
                    // leaves the clipboard unchanged.
                    Clipboard.SetText(_textBoxTestData.SelectedText);
                }
            }
        }

        public override void Initialize(Reader reader)
        {
            base.Initialize(reader);
            switch (usbType)
            {
                case USBType_E.Com:
                    break;
                case USBType_E.Keyboard:
                    break;
            }
            panel9.Visible = _radSerial.Checked;
            // The hex fields allow 32 characters, twice the ASCII limit of 16, because each byte
            // takes two hex digits.
            _tbHostHeadAscii.MaxLength = 16;
            _tbHostHeadHex.MaxLength = 32;
            _tbHostTermAscii.MaxLength = 16;
            _tbHostTermHex.MaxLength = 32;




            _ucMultiCodeResult.Initialize(reader);
            ctxMenuCodeConsole.ItemClicked += CtxMenuCodeConsole_Clicked;
        }
    }
}
