/*
 * Turns the reading page's control events into device commands and keeps the header and terminator
 * text boxes in step. Handlers that talk to the device return early while _IsNoise is set.
 * Otherwise they build the bytes with CommandBank and send them with WriteHidData when usbType is
 * Keyboard or WriteComData when it is Com; any other usbType sends nothing. Most of them then call
 * OnValueChange. The state they share is usbType, _IsNoise, canClickButton, imgType and
 * _converter. A few handlers only enable or show panels and never touch the device.
 */
using System;
using System.Text;
using System.Windows.Forms;
using IDManager.ZComponent;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.GlobalEvents;
using IDManager.DAL.Protocol.Base;

namespace IDManager.View.Reading.VS300
{
    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// Shared CheckedChanged handler for the code-enable check boxes: it sends the box's
        /// command and then reports the change through OnValueChange.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // While _IsNoise is set, nothing is written and OnValueChange is not raised, so
            // ticking boxes in code does not echo commands back to the device.
            if (_IsNoise)
                return;
            // The sender must be a CheckBox, because WriteCodeEnable reads cb.Checked and cb.Name
            // straight away.
            WriteCodeEnable(usbType, sender as CheckBox);
            OnValueChange();
        }

        /// <summary>
        /// Writes the command of a code-enable box to the handheld; the DPM panel's boxes carry the
        /// same names and send the same commands.
        /// </summary>
        internal static void WriteCodeEnable(DeviceConnections.USBType_E usbType, CheckBox cb)
        {
            // Every command gets the string "1" for a ticked box and "0" for a cleared one; only
            // the three inverted cases below change this value.
            var value = cb.Checked ? "1" : "0";
            // The transport comes only from usbType; the box name selects which CommandBank
            // builder makes the bytes.
            switch (usbType)
            {
                // HID branch, for a device connected as a keyboard. Any box name not listed here
                // falls through the inner switch and sends nothing.
                case (DeviceConnections.USBType_E.Keyboard):
                    switch (cb.Name)
                    {
                        case "_chk39":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode39(value));
                            break;
                        case "_chkCode128":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode128(value));
                            break;
                        case "_chkUpcA":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeUPCA(value));
                            break;
                        case "_chkEJN13":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeEAN(value));
                            break;
                        case "_chkItf25":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode2of5(value));
                            break;
                        case "_chkCode93":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode93(value));
                            break;
                        case "_chkCodeDm":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeDM(value));
                            break;
                        case "_chkCodeQr":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeQR(value));
                            break;
                        case "_chkPdf417":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodePDF(value));
                            break;
                        case "_chkWebSiteCode":
                            // These three boxes send the opposite of their tick state. Example:
                            // ticking _chkWebSiteCode gives value "1", which is flipped to "0"
                            // before HidcodeWeb is called, while clearing it sends "1".
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeWeb(value));
                            break;
                        case "_chk1DCode":
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode1D(value));
                            break;
                        case "_chk2DCode":
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode2D(value));
                            break;
                        case "_chkCodabar":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeCodabar(value));
                            break;
                        case "_chk39Ascll":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode39Ascll(value));
                            break;
                        case "_chkCode32":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode32(value));
                            break;
                        case "_chkNec25":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeNec25(value));
                            break;
                        case "_chkIata":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeIata(value));
                            break;
                        case "_chkMax25":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeMax25(value));
                            break;
                        case "_chkItf14":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeItf14(value));
                            break;
                        case "_chkCode11":
                            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode11(value));
                            break;
                        case "_chkIsbt128":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeIsbt128(value));
                            break;
                        case "_chkGs1":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGs1128(value));
                            break;
                        case "_chkTrio":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeTrio(value));
                            break;
                        case "_chkUpcE0":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeUpcE0(value));
                            break;
                        case "_chkUpcE1":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeUpcE1(value));
                            break;
                        case "_chkISBN":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeISBN(value));
                            break;
                        case "_chkEJN8":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeEJN8(value));
                            break;
                        case "_chkMSI":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeMSI(value));
                            break;
                        case "_chkUpcE5":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeUpcE5(value));
                            break;
                        case "_chkUpcE2":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeUpcE2(value));
                            break;
                        case "_chkGs1Limited":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGs1Limit(value));
                            break;
                        case "_chkGs1Stacked":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGs1Stack(value));
                            break;
                        case "_chkChinaPost":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeChinaPost(value));
                            break;
                        case "_chkGs1Omnidirectional":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGS1dierec(value));
                            break;
                        case "_chkIssn":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeIssn(value));
                            break;
                        case "_chkMicPdf":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeMicPdf(value));
                            break;
                        case "_chkComposite":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGs1Composite(value));
                            break;
                        case "_chkGridMax":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeGridMax(value));
                            break;
                        // No command is sent for this name, nor for _chk16k, _chkCodeOne or
                        // _chkAllSelected; those cases only break.
                        case "_chkCode49":
                            break;
                        case "_chkCodaA":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeCodaA(value));
                            break;
                        case "_chkCodaF":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeCodaF(value));
                            break;
                        case "_chkMaxiCode":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeMaxi(value));
                            break;
                        case "_chkHan":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeHan(value));
                            break;
                        case "_chk16k":
                            break;
                        case "_chkDot":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeDot(value));
                            break;
                        case "_chkCodeOne":

                            break;
                        case "_chkAztec":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidcodeAztec(value));
                            break;
                        case "_chkReadErr":
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidEnableReadErr(value));
                            break;
                        case "_chkAllSelected":

                            break;


                    }
                    break;
                // COM branch. It must map the same names to the same builders and the same
                // inversions as the Keyboard branch, so a box added to one switch also needs a
                // case in the other.
                case DeviceConnections.USBType_E.Com:
                    switch (cb.Name)
                    {
                        case "_chk39":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode39(value));
                            break;
                        case "_chkCode128":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode128(value));
                            break;
                        case "_chkUpcA":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeUPCA(value));
                            break;
                        case "_chkEJN13":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeEAN(value));
                            break;
                        case "_chkItf25":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode2of5(value));
                            break;
                        case "_chkCode93":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode93(value));
                            break;
                        case "_chkCodeDm":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeDM(value));
                            break;
                        case "_chkCodeQr":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeQR(value));
                            break;
                        case "_chkPdf417":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodePDF(value));
                            break;
                        case "_chkWebSiteCode":
                            // The same inversion as in the Keyboard branch, so both transports
                            // send the same value for the same tick state.
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeWeb(value));
                            break;
                        case "_chk1DCode":
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode1D(value));
                            break;
                        case "_chk2DCode":
                            value = value == "1" ? "0" : "1";
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode2D(value));
                            break;
                        case "_chkCodabar":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeCodabar(value));
                            break;
                        case "_chk39Ascll":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode39Ascll(value));
                            break;
                        case "_chkCode32":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode32(value));
                            break;
                        case "_chkNec25":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeNec25(value));
                            break;
                        case "_chkIata":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeIata(value));
                            break;
                        case "_chkMax25":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeMax25(value));
                            break;
                        case "_chkItf14":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeItf14(value));
                            break;
                        case "_chkCode11":
                            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode11(value));
                            break;
                        case "_chkIsbt128":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeIsbt128(value));
                            break;
                        case "_chkGs1":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGs1128(value));
                            break;
                        case "_chkTrio":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeTrio(value));
                            break;
                        case "_chkUpcE0":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeUpcE0(value));
                            break;
                        case "_chkUpcE1":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeUpcE1(value));
                            break;
                        case "_chkISBN":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeISBN(value));
                            break;
                        case "_chkEJN8":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeEJN8(value));
                            break;
                        case "_chkMSI":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeMSI(value));
                            break;
                        case "_chkUpcE5":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeUpcE5(value));
                            break;
                        case "_chkUpcE2":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeUpcE2(value));
                            break;
                        case "_chkGs1Limited":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGs1Limit(value));
                            break;
                        case "_chkGs1Stacked":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGs1Stack(value));
                            break;
                        case "_chkChinaPost":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeChinaPost(value));
                            break;
                        case "_chkGs1Omnidirectional":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGS1dierec(value));
                            break;
                        case "_chkIssn":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeIssn(value));
                            break;
                        case "_chkMicPdf":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeMicPdf(value));
                            break;
                        case "_chkComposite":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGs1Composite(value));
                            break;
                        case "_chkGridMax":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeGridMax(value));
                            break;
                        case "_chkCode49":
                            break;
                        case "_chkCodaA":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeCodaA(value));
                            break;
                        case "_chkCodaF":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeCodaF(value));
                            break;
                        case "_chkMaxiCode":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeMaxi(value));
                            break;
                        case "_chkHan":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeHan(value));
                            break;
                        case "_chk16k":
                            break;
                        case "_chkDot":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeDot(value));
                            break;
                        case "_chkCodeOne":

                            break;
                        case "_chkAztec":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidcodeAztec(value));
                            break;
                        case "_chkReadErr":
                            CoreUIManager.Instance.WriteComData(CommandBank.HidEnableReadErr(value));
                            break;
                        case "_chkAllSelected":

                            break;
                    }
                    break;
                // With any other usbType, no box sends a command.
                default: break;
            }
        }
        
        /// <summary>
        /// Only enables or disables groupBox3 to match the box. There is no _IsNoise check and no
        /// device write.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox3.Enabled = checkBox1.Checked;

        }
        /// <summary>
        /// Enables panel7 only while radioButton2 is checked; this handler sends nothing to the
        /// device.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            panel7.Enabled = radioButton2.Checked;
        }

        /// <summary>
        /// Enables panel8 only while radioButton1 is checked; this handler sends nothing to the
        /// device.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            panel8.Enabled = radioButton1.Checked;
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
        }

        /// <summary>
        /// Typing in the header ASCII box rewrites the header hex box through _converter and then
        /// marks the settings as changed.
        /// </summary>
        private void _tbHostHeadAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControl(_tbHostHeadHex, _tbHostHeadAscii);
            OnValueChange();
        }

        /// <summary>
        /// Same as the header pair, but for the terminator boxes.
        /// </summary>
        private void _tbHostTermAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControl(_tbHostTermHex, _tbHostTermAscii);
            OnValueChange();
        }

        /// <summary>
        /// The hex boxes convert back into their ASCII partners. Unlike the ASCII handlers, these
        /// do not call OnValueChange themselves.
        /// </summary>
        private void _tbHostTermHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostTermHex, _tbHostTermAscii);
        }

        private void _tbHostHeadHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostHeadHex, _tbHostHeadAscii);
        }

        /// <summary>
        /// Shared handler for the header radio buttons. It loads the preset hex for the chosen
        /// header and lets the user edit only in the self-defined mode.
        /// </summary>
        private void HeaderSetting_CheckedChanged(object sender, EventArgs e)
        {
            // A radio switch raises CheckedChanged on both the old and the new button, so this
            // guard makes the body run once, for the button that became checked.
            if (((RadioButton)sender).Checked)
            {
                // Both header boxes are editable only when _rbHeadSelf is checked. Choosing
                // self-defined leaves the current text in place as the starting value.
                _tbHostHeadHex.Enabled = _tbHostHeadAscii.Enabled = _rbHeadSelf.Checked;
                if (_rbHeadNone.Checked)
                {
                    _tbHostHeadHex.Text = "";
                }
                else if (_rbHeadStx.Checked)
                {
                    // The presets are ASCII control codes written as hex: STX is 02 and ESC is 1B,
                    // while None clears the box.
                    _tbHostHeadHex.Text = "02";
                }
                else if (_rbHeadEsc.Checked)
                {
                    _tbHostHeadHex.Text = "1B";
                }
            }
        }

        /// <summary>
        /// Shared handler for the terminator radio buttons, following the same pattern as the
        /// header handler with its own presets.
        /// </summary>
        private void TerminatorSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // The terminator boxes are editable only for _rbTermSelf; any other radio without
                // a preset branch also leaves the text unchanged.
                _tbHostTermHex.Enabled = _tbHostTermAscii.Enabled = _rbTermSelf.Checked;
                if (_rbTermCr.Checked)
                {
                    _tbHostTermHex.Text = "0D";
                }
                else if (_rbTermEtx.Checked)
                {
                    _tbHostTermHex.Text = "03";
                }
                else if (_rbTermCrLf.Checked)
                {
                    // CR LF is two bytes, 0D followed by 0A, so the hex text is "0D0A". CR alone
                    // is "0D" and ETX is "03".
                    _tbHostTermHex.Text = "0D0A";
                }
            }
        }
        #region 2代参数
        /// <summary>
        /// Sends the decode time from the numeric box to the device and then marks the settings as
        /// changed.
        /// </summary>
        private void _numDecodeTime_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;

            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    // NumericUpDown.Value is a decimal, and the int cast truncates toward zero;
                    // for example, 2.7 would be sent as 2.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidDecodeTime((int)_numDecodeTime.Value));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidDecodeTime((int)_numDecodeTime.Value));
                    break;
                default: break;
            }
            OnValueChange();
        }

        /// <summary>
        /// Sends the no-read delay through HidTriDelay. It has two guards: canClickButton must be
        /// true and _IsNoise must be false.
        /// </summary>
        private void _numNoReadTime_ValueChanged(object sender, EventArgs e)
        {

            // This check runs before the _IsNoise check, so while canClickButton is false, changes
            // to this box are neither sent nor reported through OnValueChange.
            if (canClickButton == false)
                return;

            if (_IsNoise)
                return;
            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidTriDelay((int)_numNoReadTime.Value));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidTriDelay((int)_numNoReadTime.Value));
                    break;
                default: break;
            }
            OnValueChange();
        }

        /// <summary>
        /// The value comes from _chkSwiLed.Checked, not from the sender, and is sent as "1" or "0"
        /// through HidLed.
        /// </summary>
        private void _radSwiLed_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidLed(_chkSwiLed.Checked ? "1" : "0"));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidLed(_chkSwiLed.Checked ? "1" : "0"));
                    break;
                default: break;
            }
            OnValueChange();
        }

        /// <summary>
        /// Image type selector. It updates shared state and listeners first, then tells the device.
        /// </summary>
        private void _cusImgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs before the _IsNoise guard, so imgType and ComImgTypeEvent follow the combo
            // box even when the device write is suppressed. Index 0 maps to ImgType 0, and any
            // other index, including -1, maps to 1.
            DAL.GlobalEvents.Instance.ComImgTypeEvent(imgType = (ImgType)(_cusImgType.SelectedIndex == 0 ? 0 : 1));
            if (_IsNoise)
                return;
            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    // The device code pairs with the mapping above: index 0 sends "8" and every
                    // other index sends "6". This handler does not call OnValueChange.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidImgType(_cusImgType.SelectedIndex == 0 ? "8" : "6"));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidImgType(_cusImgType.SelectedIndex == 0 ? "8" : "6"));
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Shared handler for the USB keyboard, USB COM and serial radios. The USB choices send a
        /// mode change after the user confirms it.
        /// </summary>
        private void _rad_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            var cb = sender as RadioButton;
            string value = "";
            switch (cb.Name)
            {
                case "_radUsbKeyboard":
                    {
                        // Each USB case returns when its radio is the one being unchecked, so one
                        // switch shows the confirm dialog once and not twice.
                        if (_radUsbKeyboard.Checked == false) return;
                        // The mode strings "124" and "130" go to HidUSBType unchanged.
                        value = "124";
                        break;
                    }
                case "_radUsbCom":
                    {
                        if (_radUsbCom.Checked == false) return;
                        value = "130";
                        break;
                    }
                case "_radSerial":
                    {
                        // The serial panel's visibility follows this radio on both check and
                        // uncheck, because this case returns only after updating the panel.
                        panel9.Visible = _radSerial.Checked;
                        return;
                    }
                default:
                    break;
            }
            // The dialog asks the user to confirm the USB mode switch. OK sends the change; Cancel
            // goes to the else branch.
            if (MessageBox.Show("确认切换USB模式吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // The command travels over the link that is open now (usbType), not over the mode
                // that was just picked.
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Keyboard):
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidFinish());
                        // The 50 ms pause sits between HidFinish and the mode command, and it
                        // blocks the UI thread while it waits.
                        System.Threading.Thread.Sleep(50);
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidUSBType(value));
                        break;
                    case (DeviceConnections.USBType_E.Com):
                        CoreUIManager.Instance.WriteComData(CommandBank.HidFinish());
                        System.Threading.Thread.Sleep(50);
                        CoreUIManager.Instance.WriteComData(CommandBank.HidUSBType(value));
                        break;
                    default: break;
                }
                // Disconnect comes after both writes, so they go out over the connection that is
                // still open.
                DAL.CoreUIManager.Instance.Disconnect("usb");
            }
            else
            {
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Com):
                        // On Cancel, a fixed ASCII command is sent in place of the mode change.
                        // The radio selection is not set back here.
                        CoreUIManager.Instance.WriteComData(Encoding.UTF8.GetBytes("881001?!"));
                        break;
                    case (DeviceConnections.USBType_E.Keyboard):
                        CoreUIManager.Instance.WriteHidData(Encoding.UTF8.GetBytes("881001?!"));
                        break;
                    default: break;
                }
            }

        }

        /// <summary>
        /// Sends the buzzer combo's SelectedIndex as it is to HidBuzzer, so the order of the list
        /// items must match the values the command expects.
        /// </summary>
        private void _cusBuzzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    // If nothing is selected, SelectedIndex is -1 and that value is passed on
                    // unchanged.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidBuzzer(_cusBuzzer.SelectedIndex));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidBuzzer(_cusBuzzer.SelectedIndex));
                    break;
                default: break;
            }
            OnValueChange();
        }

        /// <summary>
        /// Sends the light combo's SelectedIndex as it is through HidBLed, with the same _IsNoise
        /// guard, transport choice and OnValueChange call as the buzzer handler.
        /// </summary>
        private void _cusLight1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            switch (usbType)
            {
                case (DeviceConnections.USBType_E.Keyboard):
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidBLed(_cusLight1.SelectedIndex));
                    break;
                case (DeviceConnections.USBType_E.Com):
                    CoreUIManager.Instance.WriteComData(CommandBank.HidBLed(_cusLight1.SelectedIndex));
                    break;
                default: break;
            }
            OnValueChange();
        }
        #endregion

    }
}
