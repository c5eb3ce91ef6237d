/*
 * Handlers for the scanner-option controls turn each user choice into a CommandBank command and
 * send it to the device. The command goes over HID when usbType is Keyboard and over the COM port
 * when it is Com. The sending handlers return at once while _IsNoise is set, so changes made by
 * code don't reach the device, and most of them then call OnValueChange.
 */
using IDManager.DAL;
using IDManager.ZComponent;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ZTools;
using Google.Protobuf.Collections;
using DevExpress.XtraEditors;
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;

namespace IDManager.View.Reading.VS300
{
    public partial class UCReading : IDManager.View.Reading.IUCReading
    {
        #region Motor

        private void _cusMada_SelectedIndexChanged(object sender, EventArgs e)
        {
            // _IsNoise is raised while code changes controls, as in
            // customComboBox1_SelectedIndexChanged, so only user changes send a command.
            if (_IsNoise) return;

            // Any usbType other than Keyboard or Com sends nothing, but OnValueChange still runs.
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    // Index 0 maps to motor value 2 and any other index to 0, so choosing index 1
                    // sends HidMoto(0, ".").
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidMoto(_cusMada.SelectedIndex == 0 ? 2 : 0, "."));
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(CommandBank.HidMoto(_cusMada.SelectedIndex == 0 ? 2 : 0, "."), true);
                    break;
            }
           

            OnValueChange();
        }
        #endregion

        private void _radSwiAimer_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
          
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    // The aimer value is passed as a string: "2" when checked, "0" when unchecked.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidAimer(_chkSwiAimer.Checked ? "2" : "0", "."));
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(CommandBank.HidAimer(_chkSwiAimer.Checked ? "2" : "0", "."), true);
                    break;
            }

            OnValueChange();
        }

        private void btnMonitor_KeyDown(object sender, KeyEventArgs e)
        {

            base.OnKeyDown(e);
            // Only Return clears canClickButton; other keys leave it unchanged, and each key press
            // logs its current value.
            if (e.KeyCode == Keys.Return)
            {
                canClickButton = false;
            }
            ZTools.Logger.Debug("btnMonitor_KeyDown" + canClickButton.ToString());
        }
        #region Picture, Chinese output and trigger mode

        /// <summary>
        /// 监视图中是否显示照片
        /// </summary>
      

        private void _chkShowPic_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;

                // _isShowPic follows the checkbox in every mode, but the liveview command is sent
                // only when trigger mode is off and the box is checked. Unchecking sends nothing,
                // and this handler doesn't call OnValueChange.
                _isShowPic = _chkShowPic.Checked;
            if (_radTrigger.Checked==false)
            {
                if (_chkShowPic.Checked)
                {
                    switch (usbType)
                    {
                        case USBType_E.Keyboard:
                            CoreUIManager.Instance.WriteHidData(CommandBank.HidLiveview());
                            break;
                        case USBType_E.Com:
                            CoreUIManager.Instance.WriteComData(CommandBank.HidLiveview(), true);
                            break;
                    }
                }

            }
        }
        ///   <summary>
        ///   二维码以解码方式输出
        ///   </summary>
        private void _cusChineseOutput_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (_IsNoise) return;

            switch (usbType)
            {
                case USBType_E.Keyboard:
                    // The combo's SelectedIndex is sent directly as the output setting.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidChineseOput(_cusChineseOutput.SelectedIndex, "."));
                    break;
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(CommandBank.HidChineseOput(_cusChineseOutput.SelectedIndex, "."),true);
                    break;

            }
          

            OnValueChange();
        }
        /// <summary>
        /// ///选择实机（常亮），选择自感应
        /// </summary>
        private void radCheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;

            // Self-induction maps to 3, continuous to 8, and anything else, such as trigger, to 0.
            // Self-induction is tested first, so it wins if both are checked.
            mode = _radSelfInduction.Checked ? 3 : _radContinuous.Checked ? 8 : 0;
            switch (usbType)
            {
                case USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidTriMode(mode, "."));
                    break;     
                case USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(CommandBank.HidTriMode(mode, "."),true);
                    break;
            } 
            // Picture display is cleared after each mode change, so liveview has to be turned on
            // again by the user.
            _chkShowPic.Checked = false;
            OnValueChange();
        }
        #endregion

        private void customComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows panel12 and any other index shows panel13.
            if (_cusType.SelectedIndex == 0)
            {
                panel12.Show();
                panel13.Hide();
            }
            else
            {
                panel12.Hide();
                panel13.Show();
            }
            // The flag brackets the programmatic uncheck, so handlers that test _IsNoise skip
            // their work for it.
            _IsNoise = true;
            _chkAllSelected.Checked = false;
            _IsNoise = false;
        }
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the disposing path; the finalizer path goes straight
            // to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }


}
