using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Communicate.USB;
using IDManager.DAL.Protocol.Base;
using IDManager.ZComponent;
using ZTools;
using static IDManager.DAL.Communicate.DeviceConnections;
using static IDManager.DAL.GlobalEvents;
using Path = System.IO.Path;

namespace IDManager.View.Reading.DPM
{
    /// <summary>
    /// The handlers the DPM designer wires: the same controls as the VS300 panel, so they do what
    /// the VS300 panel's handlers do; the exposure ranges and the light are the DPM's own.
    /// </summary>
    public partial class UCReading : IUCReading
    {

        private void GainMax_ValueChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          switch (usbType)
          {
            case USBType_E.Keyboard:
              CoreUIManager.Instance.WriteHidData(CommandBank.HidGainMax(GainMax.Value.ToString(), "."));
              break;
            case USBType_E.Com:
              CoreUIManager.Instance.WriteComData(CommandBank.HidGainMax(GainMax.Value.ToString(), "."),true);
              break;
          }
          OnValueChange();
        }
    

        private void TargetValue_ValueChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          switch (usbType)
          {
            case USBType_E.Keyboard:
              CoreUIManager.Instance.WriteHidData(CommandBank.HidTargetLight(TargetValue.Value.ToString(), "."));
              break;
            case USBType_E.Com:
              CoreUIManager.Instance.WriteComData(CommandBank.HidTargetLight(TargetValue.Value.ToString(), "."),true);
              break;
          }
          OnValueChange();
        }
    

        private void _btnOpenDir_Click(object sender, EventArgs e)
        {
          var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ApplicationName, "USB");
          // Creates the folder first, so Explorer always opens the save folder.
          if (!Directory.Exists(dir))
          {
            Directory.CreateDirectory(dir);
          }
          using (System.Diagnostics.Process explorer = new System.Diagnostics.Process())
          {
            explorer.StartInfo = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            explorer.StartInfo.Arguments = dir;
            explorer.Start();
          }
        }
    

        private void _chkAllSelected_CheckedChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          // Raised for the whole method so that ticking every symbology box below does not fire each
          // box's own handler and send one command per box. It is cleared before OnValueChange, so the
          // notice is still raised once.
          _IsNoise = true;
          string value = _chkAllSelected.Checked ? "1" : "0";
          // The value sent is the inverse of the check state: checked sends "0" and unchecked sends
          // "1". Swapping these two lines or dropping this one flips what the device receives.
          value = value == "1" ? "0" : "1";
          // The DPM page holds its code boxes directly, 1D and 2D together, so both groups follow
          // the box.
          foreach (Control c in tabPage1.Controls)
          {
            if (c is CheckBox box && box != _chkAllSelected && box != _chkReadErr)
              box.Checked = _chkAllSelected.Checked;
          }
          switch (usbType)
          {
            case USBType_E.Keyboard:
              CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode1D(value, "."));
              CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode2D(value, "."));
              break;
            case USBType_E.Com:
              CoreUIManager.Instance.WriteComData(CommandBank.Hidcode1D(value, "."),true);
              CoreUIManager.Instance.WriteComData(CommandBank.Hidcode2D(value, "."),true);
              break;
          }

          if (_chkAllSelected.Checked)
          {
            _chkAllSelected.Text = "全不选";
          }
          else
          {
            _chkAllSelected.Text = "全选";
          }
          _IsNoise = false;
          OnValueChange();
        }
    

        private void _chkBoxSaveImage_CheckedChanged(object sender, EventArgs e)
        {
          // The config is written to file only when the value really changes, so loading the checkbox
          // state does not rewrite the file.
          if (AppConfig.Instance.SaveImg2PC != _chkBoxSaveImage.Checked)
          {
            AppConfig.Instance.SaveImg2PC = _chkBoxSaveImage.Checked;
            AppConfig.Instance.Save2File();
          }
        }
    

            private void _cusBuzzer_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (_IsNoise)
                    return;
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Keyboard):
                        // SelectedIndex is passed through unchanged, including -1 when the combo has
                        // no selection.
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidBuzzer(_cusBuzzer.SelectedIndex));
                        break;
                    case (DeviceConnections.USBType_E.Com):
                        CoreUIManager.Instance.WriteComData(CommandBank.HidBuzzer(_cusBuzzer.SelectedIndex));
                        break;
                    default: break;
                }
                OnValueChange();
            }
    

            private void _cusImgType_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The image-type event is raised before the _IsNoise check, so listeners hear about
                // every index change, including ones made while _IsNoise is set. Index 0 maps to
                // ImgType 0 and any other index, including -1 with no selection, maps to 1.
                DAL.GlobalEvents.Instance.ComImgTypeEvent(imgType = (ImgType)(_cusImgType.SelectedIndex == 0 ? 0 : 1));
                if (_IsNoise)
                    return;
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Keyboard):
                        // The device parameter follows the same split: index 0 sends "8" and every
                        // other index sends "6". Unlike the other settings here, this handler does not
                        // call OnValueChange.
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidImgType(_cusImgType.SelectedIndex == 0 ? "8" : "6"));
                        break;
                    case (DeviceConnections.USBType_E.Com):
                        CoreUIManager.Instance.WriteComData(CommandBank.HidImgType(_cusImgType.SelectedIndex == 0 ? "8" : "6"));
                        break;
                    default: break;
                }
            }
    

            private void _numNoReadTime_ValueChanged(object sender, EventArgs e)
            {
    
                // Two gates apply: canClickButton must be true and _IsNoise must be clear before the
                // delay is sent.
                if (canClickButton == false)
                    return;
    
                if (_IsNoise)
                    return;
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Keyboard):
                        // The no-read delay goes out through HidTriDelay and is truncated to int like
                        // the decode time.
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidTriDelay((int)_numNoReadTime.Value));
                        break;
                    case (DeviceConnections.USBType_E.Com):
                        CoreUIManager.Instance.WriteComData(CommandBank.HidTriDelay((int)_numNoReadTime.Value));
                        break;
                    default: break;
                }
                OnValueChange();
            }
    

            private void _radSwiLed_CheckedChanged(object sender, EventArgs e)
            {
                if (_IsNoise)
                    return;
                switch (usbType)
                {
                    case (DeviceConnections.USBType_E.Keyboard):
                        // The LED state is always read from _chkSwiLed, not from the sender, so any
                        // control wired here sends that box's state.
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidLed(_chkSwiLed.Checked ? "1" : "0"));
                        break;
                    case (DeviceConnections.USBType_E.Com):
                        CoreUIManager.Instance.WriteComData(CommandBank.HidLed(_chkSwiLed.Checked ? "1" : "0"));
                        break;
                    default: break;
                }
                OnValueChange();
            }
    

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
                            // Switching radios raises CheckedChanged on both the old and the new
                            // button. Returning while unchecked means only the newly checked button
                            // reaches the dialog, so the user is asked once.
                            if (_radUsbKeyboard.Checked == false) return;
                            // The USB-type parameter value for keyboard mode, passed as is to
                            // CommandBank.HidUSBType.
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
                // The mode change is sent only after the user confirms. On OK the connection is closed
                // afterwards; on Cancel a fixed string goes out and the connection stays open.
                if (MessageBox.Show("确认切换USB模式吗？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    switch (usbType)
                    {
                        case (DeviceConnections.USBType_E.Keyboard):
                            // The finish command is written before the mode command. The 50 ms Sleep
                            // separates the two writes and blocks the UI thread for that time.
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidFinish());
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
                    // The "usb" connection is closed after the mode command. This also happens when
                    // usbType matches neither branch and nothing was written.
                    DAL.CoreUIManager.Instance.Disconnect("usb");
                }
                else
                {
                    // On Cancel the USB-type command is never built or sent. Only this fixed UTF-8
                    // string goes out, over whichever transport is active.
                    switch (usbType)
                    {
                        case (DeviceConnections.USBType_E.Com):
                            CoreUIManager.Instance.WriteComData(Encoding.UTF8.GetBytes("881001?!"));
                            break;
                        case (DeviceConnections.USBType_E.Keyboard):
                            CoreUIManager.Instance.WriteHidData(Encoding.UTF8.GetBytes("881001?!"));
                            break;
                        default: break;
                    }
                }
    
            }
    

        private void _tbErrorAscii_TextChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          // Guards against recursion: writing _tbErrorHex fires its TextChanged, which would convert
          // back and overwrite the ASCII box while the user is typing.
          _IsNoise = true;
          // The hex box mirrors the ASCII text. Only the ASCII text is sent to the device; edits in
          // the hex box reach the device only through this handler when they convert back.
          _tbErrorHex.Text = BinaryConverter.AsciiToHex(_tbErrorAscii.Text);
          switch (usbType)
          {
            case USBType_E.Keyboard:
              CoreUIManager.Instance.WriteHidData(CommandBank.HidReadErrText(_tbErrorAscii.Text, "."));
              break;
            case USBType_E.Com:
              CoreUIManager.Instance.WriteComData(CommandBank.HidReadErrText(_tbErrorAscii.Text, "."),true);
              break;
          }
          _IsNoise = false;
          OnValueChange();
        }
    

        private void _tbErrorHex_TextChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          // Writing the ASCII box from here is done under the flag, so its TextChanged returns early
          // and nothing is sent. A hex edit therefore updates the display only.
          _IsNoise = true;
          _tbErrorAscii.Text = BinaryConverter.HexToAscii(_tbErrorHex.Text);
          _IsNoise = false;
        }
    

            private void _tbHostHeadAscii_TextChanged(object sender, EventArgs e)
            {
                // An ASCII edit rewrites the hex box and reports the change. The hex-side handlers
                // below only mirror back into the ASCII box and do not call OnValueChange themselves.
                _converter.AsciiToHexControl(_tbHostHeadHex, _tbHostHeadAscii);
                OnValueChange();
            }
    

            private void _tbHostHeadHex_TextChanged(object sender, EventArgs e)
            {
                _converter.HexToAsciiControl(_tbHostHeadHex, _tbHostHeadAscii);
            }
    

            private void _tbHostTermAscii_TextChanged(object sender, EventArgs e)
            {
                _converter.AsciiToHexControl(_tbHostTermHex, _tbHostTermAscii);
                OnValueChange();
            }
    

            private void _tbHostTermHex_TextChanged(object sender, EventArgs e)
            {
                // This only mirrors hex into ASCII. The presets above set the hex box, so they reach
                // the ASCII box through this path.
                _converter.HexToAsciiControl(_tbHostTermHex, _tbHostTermAscii);
            }
    

        /// <summary>
        /// 开始监视按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
          if (!canClickButton)
          {
            return;
          }
    
          _isShowPic = _chkShowPic.Checked;
          // The button is disabled during the write so a second click cannot toggle the running state
          // twice. It is re-enabled unconditionally at the end, which overrides the state
          // UpdateTuningStatus just gave it.
          this.btnMonitor.Enabled = false;
    
          ToggleRunningStatus(TestType_E.Monitor);
    
          switch (usbType)
          {
            case USBType_E.Keyboard:
              // The first press after trigFinished reads 0 sends the start frame and marks the trigger
              // as in progress. Every later press sends the other frame until HidDataReceiver resets
              // the flag to 0.
              if (HidDataReceiver.trigFinished == 0)
              {
                HidDataReceiver.trigFinished = 1;
                CoreUIManager.Instance.WriteHidData(new byte[3] { 255, 84, 13 });
              }
              else
              {
                CoreUIManager.Instance.WriteHidData(new byte[3] { 255, 85, 13 });
              }
              break;
            case USBType_E.Com:
              if (HidDataReceiver.trigFinished == 0)
              {
                HidDataReceiver.trigFinished = 1;
                CoreUIManager.Instance.WriteComData(new byte[3] { 255, 84, 13 }, true);
              }
              else
              {
                CoreUIManager.Instance.WriteComData(new byte[3] { 255, 85, 13 }, true);
              }
              break;
            default:
              break;
          }
    
          this.btnMonitor.Enabled = true;
        }
    

        private void cbxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
    
          // Index 0 shows the fixed sensor-size group and sends exposure mode 0. Any other index shows
          // the auto group and sends mode 4. The panel swap runs even while _IsNoise is set; only the
          // device command is skipped.
          // The DPM keeps its auto-exposure ranges beside the light channels at all times; panel3
          // holds the fixed exposure and gain only in fixed mode.
          _grpBoxSensorSize.Visible = cbxImage.SelectedIndex == 0;
          panel3.InvokeIfRequired(c =>
          {
            c.Controls.Clear();
            if (cbxImage.SelectedIndex == 0)
              c.Controls.Add(_grpBoxSensorSize);
          });
          if (_IsNoise)
          {
            return;
          }
          if (cbxImage.SelectedIndex == 0)
          {
            switch (usbType)
            {
              case USBType_E.Keyboard:
                CoreUIManager.Instance.WriteHidData(CommandBank.HidExpMod(0,"."));
                break;
              case USBType_E.Com:
                CoreUIManager.Instance.WriteComData(CommandBank.HidExpMod(0, "."),true);
                break;
            }
          } else
          {
            switch (usbType)
            {
              case USBType_E.Keyboard:
                CoreUIManager.Instance.WriteHidData(CommandBank.HidExpMod(4, "."));
                break;
              case USBType_E.Com:
                CoreUIManager.Instance.WriteComData(CommandBank.HidExpMod(4, "."),true);
                break;
            }
          }
        }
    

            private void checkBox1_CheckedChanged(object sender, EventArgs e)
            {
                // The group is editable only while checkBox1 is checked. The radio handlers below
                // follow the same pattern for panel7 and panel8.
                groupBox3.Enabled = checkBox1.Checked;
    
            }
    

            private void radioButton1_CheckedChanged(object sender, EventArgs e)
            {
                panel8.Enabled = radioButton1.Checked;
            }
    

            private void radioButton2_CheckedChanged(object sender, EventArgs e)
            {
                panel7.Enabled = radioButton2.Checked;
            }
    

            private void CheckedChanged(object sender, EventArgs e)
            {
                if (_IsNoise)
                    return;
                VS300.UCReading.WriteCodeEnable(usbType, sender as CheckBox);
                OnValueChange();
            }
    

        private void CtxMenuCodeConsole_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
          if (e.ClickedItem == this._clearLogToolStripMenuItem)
          {
            this._textBoxTestData.Clear();
          }
        }
    

        private void GainMin_ValueChanged(object sender, EventArgs e)
        {
          if (_IsNoise)
          {
            return;
          }
          switch (usbType)
          {
            case USBType_E.Keyboard:
              CoreUIManager.Instance.WriteHidData(CommandBank.HidGainMin(GainMin.Value.ToString(), "."));
              break;
            case USBType_E.Com:
              CoreUIManager.Instance.WriteComData(CommandBank.HidGainMin(GainMin.Value.ToString(), "."),true);
              break;
          }
          OnValueChange();
        }
    

            private void HeaderSetting_CheckedChanged(object sender, EventArgs e)
            {
                // Each radio switch raises this handler for both the old and the new button. Acting
                // only on the checked sender applies the preset once.
                if (((RadioButton)sender).Checked)
                {
                    // Only the custom option makes the header boxes editable. Choosing it keeps
                    // whatever text is already there.
                    _tbHostHeadHex.Enabled = _tbHostHeadAscii.Enabled = _rbHeadSelf.Checked;
                    if (_rbHeadNone.Checked)
                    {
                        // Clearing the hex box lets its TextChanged handler mirror the empty value
                        // into the ASCII box.
                        _tbHostHeadHex.Text = "";
                    }
                    else if (_rbHeadStx.Checked)
                    {
                        // 02 is ASCII STX and 1B is ASCII ESC, written as hex. The ASCII box follows
                        // through _tbHostHeadHex_TextChanged.
                        _tbHostHeadHex.Text = "02";
                    }
                    else if (_rbHeadEsc.Checked)
                    {
                        _tbHostHeadHex.Text = "1B";
                    }
                }
            }
    

            private void SelectedIndexChanged(object sender, EventArgs e)
            {
                if (_IsNoise)
                    return;
            }
    

            private void TerminatorSetting_CheckedChanged(object sender, EventArgs e)
            {
                if (((RadioButton)sender).Checked)
                {
                    // As with the header, only the custom option unlocks the terminator boxes, and it
                    // leaves their current text in place.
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
                        // CR LF is two bytes, so the hex text holds four digits.
                        _tbHostTermHex.Text = "0D0A";
                    }
                }
            }
    

        /// <summary>
        /// Flips one entry in _RunningStatus, so the key must already be in the dictionary, or the
        /// indexer throws. Every toggle refreshes the button and freeze state.
        /// </summary>
        private void ToggleRunningStatus(TestType_E testType_E)
        {
          _RunningStatus[testType_E] = !_RunningStatus[testType_E];
          UpdateTuningStatus();
        }
    

        /// <summary>
        /// 更新测试状态，并通知ctUISystem调整全部控件的状态
        /// </summary>
        private void UpdateTuningStatus()
        {
          // The reading group stays usable only while nothing but Monitor runs, so it stays in step
          // with the monitor start.
          this.grpBoxReading.InvokeIfRequired(c => c.Enabled = IsIdleOrMonitor());//保证按钮状态与启动监控一致
    
          this.btnMonitor.InvokeIfRequired(c => c.Enabled = IsOperationEnable(TestType_E.Monitor));
          this.btnMonitor.InvokeIfRequired(c => c.BackColor = _RunningStatus[TestType_E.Monitor] ? Color.LightBlue : SystemColors.Control);
          
          // Handlers may run off the UI thread, so the freeze callback is marshalled with BeginInvoke.
          // It is then queued, not run at once, and sees the status at the time it runs.
          if(this.InvokeRequired)
            this.BeginInvoke(new MethodInvoker(() =>
            {
              FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
            }));
          else
            FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
        }
    

        /// <summary>
        /// 当ROI变化时，将ROI信息输出到日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucLiveViewer1_OnROIChange(object sender, EventArgs e)
        {
          ucLiveViewer1.GetSensorROIs().ForEach(r =>
          {
            Logger.Debug($"ROI [Id:{r.Id}]:({r.Rect.X},{r.Rect.Y}) w:{r.Rect.Width} h:{r.Rect.Height}");
          });
        }
    

        private void SetAllCheckBoxesInPanelChecked(Panel panel, bool isChecked)
        {
          foreach(var c in panel.Controls)
          {
            var checkBox = c as CheckBox;
            if(checkBox != null)
            {
              checkBox.Checked = isChecked;
            }
          }
        }
        /// <summary>Motor levels of the DMOTOR command.</summary>
        private enum Moto_E
        {
            OFF = 0,
            STRONG = 2,
        }

        /// <summary>
        /// Light channel of an exposure box: 1 white, 2 red, 3 blue (the last digit of the codes
        /// 80705x / 80704x).
        /// </summary>
        private string LightChannel(object box)
        {
            return box == expMinRed || box == expMaxRed ? "2" : box == expMinBlue || box == expMaxBlue ? "3" : "1";
        }

        private void expMin_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            var box = (CustomNumericUpDown)sender;
            byte[] cmd = CommandBank.DpmexpMin(LightChannel(box) + box.Value.ToString(), ".");
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(cmd);
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(cmd, true);
                    break;
            }
            OnValueChange();
        }

        private void expMax_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            var box = (CustomNumericUpDown)sender;
            byte[] cmd = CommandBank.DpmexpMax(LightChannel(box) + box.Value.ToString(), ".");
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(cmd);
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(cmd, true);
                    break;
            }
            OnValueChange();
        }

        /// <summary>
        /// The LED colour picks the light channel being edited: only its panel takes input.
        /// </summary>
        private void UpdateLight()
        {
            WhitePanel.Enabled = _cusLedColor.SelectedIndex == 0;
            Redpanel.Enabled = _cusLedColor.SelectedIndex == 1;
            Bluepanel.Enabled = _cusLedColor.SelectedIndex == 2;
        }
    }
}
