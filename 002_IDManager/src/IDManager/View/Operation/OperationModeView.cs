/*
 * Shows and edits a reader's trigger settings, which are held in one protobuf TriggerOpt message.
 * The settings are read mode, data send timing, re-read and burst intervals, trigger signal type
 * and duration, trigger on/off commands and the read error string. Initialize narrows the input
 * ranges and lengths, and OnLoadSucc takes TriggerOpt from Reader.NormalConfig() into _TriggerOpt
 * and copies it into the controls. From then on the control event handlers write each change
 * straight back into that same message and call OnValueChanged to notify listeners. Each byte
 * field has a paired ASCII and HEX box that BinaryConverter keeps in step; only the HEX text is
 * parsed, stored and checked by the Validating handlers.
 */
using Google.Protobuf;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.ZComponent;
using Ixtelin.Reader.Timing;
using System;
using System.Windows.Forms;
namespace IDManager.View.Operation
{
    internal partial class OperationModeView : IBaseCtrl, IBindingView
    {
        // 输入框验证事件委托
        public event EventHandler ValueChanged = ((sender, args) => { });

        /// <summary>
        /// Raised whenever a field's validation ends with Cancel set; like ValueChanged, it starts
        /// with an empty handler, so it is invoked without a null check.
        /// </summary>
        public event EventHandler TabControlManaging = ((sender, args) => { });

        /// <summary>
        /// Instance used to mirror text between each ASCII/HEX box pair, while parsing and
        /// formatting go through BinaryConverter's static members.
        /// </summary>
        private BinaryConverter _converter = null;

        /// <summary>
        /// Null until OnLoadSucc finds trigger settings in the config. The CheckedChanged and
        /// numeric handlers write into it without testing for null, so they expect it to be loaded;
        /// the Raise methods do test it.
        /// </summary>
        private TriggerOpt _TriggerOpt;

        public OperationModeView()
        {
            // Runs first because every following line sets properties on controls it creates;
            // SetLanControl runs last so its English strings replace the resource texts.
            InitializeComponent();

            _converter = new BinaryConverter();
            _numericTxtReRead.AppName = Program.ApplicationName;
            _numericTxtBurstInterval.AppName = Program.ApplicationName;
            _numericTextBoxOneshotTime.AppName = Program.ApplicationName;
            _rbReadModeSingle.Text = Properties.Resources.ACT_READMODE_SINGLE;
            _rbReadModeMulti1.Text = Properties.Resources.ACT_READMODE_MULTI;
            _rbReadModeBurst.Text = Properties.Resources.ACT_READMODE_BURST;

            _rbTimingRead.Text = Properties.Resources.ACT_SENDTIMING_READ;
            _rbTimingOff.Text = Properties.Resources.ACT_SENDTIMING_OFF;

            _rbTriggerLevel.Text = Properties.Resources.PLC_TIME_LEVEL;
            _rbTriggerOneshot.Text = Properties.Resources.PLC_TIME_ONESHOT;
            SetLanControl();
        }
        
        void SetLanControl()
        {
            // Only the "en" setting changes anything; otherwise the resource texts from the
            // constructor stay.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                // Sets the font only on the top-level group boxes; their children set no font of
                // their own in the designer, so they take the group box font through WinForms
                // ambient font inheritance.
                foreach (Control c in this.Controls)
                {
                    c.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                _rbReadModeSingle.Text = "Single";
                _rbReadModeMulti1.Text = "Continuous";
                _rbReadModeBurst.Text = "Burst read";

                _rbTimingRead.Text = "Send after read";
                _rbTimingOff.Text = "Send after Trigger off";

                _rbTriggerLevel.Text = "Level Trigger";
                _rbTriggerOneshot.Text = "Single pulse Trigger";

                _groupBoxBurst.Text = "Image Acquisition Interval";
                _groupBoxTriggerOff.Text = "Trigger Off Command(32 chars max)";
                _groupBoxReadMode.Text = "Reading Mode";
                _groupBoxTriggerOn.Text = "Trigger On Command(32 chars max)";
                _groupBoxTiming.Text = "Data Transmission";
                _groupBoxTriggerMode.Text = "Trigger Mode";
                _lbOneshotTime.Text = "Duration";
                
                _groupBoxMultiRead.Text = "Same Code Read Interval";
                _groupBoxReadErrorCode.Text = "Read Error String(8 chars max)";
            }
        }

        /// <summary>
        /// Narrows the designer ranges (0 to 100000) to the ranges shown on the unit labels, for
        /// example 3 to 2550 for the one-shot time. Each HEX box allows twice the length of its
        /// ASCII box.
        /// </summary>
        public void Initialize(IDManager.DAL.Reader reader)
        {
            base.Initialize(reader);
            _numericTxtReRead.Maximum = 255;
            _numericTxtReRead.Minimum = 0;
            _numericTxtBurstInterval.Maximum = 255;
            _numericTxtBurstInterval.Minimum = 0;

            _tbErrorAscii.MaxLength = 64;
            _tbErrorHex.MaxLength = 128;

            _numericTextBoxOneshotTime.Maximum = 2550;
            _numericTextBoxOneshotTime.Minimum = 3;

            _tbTriggerOnAscii.MaxLength = 64;
            _tbTriggerOnHex.MaxLength = 128;

            _tbTriggerOffAscii.MaxLength = 64;
            _tbTriggerOffHex.MaxLength = 128;
        }

        public override void OnLoadSucc()
        {
            // _TriggerOpt is assigned before any control is touched because setting Checked or
            // Text below fires the same handlers a user edit would. Those handlers write the
            // loaded values back into this message and call OnValueChanged.
            _TriggerOpt = Reader.NormalConfig()?.TriggerOpt?.TriggerOpt;
            if (_TriggerOpt != null)
            {
                // 读取模式
                _rbReadModeSingle.Checked = _TriggerOpt.TrigModeE == TriggerOpt.Types.TrigMode_E.TrigModeSingle;
                _rbReadModeMulti1.Checked = _TriggerOpt.TrigModeE == TriggerOpt.Types.TrigMode_E.TrigModeContinue;
                _rbReadModeBurst.Checked = _TriggerOpt.TrigModeE == TriggerOpt.Types.TrigMode_E.TrigModeBurst;

                // 数据上传时间
                _rbTimingRead.Checked = _TriggerOpt.DataSendTimeE == TriggerOpt.Types.DataSendTime_E.DataSendTimeAfterRead;
                _rbTimingOff.Checked = _TriggerOpt.DataSendTimeE == TriggerOpt.Types.DataSendTime_E.DataSendTimeAfterDelay;

                // 重复读取延迟时间
                if (_TriggerOpt.ReReadDelay != null)
                    _numericTxtReRead.Value = _TriggerOpt.ReReadDelay.Value;

                // 单脉冲突发延迟
                if (_TriggerOpt.BurstInterval != null)
                    _numericTxtBurstInterval.Value = _TriggerOpt.BurstInterval.Value;

                // 读取错误字符串
                _tbErrorHex.Text = BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray());

                // 检测触发方式
                _rbTriggerLevel.Checked = _TriggerOpt.TrigSignalOpt.TrigSignalE == TrigSignalOpt.Types.TrigSignal_E.TrigSignalLevel;
                _rbTriggerOneshot.Checked = _TriggerOpt.TrigSignalOpt.TrigSignalE == TrigSignalOpt.Types.TrigSignal_E.Dge;
                // This checks SignalEdgeDurations for null before reading its value, like ReReadDelay and
                // BurstInterval above.
                if (_TriggerOpt.TrigSignalOpt.SignalEdgeDurations != null)
                    _numericTextBoxOneshotTime.Value = _TriggerOpt.TrigSignalOpt.SignalEdgeDurations.Value;

                // 触发命令
                _tbTriggerOnHex.Text = BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray());
                _tbTriggerOffHex.Text = BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray());
                // Set directly as well, because TriggerMode_CheckedChanged only updates it when
                // one of the trigger radio buttons becomes checked.
                _numericTextBoxOneshotTime.Enabled = _rbTriggerOneshot.Checked;
            }
        }

        /// <summary>
        /// Nothing is buffered here, since every handler writes into _TriggerOpt as soon as the
        /// edit happens, so there is no pending edit to commit.
        /// </summary>
        public void EndEdit()
        {
        }

        /// <summary>
        /// Passes true to UploadOperationModeHandler, if it is set, and then raises ValueChanged.
        /// Several edit paths reach this twice for one edit, once from a Raise method and once from
        /// the TextChanged handler, so listeners must cope with repeated calls.
        /// </summary>
        private void OnValueChanged()
        {
            UploadOperationModeHandler?.Invoke(true);
            Action act = (() =>
            {
                //空
            });
            ValueChanged?.Invoke(this, EventArgs.Empty);
            act();
        }

        /// <summary>
        /// Returns false for a null box. Note that BinaryConverter.ValidateInput takes asciiOnly
        /// before allowFF, the reverse of this method's parameter order; the warning appears only
        /// when showError is true.
        /// </summary>
        static bool ValidateInput(TextBoxBase textBox, bool showError, bool allowFF, bool asciiOnly)
        {
            if (textBox == null)
            {
                return false;
            }

            if (!BinaryConverter.ValidateInput(textBox, asciiOnly, allowFF))
            {
                if (showError)
                {
                    ShowMessage.Warn(Properties.Resources.WARN_INVALID_INPUT, Program.ApplicationName);
                }
                return false;
            }
            return true;
        }

        private void ReadMode_CheckedChanged(object sender, EventArgs e)
        {
            // Enable states are updated before the DesignMode check, so the designer shows them
            // too: timing for Single or Burst, the re-read interval for Continuous, and the burst
            // interval for Burst only.
            _groupBoxTiming.Enabled = _rbReadModeSingle.Checked || _rbReadModeBurst.Checked;
            _groupBoxMultiRead.Enabled = _rbReadModeMulti1.Checked;
            _groupBoxBurst.Enabled = _rbReadModeBurst.Checked;
            if (DesignMode)
            {
                return;
            }

            // CheckedChanged fires on both the button losing the check and the one gaining it. For
            // example, switching Single to Burst fires for Single (unchecked, skipped) and then
            // for Burst (checked, which writes TrigModeBurst), so the mode is written once.
            var rbReadMode = sender as RadioButton;
            if (rbReadMode.Checked)
            {
                if (_rbReadModeSingle.Checked)
                {
                    _TriggerOpt.TrigModeE = TriggerOpt.Types.TrigMode_E.TrigModeSingle;
                }
                else if (_rbReadModeMulti1.Checked)
                {
                    _TriggerOpt.TrigModeE = TriggerOpt.Types.TrigMode_E.TrigModeContinue;
                }
                else if (_rbReadModeBurst.Checked)
                {
                    _TriggerOpt.TrigModeE = TriggerOpt.Types.TrigMode_E.TrigModeBurst;
                }

                OnValueChanged();
            }
        }

        /// <summary>
        /// Same pattern as ReadMode_CheckedChanged: only the newly checked button writes
        /// DataSendTimeE and notifies.
        /// </summary>
        private void SendTiming_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            var rbSendTiming = sender as RadioButton;
            if (rbSendTiming.Checked)
            {
                if (_rbTimingRead.Checked)
                {
                    _TriggerOpt.DataSendTimeE = TriggerOpt.Types.DataSendTime_E.DataSendTimeAfterRead;
                }
                else if (_rbTimingOff.Checked)
                {
                    _TriggerOpt.DataSendTimeE = TriggerOpt.Types.DataSendTime_E.DataSendTimeAfterDelay;
                }

                OnValueChanged();
            }
        }

        private void _numericUpDownMultiRead_ValueChanged(object sender, EventArgs e)
        {
            // Skips writes until the control's window handle exists, such as values set while the
            // view is still being built. This handler stores the value without notifying, and
            // _numericTxtReRead_TextChanged does the notifying.
            if (!DesignMode && IsHandleCreated)
            {
                _TriggerOpt.ReReadDelay = (int)_numericTxtReRead.Value;
            }
        }

        private void _numericTxtReRead_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Acts only when Cancel was already set before this handler ran; it then tells the
            // owner through TabControlManaging.
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _tbErrorAscii_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the ASCII text into the HEX box first, so RaiseErrorCodeEvent parses
            // up-to-date HEX text.
            _converter.AsciiToHexControl(_tbErrorHex, _tbErrorAscii);
            RaiseErrorCodeEvent();
            OnValueChanged();
        }

        private void _tbErrorHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbErrorHex, _tbErrorAscii);
            RaiseErrorCodeEvent();
            OnValueChanged();
        }

        private void RaiseErrorCodeEvent()
        {
            if (DesignMode)
            {
                return;
            }
            // Stores the bytes only when the HEX text passes validation (asciiOnly true, allowFF
            // true) and differs from BinaryToHexString of the stored bytes. The comparison is an
            // exact, case-sensitive string match. Unlike the trigger commands, there is no
            // emptiness check, so an empty box is stored whenever the converter accepts it.
            if (_TriggerOpt != null
                 && ValidateInput(_tbErrorHex, false, true, true)
                 && !BinaryConverter.BinaryToHexString(_TriggerOpt.ErrReadMsg.ToByteArray()).Equals(_tbErrorHex.Text))
            {
                _TriggerOpt.ErrReadMsg = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbErrorHex.Text));
                OnValueChanged();
            }
        }

        private void ErrorCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the sender is not a TextBox, control is null, neither pair test matches, and
            // validation runs.
            var control = sender as TextBox;
            // 当编辑中的控件与y点击的控件非同一控件组时进行校验
            //对配对的ASCII,HEX的控件进行判断，如果在同一控件组时跳过校验，允许离开文本框
            if ((!_tbErrorAscii.Equals(control) || !_tbErrorHex.Equals(ActiveControl))
                && (!_tbErrorHex.Equals(control) || !_tbErrorAscii.Equals(ActiveControl)))
            {
                // Always validates the HEX box, since the ASCII box only mirrors it, and shows the
                // warning on failure.
                e.Cancel = !ValidateInput(_tbErrorHex, true, true, true);
                if (e.Cancel)
                {
                    TabControlManaging(sender, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Unlike read mode, it also enables the one-shot time box only when Dge is selected.
        /// </summary>
        private void TriggerMode_CheckedChanged(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            var rbTriggerMode = sender as RadioButton;
            if (rbTriggerMode.Checked)
            {
                if (_rbTriggerLevel.Checked)
                {
                    _TriggerOpt.TrigSignalOpt.TrigSignalE = TrigSignalOpt.Types.TrigSignal_E.TrigSignalLevel;
                }
                else if (_rbTriggerOneshot.Checked)
                {
                    _TriggerOpt.TrigSignalOpt.TrigSignalE = TrigSignalOpt.Types.TrigSignal_E.Dge;
                }
                _numericTextBoxOneshotTime.Enabled = _rbTriggerOneshot.Checked;
                OnValueChanged();
            }
        }

        private void _numericUpDownOneshotTime_ValueChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                // Same handle guard as the re-read interval. The decimal Value is cast to int, and
                // with DecimalPlaces 0 this holds whole numbers.
                _TriggerOpt.TrigSignalOpt.SignalEdgeDurations =  (int)_numericTextBoxOneshotTime.Value;
            }
        }

        private void _numericTextBoxOneshotTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _tbTriggerOnAscii_TextChanged(object sender, EventArgs e)
        {
            // The ASCII side of the trigger commands uses AsciiToHexControlPreset, while the error
            // string uses AsciiToHexControl.
            _converter.AsciiToHexControlPreset(_tbTriggerOnHex, _tbTriggerOnAscii);
            RaiseTriggerOnEvent();
            OnValueChanged();
        }

        private void _tbTriggerOnHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbTriggerOnHex, _tbTriggerOnAscii);
            RaiseTriggerOnEvent();
            OnValueChanged();
        }

        private void RaiseTriggerOnEvent()
        {
            // Like RaiseErrorCodeEvent, but it passes asciiOnly false and also needs non-empty
            // text, so clearing the box leaves the stored TrigCommand unchanged.
            if (_TriggerOpt != null
                && !DesignMode
                && ValidateInput(_tbTriggerOnHex, false, true, false)
                && !string.IsNullOrEmpty(_tbTriggerOnHex.Text)
                && !BinaryConverter.BinaryToHexString(_TriggerOpt.TrigCommand.ToByteArray()).Equals(_tbTriggerOnHex.Text))
            {
                _TriggerOpt.TrigCommand = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbTriggerOnHex.Text));
                OnValueChanged();
            }
        }

        private void TimingOn_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var control = sender as TextBox;
            // Moving focus between the paired ASCII and HEX boxes is let through without a check,
            // so the user can edit either side of the pair.
            if ((_tbTriggerOnAscii.Equals(control) && _tbTriggerOnHex.Equals(ActiveControl))
            || (_tbTriggerOnHex.Equals(control) && _tbTriggerOnAscii.Equals(ActiveControl)))
            {
                return;
            }

            // There are two failure paths, invalid HEX or an empty command, and each shows exactly
            // one warning and raises TabControlManaging.
            e.Cancel = !ValidateInput(_tbTriggerOnHex, true, true, false);
            if (!e.Cancel)
            {
                e.Cancel = string.IsNullOrEmpty(_tbTriggerOnHex.Text);
                if (e.Cancel)
                {
                    ShowMessage.Warn(Properties.Resources.WARN_INVALID_INPUT, Program.ApplicationName);
                    TabControlManaging(sender, EventArgs.Empty);
                }
            }
            else
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _tbTriggerOffAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControlPreset(_tbTriggerOffHex, _tbTriggerOffAscii);
            RaiseTriggerOffEvent();
            OnValueChanged();
        }

        private void _tbTriggerOffHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbTriggerOffHex, _tbTriggerOffAscii);
            RaiseTriggerOffEvent();
            OnValueChanged();
        }

        /// <summary>
        /// Mirror of RaiseTriggerOnEvent for UntrigCommand, with the same non-empty and exact-match
        /// rules.
        /// </summary>
        private void RaiseTriggerOffEvent()
        {
            if (_TriggerOpt != null
                && !DesignMode
                && ValidateInput(_tbTriggerOffHex, false, true, false)
                && !string.IsNullOrEmpty(_tbTriggerOffHex.Text)
                && !BinaryConverter.BinaryToHexString(_TriggerOpt.UntrigCommand.ToByteArray()).Equals(_tbTriggerOffHex.Text))
            {
                _TriggerOpt.UntrigCommand = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbTriggerOffHex.Text));
                OnValueChanged();
            }
        }

        /// <summary>
        /// Mirror of TimingOn_Validating: leaving the pair needs a valid, non-empty trigger-off HEX
        /// command.
        /// </summary>
        private void TimingOff_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var control = sender as TextBox;
            if ((_tbTriggerOffAscii.Equals(control) && _tbTriggerOffHex.Equals(ActiveControl))
            || (_tbTriggerOffHex.Equals(control) && _tbTriggerOffAscii.Equals(ActiveControl)))
            {
                return;
            }

            e.Cancel = !ValidateInput(_tbTriggerOffHex, true, true, false);
            if (!e.Cancel)
            {
                e.Cancel = string.IsNullOrEmpty(_tbTriggerOffHex.Text);
                if (e.Cancel)
                {
                    ShowMessage.Warn(Properties.Resources.WARN_INVALID_INPUT, Program.ApplicationName);
                    TabControlManaging(sender, EventArgs.Empty);
                }
            }
            else
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _numericTextBoxBurst_ValueChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                _TriggerOpt.BurstInterval = (int)_numericTxtBurstInterval.Value;
            }
        }

        private void _rbReadModeBurst_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the value on every text change, under the same handle guard, and unlike the
        /// ValueChanged handler it always calls OnValueChanged.
        /// </summary>
        private void _numericTxtReRead_TextChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                _TriggerOpt.ReReadDelay = (int)_numericTxtReRead.Value;
            }
            OnValueChanged();
        }

        private void _numericTxtBurstInterval_TextChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                _TriggerOpt.BurstInterval = (int)_numericTxtBurstInterval.Value;
            }
            OnValueChanged();
        }

        private void _numericTextBoxOneshotTime_TextChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                _TriggerOpt.TrigSignalOpt.SignalEdgeDurations = (int)_numericTextBoxOneshotTime.Value;
            }
            OnValueChanged();
        }

        /// <summary>
        /// Same pattern as the other numeric Validating handlers: it only forwards a Cancel that
        /// was already set to TabControlManaging.
        /// </summary>
        private void _numericTextBoxBurst_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }
    }
}
