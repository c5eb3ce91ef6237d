/*
 * Connects a reader-settings panel to a device reached over either a keyboard-type HID link or a
 * COM link, chosen by usbType. On load it pushes a fixed batch of configuration commands built by
 * CommandBank. Each value-change handler then sends one matching command over the selected link
 * and raises the global HID value-changed event. A shared _IsNoise flag makes the handlers skip
 * sending while code itself rewrites controls. _RunningStatus maps test types to running flags;
 * ToggleRunningStatus flips one and UpdateTuningStatus recomputes enabled controls and the UI
 * freeze through IsIdleOrMonitor and IsOperationEnable.
 */
#region using

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Protocol;
using IDManager.DAL.Communicate.USB;
using IDManager.DAL.Protocol.Base;
using IDManager.Midware.UImageViewer;
using IDManager.Midware.UImageViewer.ROI;
using Google.Protobuf;
using IDManager.Common;
using IDManager.ZComponent;
using ZTools;
using ZEventArgs = IDManager.DAL.GlobalEvents;
using Path = System.IO.Path;

#endregion using

namespace IDManager.View.Reading.VS300
{
  public partial class UCReading : IUCReading
    {
    /// <summary>
    /// Both links receive the same configuration commands: language, the AllParam and CodeParam
    /// groups, the finish command, image type "6", show-picture and barcode. With any other usbType
    /// nothing is sent, but _isShowPic is still synced below.
    /// </summary>
    private void UCReading_Load(object sender, EventArgs e)
    {
      switch (usbType)
      {
        case USBType_E.Keyboard:
          CoreUIManager.Instance.WriteHidData(CommandBank.HidLan(1,"."));
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllParam());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllParam1());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllParam2());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllParam3());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllParam4());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidCodeParam());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidCodeParam1());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidCodeParam2());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidCodeParam3());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidCodeParam4());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidAllFinish());
          CoreUIManager.Instance.WriteHidData(CommandBank.HidImgType("6", "."));
          CoreUIManager.Instance.WriteHidData(CommandBank.HidShowPic(1, "."));
          CoreUIManager.Instance.WriteHidData(CommandBank.HidBarcode(1, "."));
          // The image-type selector is disabled once the image type has been fixed by the command
          // above.
          _cusImgType.Enabled = false;

          break;
        case USBType_E.Com:
          CoreUIManager.Instance.WriteComData(CommandBank.HidLan(1,"."),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllParam(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllParam1(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllParam2(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllParam3(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllParam4(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidCodeParam(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidCodeParam1(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidCodeParam2(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidCodeParam3(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidCodeParam4(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidAllFinish(),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidImgType("6", "."),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidBarcode(1,"."),true);
          CoreUIManager.Instance.WriteComData(CommandBank.HidShowPic(1, "."), true);
          _cusImgType.Enabled = false;
          break;
        default:
          break;
      }

      _isShowPic = _chkShowPic.Checked;
    }


    /// <summary>
    /// When Windows Forms passes a HandledMouseEventArgs, marking it handled stops a NumericUpDown
    /// from stepping its value on the wheel. Scrolling over the box then cannot fire a ValueChanged
    /// handler that sends a device command.
    /// </summary>
    private void NumericBox_DisableMouseWheel(object sender, MouseEventArgs e)
    {
      HandledMouseEventArgs x = e as HandledMouseEventArgs;
      if (x != null)
      {
        x.Handled = true;
      }
    }


    /// <summary>
    /// 判断是否处于空闲状态或Monitor状态
    /// </summary>
    /// <returns></returns>
    public bool IsIdleOrMonitor()
    {
      // Returns false as soon as any running entry other than Monitor is true. Monitor alone,
      // nothing running, or an empty dictionary all give true.
      foreach (var key in _RunningStatus.Keys)
      {
        if (_RunningStatus[key])
        {
          if (key != TestType_E.Monitor)
          {
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// 判断当前某按钮的点击状态
    /// </summary>
    /// <param name="testType_E"></param>
    /// <returns></returns>
    private bool IsOperationEnable(TestType_E testType_E)
    {
      // Rules per request. Focus and AutoTune exclude each other and ReadRate, Tact, DOF and
      // BindLib, but may run beside Monitor. ReadRate, Tact and DOF need nothing else running, not
      // even Monitor. BindLib needs Monitor running. Detail, TuneOpt and TargetLib tolerate
      // Monitor and BindLib. Any other type is always allowed.
      switch (testType_E)
      {
        case TestType_E.Monitor:
          foreach (var key in _RunningStatus.Keys)
          {
            if (_RunningStatus[key])
            {
              if (key != TestType_E.Monitor)
              {
                return false;
              }
            }
          }

          // Indexing by Focus and AutoTune requires both keys to exist in _RunningStatus,
          // otherwise the indexer throws.
          if (_RunningStatus[TestType_E.Focus] || _RunningStatus[TestType_E.AutoTune])
          {
            return false;
          }

          return true;
        case TestType_E.Focus:
          if (_RunningStatus[TestType_E.AutoTune] || _RunningStatus[TestType_E.ReadRate] || _RunningStatus[TestType_E.Tact] || _RunningStatus[TestType_E.DOF]|| _RunningStatus[TestType_E.BindLib])
          {
            return false;
          }
          return true;
        case TestType_E.AutoTune:


          if (_RunningStatus[TestType_E.Focus] || _RunningStatus[TestType_E.ReadRate] || _RunningStatus[TestType_E.Tact] || _RunningStatus[TestType_E.DOF] || _RunningStatus[TestType_E.BindLib])
          {
            return false;
          }
          return true;

        case TestType_E.ReadRate:
        case TestType_E.Tact:
        case TestType_E.DOF:
          // Example: with Monitor running, a ReadRate request hits Monitor in this loop and
          // returns false. With only ReadRate itself running it returns true, so the same button
          // can stop it.
          foreach (var key in _RunningStatus.Keys)
          {
            if (_RunningStatus[key])
            {
              if (key != testType_E)
              {
                return false;
              }
            }
          }
          return true;
        case TestType_E.BindLib:
          foreach (var key in _RunningStatus.Keys)
          {
            if (_RunningStatus[key])
            {
              if (key != TestType_E.Monitor && key != TestType_E.BindLib)
              {
                return false;
              }
            }
          }

          // Even with nothing else running, BindLib is refused unless monitoring is active.
          if (!_RunningStatus[TestType_E.Monitor])
          {
            return false;
          }

          return true;
        case TestType_E.Detail:
        case TestType_E.TuneOpt:
        case TestType_E.TargetLib:
          foreach (var key in _RunningStatus.Keys)
          {
            if (_RunningStatus[key])
            {
              if (key != TestType_E.Monitor && key != TestType_E.BindLib)
              {
                return false;
              }
            }
          }
          return true;
        default:
          return true;
      }
    }
    /// <summary>
    /// Raised after each setting is sent, so listeners learn that device values changed from this
    /// panel.
    /// </summary>
    private void OnValueChange()
    {
      GlobalEvents.Instance.HidRecValueChangeEvent(true);
    }
    private void _numDropGain_ValueChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }      
      // Gains 5 and 7 are never sent. The box is reset to 6, and that assignment fires this
      // handler again, which sends 6. Example: stepping 4 to 5 ends with HidFixGain(6) sent.
      if (_numDropGain.Value == 5 || _numDropGain.Value == 7)
      {
        _numDropGain.Value = 6;
      }
      else
      {
        switch (usbType)
        {
          case USBType_E.Keyboard:
            // The decimal value is cast to int, so any fractional part is dropped before the
            // command is built.
            CoreUIManager.Instance.WriteHidData(CommandBank.HidFixGain((int)_numDropGain.Value,"."));
            break;
          case USBType_E.Com:
            CoreUIManager.Instance.WriteComData(CommandBank.HidFixGain((int)_numDropGain.Value,"."),true);
            break;
        }
        OnValueChange();
      }
    }


    private void _numDropExposure_ValueChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }

      switch (usbType)
      {
        case USBType_E.Keyboard:
          CoreUIManager.Instance.WriteHidData(CommandBank.HidFixExp((int)_numDropExposure.Value,"."));
          break;
        case USBType_E.Com:
          CoreUIManager.Instance.WriteComData(CommandBank.HidFixExp((int)_numDropExposure.Value,"."),true);
          break;
      }
      OnValueChange();
    }

    /// <summary>
    /// Right release opens the console menu at the cursor. Left release copies the selection, if
    /// any, to the clipboard.
    /// </summary>
    private void _textBoxTestData_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        this.ctxMenuCodeConsole.Show(Cursor.Position);
      }
      else if(e.Button == MouseButtons.Left)
      {
        if (_textBoxTestData.SelectionLength > 0)
        {
          Clipboard.SetText(_textBoxTestData.SelectedText);
        }
      }
      
    }

    /// <summary>
    /// Base initialization runs first. The hex fields allow twice the ASCII length because each
    /// character becomes two hex digits: 16 characters give 32. Each call adds another ItemClicked
    /// subscription.
    /// </summary>
    public override void Initialize(Reader reader)
    {
      base.Initialize(reader);

      this.panel9.Visible = _radSerial.Checked;
      _tbHostHeadAscii.MaxLength = 16;
      _tbHostHeadHex.MaxLength = 32;
      _tbHostTermAscii.MaxLength = 16;
      _tbHostTermHex.MaxLength = 32;
      _ucMultiCodeResult.Initialize(reader);
      this.ctxMenuCodeConsole.ItemClicked += CtxMenuCodeConsole_Clicked;
    }


    /// <summary>
    /// Only the clear-log item does anything; other menu items are ignored here.
    /// </summary>
    private void CtxMenuCodeConsole_Clicked(object sender, ToolStripItemClickedEventArgs e)
    {
      if (e.ClickedItem == this._clearLogToolStripMenuItem)
      {
        this._textBoxTestData.Clear();
      }
    }

    /// <summary>
    /// 当ROI变化时，将ROI信息输出到日志
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ucLiveViewer1_OnROIChange(object sender, EventArgs e)
    {
      // Logs every sensor ROI as id, top-left corner, width and height, e.g. "ROI [Id:1]:(10,20)
      // w:100 h:50".
      ucLiveViewer1.GetSensorROIs().ForEach(r =>
      {
        Logger.Debug($"ROI [Id:{r.Id}]:({r.Rect.X},{r.Rect.Y}) w:{r.Rect.Width} h:{r.Rect.Height}");
      });
    }
    /// <summary>
    /// 开始监视按钮
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnMonitor_Click(object sender, EventArgs e)
    {
      // The click is ignored, with no state change, unless clicking is allowed and mode is 0.
      if (!canClickButton)
      {
        return;
      }
      if(mode != 0)
      {
        return;
      }

      _isShowPic = _chkShowPic.Checked;
      this.btnMonitor.Enabled = false;

      // The Monitor flag is toggled before anything is sent, so the same button both starts and
      // stops monitoring.
      ToggleRunningStatus(TestType_E.Monitor);

      switch (usbType)
      {
        case USBType_E.Keyboard:
          // The command choice depends on the static HidDataReceiver.trigFinished, not on the
          // Monitor flag just toggled. The first send while it is 0 sets it to 1; later sends use
          // the other three-byte command until something resets it.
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

      // This unconditional re-enable replaces whatever Enabled value UpdateTuningStatus computed
      // during the toggle.
      this.btnMonitor.Enabled = true;
    }

    private void ToggleRunningStatus(TestType_E testType_E)
    {
      // The indexer throws if the type has no entry. UpdateTuningStatus follows so the controls
      // reflect the new flag at once.
      _RunningStatus[testType_E] = !_RunningStatus[testType_E];
      UpdateTuningStatus();
    }

    /// <summary>
    /// 更新测试状态，并通知ctUISystem调整全部控件的状态
    /// </summary>
    private void UpdateTuningStatus()
    {
      // InvokeIfRequired lets this run off the UI thread. The reading group stays usable only
      // while idle or merely monitoring.
      this.grpBoxReading.InvokeIfRequired(c => c.Enabled = IsIdleOrMonitor());//保证按钮状态与启动监控一致

      this.btnMonitor.InvokeIfRequired(c => c.Enabled = IsOperationEnable(TestType_E.Monitor));
      this.btnMonitor.InvokeIfRequired(c => c.BackColor = _RunningStatus[TestType_E.Monitor] ? Color.LightBlue : SystemColors.Control);
      
      // Off the UI thread the freeze notice is queued with BeginInvoke, so it may run after this
      // method returns. It passes true, meaning freeze, whenever something other than Monitor
      // runs. A null handler is skipped.
      if(this.InvokeRequired)
        this.BeginInvoke(new MethodInvoker(() =>
        {
          FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
        }));
      else
        FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
    }
    private void _chkBoxSaveImage_CheckedChanged(object sender, EventArgs e)
    {
      // The config file is written only when the value really changes, so redundant events do not
      // trigger a save.
      if (AppConfig.Instance.SaveImg2PC != _chkBoxSaveImage.Checked)
      {
        AppConfig.Instance.SaveImg2PC = _chkBoxSaveImage.Checked;
        AppConfig.Instance.Save2File();
      }
    }

    private void _btnOpenDir_Click(object sender, EventArgs e)
    {
      // The folder is Documents/ApplicationName/USB. It is created first so Explorer always opens
      // an existing path. Disposing the Process object after Start does not close the Explorer
      // window.
      var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ApplicationName, "USB");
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
    private void cbxImage_SelectedIndexChanged(object sender, EventArgs e)
    {

      // The layout swap runs even while _IsNoise is set, so programmatic selection still shows the
      // matching group in panel3. Only the device command below is suppressed.
      if (cbxImage.SelectedIndex == 0)
      {
        _grpBoxSensorSize.Visible = true;
        _grpAuto.Visible = false;
        panel3.InvokeIfRequired(c =>
        {
          c.Controls.Clear();
          c.Controls.Add(_grpBoxSensorSize);
        });
      }
      else if (cbxImage.SelectedIndex == 1)
      {
        _grpBoxSensorSize.Visible = false;
        _grpAuto.Visible = true;
        panel3.InvokeIfRequired(c =>
        {
          c.Controls.Clear();
          c.Controls.Add(_grpAuto);
        });
      }
      if (_IsNoise)
      {
        return;
      }
      // Index 0 sends exposure mode 0; every other index, including -1 for no selection, sends
      // mode 4.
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
    private void _chkAllSelected_CheckedChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
      // While the flag is set, any handler guarded by _IsNoise ignores the checkbox changes made
      // below, so only one group command is sent.
      _IsNoise = true;
      string value = _chkAllSelected.Checked ? "1" : "0";
      // The sent value is the inverse of the check state: checked sends "0", unchecked sends "1".
      value = value == "1" ? "0" : "1";
      // Type index 0 drives the panel12 boxes and the 1D command. Any other index drives panel13
      // and the 2D command.
      if (_cusType.SelectedIndex == 0)
      {
        SetAllCheckBoxesInPanelChecked(panel12, _chkAllSelected.Checked);
        switch (usbType)
        {
          case USBType_E.Keyboard:
            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode1D(value, "."));
            break;
          case USBType_E.Com:
            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode1D(value, "."),true);
            break;
        }

      }
      else
      {
        SetAllCheckBoxesInPanelChecked(panel13, _chkAllSelected.Checked);
        
        switch (usbType)
        {
          case USBType_E.Keyboard:
            CoreUIManager.Instance.WriteHidData(CommandBank.Hidcode2D(value, "."));
            break;
          case USBType_E.Com:
            CoreUIManager.Instance.WriteComData(CommandBank.Hidcode2D(value, "."),true);
            break;
        }
      }

      // The caption always offers the opposite action: "全不选" while checked, "全选" while unchecked.
      if (_chkAllSelected.Checked)
      {
        _chkAllSelected.Text = "全不选";
      }
      else
      {
        _chkAllSelected.Text = "全选";
      }
      // The flag is cleared before raising the change event, so listeners can react normally.
      _IsNoise = false;
      OnValueChange();
    }
    /// <summary>
    /// Only direct children that are CheckBox are set; boxes nested inside child containers, and
    /// other controls, are left alone.
    /// </summary>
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

    private void expMin_ValueChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
      switch (usbType)
      {
        case USBType_E.Keyboard:
          // Unlike gain and exposure, these limits are sent as the decimal's text, so a fractional
          // value is not truncated here.
          CoreUIManager.Instance.WriteHidData(CommandBank.HidexpMin(expMin.Value.ToString(), "."));
          break;
        case USBType_E.Com:
          CoreUIManager.Instance.WriteComData(CommandBank.HidexpMin(expMin.Value.ToString(), "."),true);
          break;
      }
      OnValueChange();
    }

    private void expMax_ValueChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
      switch (usbType)
      {
        case USBType_E.Keyboard:
          CoreUIManager.Instance.WriteHidData(CommandBank.HidexpMax(expMax.Value.ToString(), "."));
          break;
        case USBType_E.Com:
          CoreUIManager.Instance.WriteComData(CommandBank.HidexpMax(expMax.Value.ToString(), "."),true);
          break;
      }
      OnValueChange();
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

    private void _tbErrorAscii_TextChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
      // The flag keeps the hex box's own TextChanged handler from converting back into this box.
      // The ASCII text is sent on every change.
      _IsNoise = true;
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

    /// <summary>
    /// Resends the current ASCII text when the pointer leaves, without raising the value-change
    /// event.
    /// </summary>
    private void _tbErrorAscii_MouseLeave(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
        _IsNoise = true;
      switch (usbType)
      {
        case USBType_E.Keyboard:
          CoreUIManager.Instance.WriteHidData(CommandBank.HidReadErrText(_tbErrorAscii.Text, "."));
          break;
        case USBType_E.Com:
          CoreUIManager.Instance.WriteComData(CommandBank.HidReadErrText(_tbErrorAscii.Text, "."), true);
          break;
      }
      _IsNoise = false;
    }

    /// <summary>
    /// Only the ASCII box is updated, under the flag, so editing hex sends no command. The device
    /// learns the new text only when the ASCII box later sends it.
    /// </summary>
    private void _tbErrorHex_TextChanged(object sender, EventArgs e)
    {
      if (_IsNoise)
      {
        return;
      }
      _IsNoise = true;
      _tbErrorAscii.Text = BinaryConverter.HexToAscii(_tbErrorHex.Text);
      _IsNoise = false;
    }
  }
}
