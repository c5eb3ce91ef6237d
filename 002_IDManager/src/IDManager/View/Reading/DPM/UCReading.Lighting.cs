/*
 * Turns changes to the reading panel's light, motor, aimer, colour and decode-time controls into
 * device commands. Each sending handler returns at once while _IsNoise is set. Otherwise it builds
 * a CommandBank command from the control's current value and ".", sends it over HID when usbType
 * is Keyboard or over the serial link when it is Com, and then calls OnValueChange. For any other
 * usbType nothing is sent, but OnValueChange still runs. The monitor button's Enter key clears
 * canClickButton, and its back colour decides whether it is enabled.
 */
using HidLibrary;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using IDManager.DAL.Storage;
using IDManager.ZComponent;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Reading.DPM
{
    public partial class UCReading : IUCReading
    {

        private void _cusLight1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While _IsNoise is true the change is ignored entirely: no command goes out and
            // OnValueChange is not called. The same guard opens every handler below.
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    // The list position, not the item text, becomes the LED value, so index 2
                    // sends 2.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidDPMLed(_cusLight1.SelectedIndex, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.HidDPMLed(_cusLight1.SelectedIndex, "."),true);
                    break;
            }
            OnValueChange();
        }

        private void _cusMada_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    // Only index 0 maps to STRONG. Every other index, such as 1 or 2, sends OFF.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidMoto(_cusMada.SelectedIndex == 0 ? (int)Moto_E.STRONG : (int)Moto_E.OFF, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.HidMoto(_cusMada.SelectedIndex == 0 ? (int)Moto_E.STRONG : (int)Moto_E.OFF, "."), true);
                    break;
            }
            OnValueChange();
        }

        private void _radSwiAimer_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    // The aimer value travels as a string: checked sends "2" and unchecked sends
                    // "0", with no "1" case.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidAimer(_chkSwiAimer.Checked ? "2" : "0", "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.HidAimer(_chkSwiAimer.Checked ? "2" : "0", "."),true);
                    break;
            }
            OnValueChange();
        }

        private void btnMonitor_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the button's key event on to this control's own key handling before the Enter
            // check.
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.Enter)
            {
                // Only Enter clears the flag. Other keys leave canClickButton as it was, and
                // nothing here sets it back to true.
                canClickButton = false;
            }

            Logger.Debug("btnMonitor_KeyDown" + canClickButton.ToString());
        }

        private void _chkShowPic_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            // Only the local flag changes: no command is sent and OnValueChange is not called.
            _isShowPic = _chkShowPic.Checked;
        }

        private void _cusLedColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            // Unlike the other handlers, this one sends nothing itself and skips OnValueChange.
            // All of that is left to UpdateLight.
            UpdateLight();
        }

        private void _chkWhite_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    // The checkbox maps to 1 when checked and 0 when unchecked. The red and blue
                    // handlers below follow the same pattern.
                    CoreUIManager.Instance.WriteHidData(CommandBank.DpmEnWhite(_chkWhite.Checked ? 1 : 0, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.DpmEnWhite(_chkWhite.Checked ? 1 : 0, "."),true);
                    break;
            }
            OnValueChange();
        }

        private void _chkRed_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(CommandBank.DpmEnRed(_chkRed.Checked ? 1 : 0, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.DpmEnRed(_chkRed.Checked ? 1 : 0, "."),true);
                    break;
            }
            OnValueChange();
        }

        private void _chkBlue_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;
            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(CommandBank.DpmEnBlue(_chkBlue.Checked ? 1 : 0, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.DpmEnBlue(_chkBlue.Checked ? 1 : 0, "."),true);
                    break;
            }
            OnValueChange();
        }

        private void _numDecodeTime_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise) return;

            switch (usbType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    // The cast drops any fraction of the numeric box's decimal value, so 150.7 is
                    // sent as 150.
                    CoreUIManager.Instance.WriteHidData(CommandBank.HidDecodeTime((int)_numDecodeTime.Value, "."));
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(DAL.Protocol.Base.CommandBank.HidDecodeTime((int)_numDecodeTime.Value, "."),true);
                    break;
            }
            OnValueChange();
        }

        #region Designer生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when no designer component needs disposing, so the check
            // avoids calling Dispose on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private void btnMonitor_BackColorChanged(object sender, EventArgs e)
        {
            // Only an exact LightBlue back colour disables the button. Any other colour, including
            // a similar shade, enables it.
            btnMonitor.Enabled = !(btnMonitor.BackColor == Color.LightBlue);
        }
    }
}
