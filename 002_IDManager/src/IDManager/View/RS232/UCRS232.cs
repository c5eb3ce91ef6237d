/*
 * Edits a reader's serial-port settings: baud rate, data bits, parity, stop bits, header bytes,
 * terminator bytes and communication method. OnLoadSucc takes the SerialPortOpt object from the
 * reader's global options into _settings and copies its values into the controls. After that, each
 * change handler writes the edited value straight back into that same object and calls
 * OnValueChanged, which raises ValueChanged. The header and terminator each have preset radio
 * buttons that write fixed hex text into a hex box, and that box is mirrored into an ASCII box.
 * Every handler that stores values returns early while _settings is null, so nothing is kept until
 * a load has succeeded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.Common;
using IDManager.DAL;
using IDManager.Properties;
using IDManager.ZComponent;
using Ixtelin.Reader.Serial;
using Ixtelin.Reader.Datafmt;

namespace IDManager.View.RS232
{
    public partial class UCRS232 : IBaseCtrl, IBindingView
    {
        /// <summary>
        /// Set only by the outermost OnValueChanged call and cleared when that call's ValueChanged
        /// handlers return.
        /// </summary>
        private bool _isValueChanging;
        /// <summary>
        /// Shared with the reader's option tree rather than rebuilt, so every handler's assignment
        /// changes the reader's options directly.
        /// </summary>
        private SerialPortOpt _settings;
        Ixtelin.Reader.Datafmt.DataFormatOpt _DataFormatOpt = null;

        protected override CreateParams CreateParams
        {
            get
            {
                // The base extended style is kept and one extra bit is ORed in, so the styles the
                // base class set still apply.
                var cp = base.CreateParams;

                //如下代码，可以防止在载入多个控件时过于闪烁
                cp.ExStyle = cp.ExStyle | 0x02000000;

                return cp;
            }
        }

        /// <summary>
        /// Instance used to keep the hex and ASCII boxes in step; the static BinaryConverter
        /// helpers do the validation and the byte conversion.
        /// </summary>
        private BinaryConverter _converter = new BinaryConverter();

        /// <summary>
        /// Maps each baud-rate enum value to its display text. The combo box lists the Values in
        /// insertion order, and the map is searched in both directions when loading and saving.
        /// </summary>
        private Dictionary<Baudrate_E, string> baudRates = new Dictionary<Baudrate_E, string>();

        public UCRS232()
        {
            InitializeComponent();
            // Resource texts are set before SetLanControl so that, for "en", the English captions
            // overwrite them; in the reverse order the resource texts would win.
            InitializeControls();
            BackColor = SystemColors.Control;

            SetLanControl();
            
        }
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en"
                )
            {
                // Only the direct children get the Arial font set explicitly; nested controls that
                // set no Font of their own pick it up from their parent.
                foreach (var router in Controls)
                {
                    ((Control)router).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                _groupBoxBaudRate.Text = "Baud Rate";
                _groupBoxDataLength.Text = "Data Bits";
                _rbDataLen7.Text = "7bit";
                _rbDataLen8.Text = "8bit";
                _groupBoxParity.Text = "Parity";
                _rbParityNone.Text = "None";
                _rbParityEven.Text = "Even";
                _rbParityOdd.Text = "Odd";
                _groupBoxStopbits.Text = "Stop Bit";
                _rbStopbits1.Text = "1bit";
                _rbStopbits2.Text = "2bit";
                _rbHostProtocolNone.Text = "None";
                _rbHostProtocolPassRetry.Text = "PASS/RTRY";
                _rbHostProtocolAckNak.Text = "ACK/NAK";
                _groupBoxTerm.Text = "Suffix";
                _groupBoxHeader.Text = "Prefix";
                _groupBoxHostSettings.Text = "Host setting";
                _rbTermSelf.Text= "Config";
                _rbHeadSelf.Text = "Config";
                _rbHeadNone.Text = "None";


            }
        }
        private void InitializeControls()
        {
            _groupBoxBaudRate.Text = Resources.ALL_RH0_BAUDRATE;
            // Cleared first so the Add calls cannot throw on duplicate keys; the combo items
            // themselves are only appended.
            baudRates.Clear();
            baudRates.Add(Baudrate_E.Baud9600, "9600");
            baudRates.Add(Baudrate_E.Baud19200, "19200");
            baudRates.Add(Baudrate_E.Baud38400, "38400");
            baudRates.Add(Baudrate_E.Baud57600, "57600");
            baudRates.Add(Baudrate_E.Baud115200, "115200");
            _comboBoxBaudRate.Items.AddRange(baudRates.Values.ToArray());

            _groupBoxDataLength.Text = Resources.ALL_RH0_DATALEN;
            _rbDataLen7.Text = Resources.DATABIT_7;
            _rbDataLen8.Text = Resources.DATABIT_8;

            _groupBoxParity.Text = Resources.ALL_RH0_PARITY;
            _rbParityNone.Text = Resources.PARITY_NONE;
            _rbParityEven.Text = Resources.PARITY_EVEN;
            _rbParityOdd.Text = Resources.PARITY_ODD;

            _groupBoxStopbits.Text = Resources.ALL_RH0_STOPBIT;
            _rbStopbits1.Text = Resources.STOPBIT_1;
            _rbStopbits2.Text = Resources.STOPBIT_2;

            _rbHostProtocolNone.Text = Resources.RS_PROTOCOL_NONE;
            _rbHostProtocolPassRetry.Text = Resources.RS_PROTOCOL_PASS;
            _rbHostProtocolAckNak.Text = Resources.RS_PROTOCOL_ACK;


            _groupBoxTerm.Text = Resources.ALL_RH0_FORMAT_TERMINATER;
            _groupBoxHeader.Text = Resources.ALL_RH0_FORMAT_HEADER;
        }

        public override void Initialize(Reader reader)
        {
            // The ASCII limit is half the hex limit because each byte takes two hex digits, so
            // both boxes cap the value at 16 bytes.
            _tbHostHeadAscii.MaxLength = 16;
            _tbHostHeadHex.MaxLength = 32;
            _tbHostTermAscii.MaxLength = 16;
            _tbHostTermHex.MaxLength = 32;

            base.Initialize(reader);
        }


        public override void OnLoadSucc()
        {            
            // If any link in the chain is null, the method returns and the controls keep whatever
            // they showed before.
            _settings = Reader?.GlobalOpt()?.SerialPortOpt?.SerialPortOpt;
            if (_settings == null)
            {
                return;
            }
            // Because _settings is already assigned, setting the controls below fires their change
            // handlers, which write the same values back and may raise ValueChanged. A baud rate
            // missing from baudRates yields a null Value, which leaves the combo box with no
            // selection.
            _comboBoxBaudRate.SelectedItem = baudRates.FirstOrDefault(pair => pair.Key == _settings.Baudrate).Value;
            _rbDataLen7.Checked = _settings.DataBits == DataBits_E.DataBits7;
            _rbDataLen8.Checked = _settings.DataBits == DataBits_E.DataBits8;
            _rbParityNone.Checked = _settings.Parity == Parity_E.ParityNone;
            _rbParityEven.Checked = _settings.Parity == Parity_E.Ven;
            _rbParityOdd.Checked = _settings.Parity == Parity_E.ParityOdd;
            _rbStopbits1.Checked = _settings.StopBits == StopBits_E.StopBits1;
            _rbStopbits2.Checked = _settings.StopBits == StopBits_E.StopBits2;

            // Example: stored bytes {0x02} format to "02" and select STX. That handler writes "02"
            // into the hex box, and RaiseHeaderEvent finds it equal to the stored text, so nothing
            // is written back.
            string header = BinaryConverter.BinaryToHexString(_settings.Header.ToByteArray());
            // When the custom option is already selected from an earlier load, it stays selected
            // and only the hex text is refreshed.
            if (!_rbHeadSelf.Checked)
            {
                if (Utility.EqualsHexString(header, ""))
                {
                    _rbHeadNone.Checked = true;
                }
                else if (Utility.EqualsHexString(header, "02"))
                {
                    _rbHeadStx.Checked = true;
                }
                else if (Utility.EqualsHexString(header, "1B"))
                {
                    _rbHeadEsc.Checked = true;
                }
                else
                {
                    // The text goes in before Self is checked because HeaderSetting_CheckedChanged
                    // leaves the boxes unchanged for Self.
                    _tbHostHeadHex.Text = header;
                    _rbHeadSelf.Checked = true;
                }
            }
            else
            {
                _tbHostHeadHex.Text = header;
            }


            // Unlike the header, there is no empty preset: an empty terminator falls to the custom
            // option with an empty hex box.
            string terminater = BinaryConverter.BinaryToHexString(_settings.Terminaor.ToByteArray());
            if (!_rbTermSelf.Checked)
            {                
                if (Utility.EqualsHexString(terminater, "0D"))
                {
                    _rbTermCr.Checked = true;
                }
                else if (Utility.EqualsHexString(terminater, "03"))
                {
                    _rbTermEtx.Checked = true;
                }
                else if (Utility.EqualsHexString(terminater, "0D0A"))
                {
                    _rbTermCrLf.Checked = true;
                }
                else
                {
                    _tbHostTermHex.Text = terminater;
                    _rbTermSelf.Checked = true;
                }
            }
            else
            {
                _tbHostTermHex.Text =  terminater;
            }


            // Any method other than PassRtry or AckNak shows as None.
            switch (_settings.CommMethod)
            {
                case CommMethod_E.CommMethodPassRtry:
                    _rbHostProtocolPassRetry.Checked = true;
                    break;
                case CommMethod_E.CommMethodAckNak:
                    _rbHostProtocolAckNak.Checked = true;
                    break;
                default:
                    _rbHostProtocolNone.Checked = true;
                    break;
            }
        }


        public void EndEdit()
        {
        }   

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel scrolling is swallowed while a NumericTextBox has focus, either directly or
            // one UserControl level down, so the wheel can act on the box instead of scrolling
            // this control.
            var numericTextBox = ActiveControl as NumericTextBox;
            if (numericTextBox != null) 
                return;

            var controlUserCtrl = ActiveControl as UserControl;
            if (controlUserCtrl != null)
            {
                numericTextBox = controlUserCtrl.ActiveControl as NumericTextBox;
                if (numericTextBox != null)
                    return;
            }
            base.OnMouseWheel(e);
        }


        private void OnValueChanged()
        {            
            // UploadRSHandler, when set, is invoked with true before listeners are told of the
            // change.
            UploadRSHandler?.Invoke(true);
            Action invokePaired = () => { };
            if (!_isValueChanging)
            {
                _isValueChanging = true;
                // A nested call finds the flag already set and gets the empty action, leaving the
                // outer call to clear it.
                invokePaired = () => { _isValueChanging = false; };
            }
            ValueChanged(this, EventArgs.Empty);
            invokePaired();
        }

        private static bool ValidateInput(TextBoxBase textBox, bool showError, bool allowFF)
        {
            if (textBox == null)
            {
                return false;
            }
            // Every caller here passes allowFF as true. When showError is false, invalid input is
            // rejected silently.
            if (!BinaryConverter.ValidateInput(textBox, allowFF))
            {
                if (showError)
                {
                    ShowMessage.Warn("参数输入有误", Program.ApplicationName);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts with an empty delegate so it can be raised without a null check.
        /// </summary>
        public event EventHandler ValueChanged = delegate { };
        private void _comboBoxBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            // Reverse lookup by display text. Text with no entry yields the enum's default value.
            _settings.Baudrate = baudRates.FirstOrDefault(pair => pair.Value == _comboBoxBaudRate.SelectedItem as string).Key;
            OnValueChanged();
        }

        private void _comboBoxBaudRate_DropDown(object sender, EventArgs e)
        {
            UploadRSHandler?.Invoke(true);
        }

        private void _comboBoxBaudRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void DataLength_CheckedChanged(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            // Both the button being cleared and the one being set raise CheckedChanged. Acting
            // only for the newly checked one stores the value and raises ValueChanged once per
            // switch. Any state other than 7 checked is stored as 8 bits.
            if (((RadioButton)sender).Checked)
            {
                _settings.DataBits = _rbDataLen7.Checked ? DataBits_E.DataBits7 : DataBits_E.DataBits8;
                OnValueChanged();
            }
        }
        private void Parity_CheckedChanged(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            // Same single-fire rule as DataLength_CheckedChanged. The final else covers the case
            // where no parity button is checked, so nothing is stored.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            if (_rbParityNone.Checked)
            {
                _settings.Parity = Parity_E.ParityNone;
            }
            else if (_rbParityEven.Checked)
            {
                _settings.Parity = Parity_E.Ven;
            }
            else if (_rbParityOdd.Checked)
            {
                _settings.Parity = Parity_E.ParityOdd;
            }
            else
            {
                return;
            }
            OnValueChanged();
        }

        private void Stopbits_CheckedChanged(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            if (_rbStopbits1.Checked)
            {
                _settings.StopBits = StopBits_E.StopBits1;
            }
            else if (_rbStopbits2.Checked)
            {
                _settings.StopBits = StopBits_E.StopBits2;
            }
            else
            {
                return;
            }
            OnValueChanged();
        }

        private void _rbHostProtocol_CheckedChanged(object sender, EventArgs e)
        {
            if (_settings == null)
                return;

            // Checks the button that matches the stored method first, then maps whichever button
            // is checked back onto CommMethod. No ValueChanged is raised here.
            switch (_settings.CommMethod)
            {
                case CommMethod_E.CommMethodPassRtry:
                    _rbHostProtocolPassRetry.Checked = true;
                    break;
                case CommMethod_E.CommMethodAckNak:
                    _rbHostProtocolAckNak.Checked = true;
                    break;
                default:
                    _rbHostProtocolNone.Checked = true;
                    break;
            }

            if (_rbHostProtocolAckNak.Checked)
            {
                _settings.CommMethod = CommMethod_E.CommMethodAckNak;
            }
            else if (_rbHostProtocolNone.Checked)
            {
                _settings.CommMethod = CommMethod_E.CommMethodNone;
            }
            else if (_rbHostProtocolPassRetry.Checked)
            {
                _settings.CommMethod = CommMethod_E.CommMethodPassRtry;
            }
        }


        private void HeaderSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Only the custom option lets the user type. Each preset writes its hex text, and
                // that box's TextChanged then updates the ASCII box and _settings.
                _tbHostHeadAscii.Enabled = _tbHostHeadHex.Enabled = _rbHeadSelf.Checked;
                if (_rbHeadNone.Checked)
                {
                    _tbHostHeadHex.Text = "";
                }
                else if (_rbHeadStx.Checked)
                {
                    _tbHostHeadHex.Text = "02";
                }
                else if (_rbHeadEsc.Checked)
                {
                    _tbHostHeadHex.Text = "1B";
                }
            }
        }
        private void _tbHostHeadrAscii_TextChanged(object sender, EventArgs e)
        {
            // Each box's TextChanged updates the other box, then tries to store the hex box's
            // content, because the hex box is the one that is parsed.
            _converter.AsciiToHexControl(_tbHostHeadHex, _tbHostHeadAscii);
            RaiseHeaderEvent();
        }
        private void _tbHostHeadrHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostHeadHex, _tbHostHeadAscii);
            RaiseHeaderEvent();
        }

        private void RaiseHeaderEvent()
        {
            if (_settings == null)
                return;

            // Invalid hex is ignored silently here; the warning only appears when focus leaves, in
            // FormatHeader_Validating. The string comparison stops mirroring and loading from
            // raising ValueChanged when the bytes have not changed.
            if (ValidateInput(_tbHostHeadHex, false, true))
            {
                if (!BinaryConverter.BinaryToHexString(_settings.Header.ToByteArray()).Equals(_tbHostHeadHex.Text))
                {
                    _settings.Header = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbHostHeadHex.Text));

                    OnValueChanged();
                }
            }
        }

        private void FormatHeader_Validating(object sender, CancelEventArgs e)
        {
            var textBox = (TextBox)sender;

            // No validation runs while focus moves between the ASCII and hex boxes of the pair, so
            // the user can switch between them mid-edit. Otherwise the hex box is checked no
            // matter which box is leaving.
            if (!(_tbHostHeadAscii.Equals(textBox) && _tbHostHeadHex.Equals(ActiveControl)) &&
                !(_tbHostHeadHex.Equals(textBox) && _tbHostHeadAscii.Equals(ActiveControl)))
            {
                e.Cancel = !ValidateInput(_tbHostHeadHex, true, true);

                // A failed check cancels the focus change, shows a warning and raises
                // TabControlManaging with the text box as sender.
                if (e.Cancel)
                {
                    TabControlManaging(sender, EventArgs.Empty);
                }
            }
        }

        #region  Terminater
        private void TerminatorSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Works like HeaderSetting_CheckedChanged: CR writes 0D, ETX writes 03 and CR+LF
                // writes 0D0A, while the custom option keeps the current text.
                _tbHostTermAscii.Enabled = _tbHostTermHex.Enabled = _rbTermSelf.Checked;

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
                    _tbHostTermHex.Text = "0D0A";
                }
            }
        }
        private void _tbHostTermAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControl(_tbHostTermHex, _tbHostTermAscii);
            RaiseTerminatorEvent();
        }
        private void _tbHostTermHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostTermHex, _tbHostTermAscii);
            RaiseTerminatorEvent();
        }
        private void RaiseTerminatorEvent()
        {
            if (_settings == null)
                return;

            // Works like RaiseHeaderEvent: text that fails validation or matches the stored bytes
            // leaves Terminaor untouched.
            if (ValidateInput(_tbHostTermHex, false, true))
            {
                if (!BinaryConverter.BinaryToHexString(_settings.Terminaor.ToByteArray()).Equals(_tbHostTermHex.Text))
                {
                    _settings.Terminaor = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbHostTermHex.Text));

                    OnValueChanged();
                }
            }
        }

        private void FormatTerminater_Validating(object sender, CancelEventArgs e)
        {
            var textBox = (TextBox)sender;

            // Works like FormatHeader_Validating, skipping the check while focus moves within the
            // ASCII/hex pair of the terminator.
            if (!(_tbHostTermAscii.Equals(textBox) && _tbHostTermHex.Equals(ActiveControl)) &&
                !(_tbHostTermHex.Equals(textBox) && _tbHostTermAscii.Equals(ActiveControl)))
            {
                e.Cancel = !ValidateInput(_tbHostTermHex, true, true);

                if (e.Cancel)
                {
                    TabControlManaging(sender, EventArgs.Empty);
                }
            }
        }

        private void _hexNumericTextBoxControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Forwards only when an earlier Validating handler has already cancelled; this handler
            // never sets Cancel itself.
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _hexNumericTextBoxResponse_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Starts with an empty delegate so the validating handlers can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };

        /// <summary>
        /// The explicit IBindingView members pass straight through to the control's own Name and
        /// TabIndex.
        /// </summary>
        string IBindingView.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        int IBindingView.TabIndex
        {
            get { return TabIndex; }
            set { TabIndex = value; }
        }
    }
}
