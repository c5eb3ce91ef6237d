/*
 * A WinForms user control that edits a reader's input and output terminal settings: function, test
 * mode, capture bank, power-on trigger, polarity, debounce time, output duration, busy-at-power-on
 * and OUT3 external-light parity. The constructor fills the combo items and the captions, and
 * SetLanControl swaps in English text when the configured language is "en". Initialize sets the
 * numeric ranges and hides terminal groups by device model. OnLoadSucc reads the option objects
 * from Reader, caches the channels in fields, copies their values into the controls and then calls
 * UpdateControls. Each event handler writes an edit back into those option objects and calls
 * OnValueChanged, so OnLoadSucc must run before the handlers that use the cached channel fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.ZComponent;
using IDManager.Properties;

namespace IDManager.View.IO
{
    /// <summary>
    /// Derives from IBaseCtrl and implements IBindingView. Name and TabIndex are exposed to that
    /// interface explicitly near the end of the class.
    /// </summary>
    internal class UCIOSetting : IBaseCtrl, IBindingView
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // With the composited extended style, Windows paints this control and all its
                // children together through an off-screen buffer. This reduces flicker when the
                // nested group boxes repaint.
                myCp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return myCp;
            }
        }

        public UCIOSetting()
        {
            InitializeComponent();
            //添加光源极性内容
            _cbxExtLightParity.Items.AddRange(new string[] { "标准关", "标准开" });
            _numericTxtIn1BankId.AppName = _numericTxtIn2BankId.AppName = Program.ApplicationName;
            _numericTextBoxOnTime.AppName = Program.ApplicationName;

            //输入端子1设定
            _lbOneshotIn1.Text = Resources.ALL_RH0_IN_CAPTURE;//采图使用Bank
            _groupBoxIn1.Text = Resources.ALL_RH0_IN_FIRST;
            // Both function combos share this order because the handlers store SelectedIndex + 1
            // as Event_E. Index 0 becomes value 1 and index 1 becomes value 2.
            string[] inFunc = { Resources.CFG_DISABLE, Resources.INTERM_TIMING }; //端子功能
            _comboBoxIn1Func.Items.AddRange(inFunc);
            _comboBoxIn2Func.Items.AddRange(inFunc);

            //输入端子2设定
            _groupBoxIn2.Text = Resources.ALL_RH0_IN_SECOND;
            _lbOneshotIn2.Text = Resources.ALL_RH0_IN_CAPTURE;
            // Test modes also map as index + 1 to TestMode_E, so the first entry is value 1.
            string[] inTest = { Resources.PLC_TIME_TESTMODE_READRATE, Resources.PLC_TIME_TESTMODE_TACTCHK };
            _comboBoxIn1Test.Items.AddRange(inTest);
            _comboBoxIn2Test.Items.AddRange(inTest);

            //Ioc输入极性
            _groupBoxPolarity.Text = Resources.ALL_RH0_IN_POLARITY;
            _rbPolarityA.Text = Resources.POLARITY_A;
            _rbPolarityB.Text = Resources.POLARITY_B;

            //输入保持时间
            _groupBoxDuration.Text = Resources.ALL_RH0_IN_CONST;
            _rbDuration1.Text = Resources.DURATION_1MS;
            _rbDuration2.Text = Resources.DURATION_2MS;
            _rbDuration10.Text = Resources.DURATION_10MS;

            _groupTrgBusy.Text = Resources.ALL_RH0_OUT_TRGBUSY;

            // Only OUT3 offers the external-light option. This matches the code, which reads and
            // writes EnableExtLight and BExtLightNormOpen only for the third output channel.
            _outFunctionView1.AllowExternalLight = false;
            _outFunctionView2.AllowExternalLight = false;
            _outFunctionView3.AllowExternalLight = true;
            // Runs last so the English captions replace the resource captions set above.
            SetLanControl();
        }

        /// <summary>
        /// Does nothing unless AppConfig.Instance.Lan is exactly "en", in which case the resource
        /// captions from the constructor stay. Each item list is cleared before being refilled, so
        /// the combos never hold both language sets. The item order matches the constructor, which
        /// keeps the index-to-value mapping in the handlers valid.
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                //添加光源极性内容
                _cbxExtLightParity.Items.Clear();
                _cbxExtLightParity.Items.AddRange(new string[] { "Norm.closed", "Norm.open" });

                //输入端子1设定
                _lbOneshotIn1.Text = "Bank used to capture images";
                _groupBoxIn1.Text = "IN1 Function";
                string[] inFunc = { "Disable", "Trigger" }; //端子功能（English version）
                _comboBoxIn1Func.Items.Clear();
                _comboBoxIn2Func.Items.Clear();
                _comboBoxIn1Func.Items.AddRange(inFunc);
                _comboBoxIn2Func.Items.AddRange(inFunc);

                //输入端子2设定
                _groupBoxIn2.Text = "IN2 Function";
                _lbOneshotIn2.Text = "Bank used to capture images";
                string[] inTest = { "Reading rate test", "Tact test" };
                _comboBoxIn1Test.Items.Clear();
                _comboBoxIn2Test.Items.Clear();
                _comboBoxIn1Test.Items.AddRange(inTest);
                _comboBoxIn2Test.Items.AddRange(inTest);

                //Ioc输入极性
                _groupBoxPolarity.Text = "Input Polarity";
                _rbPolarityA.Text = "Norm.open";
                _rbPolarityB.Text = "Norm.closed";

                //输入保持时间
                _groupBoxDuration.Text = "Required Input Duration";
                _rbDuration1.Text = "1ms";
                _rbDuration2.Text = "2ms";
                _rbDuration10.Text = "10ms";

                //新添加
                _groupTrgBusy.Text = "TRG BUSY at Power-On";
                _groupBoxOnTime.Text = "Output Duration";
                _rbOnBusyDisable.Text = "Disable";
                _rbOnBusyEnable.Text = "Enable";
                _checkBoxIn1PowerOn.Text = "Power-on trigger";
                _checkBoxIn2PowerOn.Text = "Power-on trigger";
                _lbIn1Test.Text = "Test Mode";
                _lbIn2Test.Text = "Test Mode";
                _groupBoxInFunc.Text = "Input Terminal";
                _groupBoxOutFunc.Text = "Output Terminal";
                _groupBoxOut1.Text = "OUT1 Function";
                _groupBoxOut2.Text = "OUT2 Function";
                _lbIn1Func.Text = "Function";
                _groupBoxOut3.Text = "OUT3 Function";
                _lbIn2Func.Text = "Function";
                label1.Text = "Polarity";


                // Controls holds only the two outer group boxes. Nested controls without their own
                // Font inherit Arial from them, but the OutFunctionViews keep the MS UI Gothic
                // font assigned in InitializeComponent.
                foreach (Control ctrl in Controls)
                {
                    ctrl.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }
        }

        /// <summary>
        /// Reader is read only after the base call. The ranges set here replace the designer
        /// ranges: output duration becomes 1 to 255, and the label gives the unit as x 10 ms, so
        /// 255 means 2550 ms. Both capture-bank boxes become 1 to 16.
        /// </summary>
        public void Initialize(Reader reader)
        {
            base.Initialize(reader);
            _numericTextBoxOnTime.Maximum = 255;
            _numericTextBoxOnTime.Minimum = 1;
            _numericTxtIn1BankId.Maximum = 16;
            _numericTxtIn1BankId.Minimum = 1;
            _numericTxtIn2BankId.Maximum = 16;
            _numericTxtIn2BankId.Minimum = 1;

            // For these models only IN1 and OUT1 stay visible. Hiding a group changes only the
            // display; the channel data for the hidden terminals is still loaded and kept.
            if (Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs633 || Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs600 ||
                Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs601 || Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs602 ||
                Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs620 || Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs630 ||
                Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs640)
            {
                //TB1
                _groupBoxIn2.Visible = false;
                _groupBoxOut2.Visible = false;
                _groupBoxOut3.Visible = false;
            }
            // For these models IN2 and OUT3 are hidden and OUT2 stays visible. Models in neither
            // list show every terminal group.
            if ((Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs110 || Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs111) ||
                Reader.DeviceModel == Ixtelin.Reader.Dev.DeviceType_E.DtypeVs120)
            {
                //IOBOX1
                _groupBoxIn2.Visible = false;
                _groupBoxOut3.Visible = false;
            }

        }

        /// <summary>
        /// Every handler that commits an edit ends here. It first invokes UploadIOHandler with true
        /// and then raises ValueChanged for listeners of this view.
        /// </summary>
        private void OnValueChanged()
        {
            UploadIOHandler?.Invoke(true);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler ValueChanged;

        /// <summary>
        /// Loads only when the device reports at least two input and three output channels.
        /// Otherwise nothing is copied and the cached channel fields keep their previous values,
        /// null on first load. Setting SelectedIndex, Checked and Value here raises the change
        /// handlers, which write the same values back into the options and call OnValueChanged.
        /// </summary>
        public override void OnLoadSucc()
        {
            Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
            Ixtelin.Reader.Output.SetOutputOpt outOpt = Reader.OutputOpt();
            if (inOpt != null && outOpt != null && inOpt.InputOpt != null
                && inOpt.InputOpt.Channels.Count >= 2 && outOpt.OutputOpt != null && outOpt.OutputOpt.Channels.Count >= 3)
            {
                _InputChannel1 = inOpt.InputOpt.Channels[0];
                _InputChannel2 = inOpt.InputOpt.Channels[1];
                _OutputChannel1 = outOpt.OutputOpt.Channels[0];
                _OutputChannel2 = outOpt.OutputOpt.Channels[1];
                _OutputChannel3 = outOpt.OutputOpt.Channels[2];

                //输入端子1初始化
                _comboBoxIn1Func.SelectedIndex = (int)_InputChannel1.Funcs - 1;
                // A TestMode of 0 has no combo entry, so the test combo keeps whatever selection
                // it had.
                if (_InputChannel1.TestMode > 0)
                    _comboBoxIn1Test.SelectedIndex = (int)_InputChannel1.TestMode - 1;
                if (_InputChannel1.CaptureBankId.HasValue)
                    _numericTxtIn1BankId.Value = _InputChannel1.CaptureBankId.Value;
                _checkBoxIn1PowerOn.Checked = _InputChannel1.TrigAtPowerOn.Value;

                //输入端子2初始化
                _comboBoxIn2Func.SelectedIndex = (int)_InputChannel2.Funcs - 1;
                if (_InputChannel2.TestMode > 0)
                    _comboBoxIn2Test.SelectedIndex = (int)_InputChannel2.TestMode - 1;
                if (_InputChannel2.CaptureBankId.HasValue)
                    _numericTxtIn2BankId.Value = _InputChannel2.CaptureBankId.Value;
                _checkBoxIn2PowerOn.Checked = _InputChannel2.TrigAtPowerOn.Value;

                //Io输入极性初始化
                _rbPolarityA.Checked = inOpt.InputOpt.Polarity == Ixtelin.Reader.Input.Polarity_E.PolarityOn;
                _rbPolarityB.Checked = inOpt.InputOpt.Polarity == Ixtelin.Reader.Input.Polarity_E.PolarityOff;

                //输入保持时间
                _rbDuration1.Checked = inOpt.InputOpt.DebounceTime == 1;
                _rbDuration2.Checked = inOpt.InputOpt.DebounceTime == 2;
                _rbDuration10.Checked = inOpt.InputOpt.DebounceTime == 10;
                _numTime.Value = inOpt.InputOpt.DebounceTime.Value;

                _outFunctionView1.OutputFunc = (uint)_OutputChannel1.Funcs.Value;
                _outFunctionView2.OutputFunc = (uint)_OutputChannel2.Funcs.Value;
                _outFunctionView3.OutputFunc = (uint)_OutputChannel3.Funcs.Value;
                // Only a non-null EnableExtLight is copied, so a missing value leaves the view's
                // current ExLight setting in place.
                if (_OutputChannel3.EnableExtLight != null) _outFunctionView3.ExLight = _OutputChannel3.EnableExtLight.Value;


                // The two busy radios are set only when BEnableBusy has a value. Their group box
                // is disabled in InitializeComponent, so this setting is shown but cannot be
                // edited.
                if (outOpt.OutputOpt.BEnableBusy != null) _rbOnBusyDisable.Checked = !outOpt.OutputOpt.BEnableBusy.Value;

                if (outOpt.OutputOpt.BEnableBusy != null) _rbOnBusyEnable.Checked = outOpt.OutputOpt.BEnableBusy.Value;
                _numericTextBoxOnTime.Value = outOpt.OutputOpt.DurationTime.Value;

                // true selects index 1 (normally open) and false selects index 0 (normally
                // closed).
                if (_OutputChannel3.BExtLightNormOpen != null) _cbxExtLightParity.SelectedIndex = _OutputChannel3.BExtLightNormOpen.Value ? 1 : 0;

                UpdateControls();

            }
        }

        public void EndEdit()
        {
        }

        /// <summary>
        /// Shows the test-mode combo only when a terminal's function is EvtTest, and the
        /// capture-bank box only when it is EvtCapture. Within this class it is called only from
        /// OnLoadSucc, so the visibility follows the loaded functions rather than later edits in
        /// the function combos.
        /// </summary>
        private void UpdateControls()
        {
            //IN1
            bool showInTest = _InputChannel1.Funcs == Ixtelin.Reader.Input.Event_E.EvtTest;
            _comboBoxIn1Test.Enabled = showInTest;
            _comboBoxIn1Test.Visible = showInTest;
            _lbIn1Test.Visible = showInTest;

            bool showOneshotIn1 = _InputChannel1.Funcs == Ixtelin.Reader.Input.Event_E.EvtCapture;
            _numericTxtIn1BankId.Enabled = showOneshotIn1;
            _numericTxtIn1BankId.Visible = showOneshotIn1;
            _lbOneshotIn1.Visible = showOneshotIn1;

            //IN2
            bool showInTest2 = _InputChannel2.Funcs == Ixtelin.Reader.Input.Event_E.EvtTest;
            _comboBoxIn2Test.Enabled = showInTest2;
            _comboBoxIn2Test.Visible = showInTest2;
            _lbIn2Test.Visible = showInTest2;
            bool showOneshotIn2 = _InputChannel2.Funcs == Ixtelin.Reader.Input.Event_E.EvtCapture;
            _numericTxtIn2BankId.Enabled = showOneshotIn2;
            _numericTxtIn2BankId.Visible = showOneshotIn2;
            _lbOneshotIn2.Visible = showOneshotIn2;

            // A null BUseScript counts as false. All three output views get the same
            // script-control flag.
            EnableOutScriptControl(OutputOpt().BUseScript.HasValue ? OutputOpt().BUseScript.Value : false);
        }

        /// <summary>
        /// Fetches the channel from Reader.InputOpt() on every call instead of using the cached
        /// fields. It returns null when there is no Reader, no options, or an index that is
        /// negative or past the end of the channel list.
        /// </summary>
        private Ixtelin.Reader.Input.InputChannelOpt InputChannel(int index)
        {
            if (Reader == null || index < 0)
                return null;

            Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
            if (inOpt != null && inOpt.InputOpt != null && index < inOpt.InputOpt.Channels.Count)
            {
                return inOpt.InputOpt.Channels[index];
            }
            return null;
        }

        /// <summary>
        /// Returns null when there is no Reader or the options wrapper is empty, so callers must
        /// check the result.
        /// </summary>
        private Ixtelin.Reader.Output.OutputOpt OutputOpt()
        {
            if (Reader == null)
                return null;

            Ixtelin.Reader.Output.SetOutputOpt outOpt = Reader.OutputOpt();
            if (outOpt != null && outOpt.OutputOpt != null)
                return outOpt.OutputOpt;

            return null;
        }

        /// <summary>
        /// Same lookup and null rules as InputChannel, applied to the output channel list.
        /// </summary>
        private Ixtelin.Reader.Output.OutputChannelOpt OutputChannel(int index)
        {
            if (Reader == null || index < 0)
                return null;

            Ixtelin.Reader.Output.SetOutputOpt outOpt = Reader.OutputOpt();
            if (outOpt != null && outOpt.OutputOpt != null && index < outOpt.OutputOpt.Channels.Count)
            {
                return outOpt.OutputOpt.Channels[index];
            }
            return null;
        }

        private void _comboBoxIn1Func_SelectedIndexChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Input.InputChannelOpt input = InputChannel(0);
            if (input != null)
            {
                // Reverses the load mapping: index 1 stores 2. A cleared selection (-1) stores 0.
                input.Funcs = (Ixtelin.Reader.Input.Event_E)(_comboBoxIn1Func.SelectedIndex + 1);
                OnValueChanged();
            }
        }

        private void _comboBoxIn2Func_SelectedIndexChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Input.InputChannelOpt input = InputChannel(1);
            if (input != null)
            {
                input.Funcs = (Ixtelin.Reader.Input.Event_E)(_comboBoxIn2Func.SelectedIndex + 1);
                OnValueChanged();
            }
        }

        private void _comboBoxIn1Test_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes through the cached _InputChannel1 field rather than InputChannel(0), so this
            // depends on OnLoadSucc having filled the field.
            _InputChannel1.TestMode = (Ixtelin.Reader.Input.TestMode_E)(_comboBoxIn1Test.SelectedIndex + 1);
            OnValueChanged();
        }

        private void _comboBoxIn2Test_SelectedIndexChanged(object sender, EventArgs e)
        {
            _InputChannel2.TestMode = (Ixtelin.Reader.Input.TestMode_E)(_comboBoxIn2Test.SelectedIndex + 1);
            OnValueChanged();
        }

        private void _numericUpDownIn1Oneshot_ValueChanged(object sender, EventArgs e)
        {
            // Ignores value changes raised before the window handle exists, such as the designer
            // setting the initial value of 0. It then writes through the cached channel field.
            if (IsHandleCreated)
            {
                _InputChannel1.CaptureBankId = (int)_numericTxtIn1BankId.Value;
                OnValueChanged();
            }
        }

        private void _numericTextBoxIn1Oneshot_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
        }

        private void _numericUpDownIn2Oneshot_ValueChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                _InputChannel2.CaptureBankId = (int)_numericTxtIn2BankId.Value;
                OnValueChanged();
            }
        }

        private void _numericTextBoxIn2Oneshot_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
            }
        }

        private void _checkBoxIn1PowerOn_CheckedChanged(object sender, EventArgs e)
        {
            if (Reader == null)
                return;

            Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
            // Requires two channels even though only channel 0 is written, which matches the guard
            // in OnLoadSucc.
            if (inOpt != null && inOpt.InputOpt != null && inOpt.InputOpt.Channels.Count >= 2)
            {
                Ixtelin.Reader.Input.InputChannelOpt channel = inOpt.InputOpt.Channels[0];
                channel.TrigAtPowerOn = _checkBoxIn1PowerOn.Checked;
                OnValueChanged();
            }
        }

        private void _checkBoxIn2PowerOn_CheckedChanged(object sender, EventArgs e)
        {
            if (Reader == null)
                return;

            Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
            if (inOpt != null && inOpt.InputOpt != null && inOpt.InputOpt.Channels.Count >= 2)
            {
                Ixtelin.Reader.Input.InputChannelOpt channel = inOpt.InputOpt.Channels[1];
                channel.TrigAtPowerOn = _checkBoxIn2PowerOn.Checked;
                OnValueChanged();
            }
        }

        private void InPolarity_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            // Both polarity radios raise this event when one of them changes, once for the radio
            // being cleared and once for the one being checked. The check on rb.Checked keeps it
            // to one write and one notification per switch.
            if (rb.Checked)
            {
                Reader.InputOpt().InputOpt.Polarity = _rbPolarityA.Checked ? Ixtelin.Reader.Input.Polarity_E.PolarityOn : Ixtelin.Reader.Input.Polarity_E.PolarityOff;
                OnValueChanged();
            }
        }

        private void InDuration_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                // Starts at 1, so the result is 1 if no duration radio is checked. Checking the 10
                // ms radio, for example, falls through to the third branch and stores 10.
                int val = 1;
                if (_rbDuration1.Checked)
                {
                    val = 1;
                }
                else if (_rbDuration2.Checked)
                {
                    val = 2;
                }
                else if (_rbDuration10.Checked)
                {
                    val = 10;
                }
                if (Reader == null)
                    return;
                Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
                inOpt.InputOpt.DebounceTime = val;
                OnValueChanged();
            }
        }

        private void _outFunctionView1_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Output.OutputChannelOpt output = OutputChannel(0);
            if (output != null)
            {
                // Copies the view's function value into channel 0 only when that channel exists.
                output.Funcs = _outFunctionView1.OutputFunc;
                OnValueChanged();
            }
        }

        private void _outFunctionView2_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Output.OutputChannelOpt output = OutputChannel(1);
            if (output != null)
            {
                output.Funcs = _outFunctionView2.OutputFunc;
                OnValueChanged();
            }
        }

        private void _outFunctionView3_ValueChanged(object sender, EventArgs e)
        {
            Ixtelin.Reader.Output.OutputChannelOpt output = OutputChannel(2);
            if (output != null)
            {
                output.Funcs = _outFunctionView3.OutputFunc;
                // OUT3 also carries the external-light flag, so it is written together with the
                // function value.
                output.EnableExtLight = _outFunctionView3.ExLight;
                OnValueChanged();
            }
        }

        private void _numericTextBoxOnTime_ValueChanged(object sender, EventArgs e)
        {
            // Stores the duration without calling OnValueChanged. The TextChanged handler for the
            // same box writes the value again and does send the notification.
            if (IsHandleCreated)
            {
                Ixtelin.Reader.Output.OutputOpt output = OutputOpt();
                if (output != null)
                {
                    output.DurationTime = (int)_numericTextBoxOnTime.Value;
                }
            }
        }

        private void _numericTextBoxOnTime_Validating(object sender, CancelEventArgs e)
        {
        }

        private void OutputOnBusy_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                Ixtelin.Reader.Output.OutputOpt output = OutputOpt();
                // Stores true only when the Enable radio is the checked one. The rb.Checked filter
                // above skips the event from the radio being cleared.
                output.BEnableBusy = _rbOnBusyEnable.Checked;
                OnValueChanged();
            }
        }

        private void _cbxExtLightParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 means normally open and stores true; index 0 or a cleared selection (-1)
            // stores false. It writes through the cached _OutputChannel3 field filled by
            // OnLoadSucc.
            _OutputChannel3.BExtLightNormOpen = (_cbxExtLightParity.SelectedIndex == 1);
            OnValueChanged();
        }

        /// <summary>
        /// Applies the same script-control flag to all three output views.
        /// </summary>
        private void EnableOutScriptControl(bool isEnable)
        {
            _outFunctionView1.EnableScriptControl = isEnable;
            _outFunctionView2.EnableScriptControl = isEnable;
            _outFunctionView3.EnableScriptControl = isEnable;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true only for explicit disposal, and only then is the designer
            // component container released. The base call always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an input box holding polarity, duration and the IN1 and IN2 groups,
        /// and an output box holding the OUT1 to OUT3 groups plus the duration and busy groups. It
        /// also attaches every change handler used above. The ranges set here for the duration and
        /// bank boxes are replaced in Initialize. _numTime and label2 are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            _groupTrgBusy = new System.Windows.Forms.GroupBox();
            _rbOnBusyEnable = new System.Windows.Forms.RadioButton();
            _rbOnBusyDisable = new System.Windows.Forms.RadioButton();
            _groupBoxOnTime = new System.Windows.Forms.GroupBox();
            _numericTextBoxOnTime = new NumericTextBox();
            _lbOnTime2 = new System.Windows.Forms.Label();
            _groupBoxIn2 = new DoubleBufferedGroupBox();
            _numericTxtIn2BankId = new NumericTextBox();
            _lbOneshotIn2 = new System.Windows.Forms.Label();
            _comboBoxIn2Test = new System.Windows.Forms.ComboBox();
            _comboBoxIn2Func = new System.Windows.Forms.ComboBox();
            _checkBoxIn2PowerOn = new System.Windows.Forms.CheckBox();
            _lbIn2Test = new System.Windows.Forms.Label();
            _lbIn2Func = new System.Windows.Forms.Label();
            _groupBoxOut3 = new DoubleBufferedGroupBox();
            label1 = new System.Windows.Forms.Label();
            _cbxExtLightParity = new System.Windows.Forms.ComboBox();
            _groupBoxIn1 = new DoubleBufferedGroupBox();
            _numericTxtIn1BankId = new NumericTextBox();
            _lbOneshotIn1 = new System.Windows.Forms.Label();
            _comboBoxIn1Test = new System.Windows.Forms.ComboBox();
            _comboBoxIn1Func = new System.Windows.Forms.ComboBox();
            _checkBoxIn1PowerOn = new System.Windows.Forms.CheckBox();
            _lbIn1Test = new System.Windows.Forms.Label();
            _lbIn1Func = new System.Windows.Forms.Label();
            _groupBoxOut2 = new DoubleBufferedGroupBox();
            _groupBoxOut1 = new DoubleBufferedGroupBox();
            _groupBoxDuration = new DoubleBufferedGroupBox();
            label2 = new System.Windows.Forms.Label();
            _numTime = new IDManager.ZComponent.NumericTextBox();
            _rbDuration10 = new System.Windows.Forms.RadioButton();
            _rbDuration2 = new System.Windows.Forms.RadioButton();
            _rbDuration1 = new System.Windows.Forms.RadioButton();
            _groupBoxPolarity = new DoubleBufferedGroupBox();
            _rbPolarityB = new System.Windows.Forms.RadioButton();
            _rbPolarityA = new System.Windows.Forms.RadioButton();
            _groupBoxInFunc = new System.Windows.Forms.GroupBox();
            _groupBoxOutFunc = new System.Windows.Forms.GroupBox();
            _outFunctionView3 = new OutFunctionView();
            _outFunctionView2 = new OutFunctionView();
            _outFunctionView1 = new OutFunctionView();
            _groupTrgBusy.SuspendLayout();
            _groupBoxOnTime.SuspendLayout();
            _groupBoxIn2.SuspendLayout();
            _groupBoxOut3.SuspendLayout();
            _groupBoxIn1.SuspendLayout();
            _groupBoxOut2.SuspendLayout();
            _groupBoxOut1.SuspendLayout();
            _groupBoxDuration.SuspendLayout();
            _groupBoxPolarity.SuspendLayout();
            _groupBoxInFunc.SuspendLayout();
            _groupBoxOutFunc.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupTrgBusy
            // 
            _groupTrgBusy.Controls.Add(_rbOnBusyEnable);
            _groupTrgBusy.Controls.Add(_rbOnBusyDisable);
            _groupTrgBusy.Enabled = false;
            _groupTrgBusy.Location = new System.Drawing.Point(486, 80);
            _groupTrgBusy.Name = "_groupTrgBusy";
            _groupTrgBusy.Size = new System.Drawing.Size(194, 72);
            _groupTrgBusy.TabIndex = 4;
            _groupTrgBusy.TabStop = false;
            _groupTrgBusy.Text = "上电时TRG BUSY";
            // 
            // _rbOnBusyEnable
            // 
            _rbOnBusyEnable.AutoSize = true;
            _rbOnBusyEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbOnBusyEnable.Location = new System.Drawing.Point(17, 40);
            _rbOnBusyEnable.Name = "_rbOnBusyEnable";
            _rbOnBusyEnable.Size = new System.Drawing.Size(47, 16);
            _rbOnBusyEnable.TabIndex = 1;
            _rbOnBusyEnable.TabStop = true;
            _rbOnBusyEnable.Text = "启用";
            _rbOnBusyEnable.UseVisualStyleBackColor = true;
            _rbOnBusyEnable.CheckedChanged += new System.EventHandler(OutputOnBusy_CheckedChanged);
            // 
            // _rbOnBusyDisable
            // 
            _rbOnBusyDisable.AutoSize = true;
            _rbOnBusyDisable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbOnBusyDisable.Location = new System.Drawing.Point(17, 18);
            _rbOnBusyDisable.Name = "_rbOnBusyDisable";
            _rbOnBusyDisable.Size = new System.Drawing.Size(47, 16);
            _rbOnBusyDisable.TabIndex = 0;
            _rbOnBusyDisable.TabStop = true;
            _rbOnBusyDisable.Text = "禁用";
            _rbOnBusyDisable.UseVisualStyleBackColor = true;
            _rbOnBusyDisable.CheckedChanged += new System.EventHandler(OutputOnBusy_CheckedChanged);
            // 
            // _groupBoxOnTime
            // 
            _groupBoxOnTime.Controls.Add(_numericTextBoxOnTime);
            _groupBoxOnTime.Controls.Add(_lbOnTime2);
            _groupBoxOnTime.Location = new System.Drawing.Point(486, 18);
            _groupBoxOnTime.Name = "_groupBoxOnTime";
            _groupBoxOnTime.Size = new System.Drawing.Size(194, 56);
            _groupBoxOnTime.TabIndex = 3;
            _groupBoxOnTime.TabStop = false;
            _groupBoxOnTime.Text = "输出保持时间";
            // 
            // _numericTextBoxOnTime
            // 
            _numericTextBoxOnTime.AllowMinus = true;
            _numericTextBoxOnTime.AppName = " ";
            _numericTextBoxOnTime.DecimalPlaces = 0;
            _numericTextBoxOnTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            _numericTextBoxOnTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numericTextBoxOnTime.Limit = LimitType.Numeric;
            _numericTextBoxOnTime.Location = new System.Drawing.Point(8, 21);
            _numericTextBoxOnTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            _numericTextBoxOnTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTextBoxOnTime.Name = "_numericTextBoxOnTime";
            _numericTextBoxOnTime.Size = new System.Drawing.Size(41, 19);
            _numericTextBoxOnTime.TabIndex = 0;
            _numericTextBoxOnTime.Text = "0";
            _numericTextBoxOnTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _numericTextBoxOnTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTextBoxOnTime.ValueChanged += new System.EventHandler(_numericTextBoxOnTime_ValueChanged);
            _numericTextBoxOnTime.TextChanged += new System.EventHandler(_numericTextBoxOnTime_TextChanged);
            _numericTextBoxOnTime.Validating += new System.ComponentModel.CancelEventHandler(_numericTextBoxOnTime_Validating);
            // 
            // _lbOnTime2
            // 
            _lbOnTime2.AutoSize = true;
            _lbOnTime2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbOnTime2.Location = new System.Drawing.Point(54, 24);
            _lbOnTime2.Name = "_lbOnTime2";
            _lbOnTime2.Size = new System.Drawing.Size(80, 12);
            _lbOnTime2.TabIndex = 1;
            _lbOnTime2.Text = "x 10ms(1-255)";
            // 
            // _groupBoxIn2
            // 
            _groupBoxIn2.Controls.Add(_numericTxtIn2BankId);
            _groupBoxIn2.Controls.Add(_lbOneshotIn2);
            _groupBoxIn2.Controls.Add(_comboBoxIn2Test);
            _groupBoxIn2.Controls.Add(_comboBoxIn2Func);
            _groupBoxIn2.Controls.Add(_checkBoxIn2PowerOn);
            _groupBoxIn2.Controls.Add(_lbIn2Test);
            _groupBoxIn2.Controls.Add(_lbIn2Func);
            _groupBoxIn2.Location = new System.Drawing.Point(438, 16);
            _groupBoxIn2.Name = "_groupBoxIn2";
            _groupBoxIn2.Size = new System.Drawing.Size(242, 120);
            _groupBoxIn2.TabIndex = 3;
            _groupBoxIn2.TabStop = false;
            _groupBoxIn2.Text = "IN2端子";
            // 
            // _numericTxtIn2BankId
            // 
            _numericTxtIn2BankId.AllowMinus = true;
            _numericTxtIn2BankId.AppName = " ";
            _numericTxtIn2BankId.DecimalPlaces = 0;
            _numericTxtIn2BankId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            _numericTxtIn2BankId.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numericTxtIn2BankId.Limit = LimitType.Numeric;
            _numericTxtIn2BankId.Location = new System.Drawing.Point(182, 68);
            _numericTxtIn2BankId.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            _numericTxtIn2BankId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTxtIn2BankId.Name = "_numericTxtIn2BankId";
            _numericTxtIn2BankId.Size = new System.Drawing.Size(56, 19);
            _numericTxtIn2BankId.TabIndex = 5;
            _numericTxtIn2BankId.Text = "0";
            _numericTxtIn2BankId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _numericTxtIn2BankId.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTxtIn2BankId.ValueChanged += new System.EventHandler(_numericUpDownIn2Oneshot_ValueChanged);
            _numericTxtIn2BankId.Validating += new System.ComponentModel.CancelEventHandler(_numericTextBoxIn2Oneshot_Validating);
            // 
            // _lbOneshotIn2
            // 
            _lbOneshotIn2.AutoSize = true;
            _lbOneshotIn2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbOneshotIn2.Location = new System.Drawing.Point(6, 72);
            _lbOneshotIn2.Name = "_lbOneshotIn2";
            _lbOneshotIn2.Size = new System.Drawing.Size(79, 12);
            _lbOneshotIn2.TabIndex = 4;
            _lbOneshotIn2.Text = "采图使用Bank";
            // 
            // _comboBoxIn2Test
            // 
            _comboBoxIn2Test.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _comboBoxIn2Test.FormattingEnabled = true;
            _comboBoxIn2Test.Location = new System.Drawing.Point(98, 38);
            _comboBoxIn2Test.Name = "_comboBoxIn2Test";
            _comboBoxIn2Test.Size = new System.Drawing.Size(140, 20);
            _comboBoxIn2Test.TabIndex = 3;
            _comboBoxIn2Test.SelectedIndexChanged += new System.EventHandler(_comboBoxIn2Test_SelectedIndexChanged);
            // 
            // _comboBoxIn2Func
            // 
            _comboBoxIn2Func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _comboBoxIn2Func.DropDownWidth = 155;
            _comboBoxIn2Func.FormattingEnabled = true;
            _comboBoxIn2Func.Location = new System.Drawing.Point(98, 12);
            _comboBoxIn2Func.Name = "_comboBoxIn2Func";
            _comboBoxIn2Func.Size = new System.Drawing.Size(140, 20);
            _comboBoxIn2Func.TabIndex = 1;
            _comboBoxIn2Func.SelectedIndexChanged += new System.EventHandler(_comboBoxIn2Func_SelectedIndexChanged);
            // 
            // _checkBoxIn2PowerOn
            // 
            _checkBoxIn2PowerOn.AutoSize = true;
            _checkBoxIn2PowerOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _checkBoxIn2PowerOn.Location = new System.Drawing.Point(8, 95);
            _checkBoxIn2PowerOn.Name = "_checkBoxIn2PowerOn";
            _checkBoxIn2PowerOn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _checkBoxIn2PowerOn.Size = new System.Drawing.Size(72, 16);
            _checkBoxIn2PowerOn.TabIndex = 6;
            _checkBoxIn2PowerOn.Text = "上电触发";
            _checkBoxIn2PowerOn.UseVisualStyleBackColor = true;
            _checkBoxIn2PowerOn.CheckedChanged += new System.EventHandler(_checkBoxIn2PowerOn_CheckedChanged);
            // 
            // _lbIn2Test
            // 
            _lbIn2Test.AutoSize = true;
            _lbIn2Test.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbIn2Test.Location = new System.Drawing.Point(6, 41);
            _lbIn2Test.Name = "_lbIn2Test";
            _lbIn2Test.Size = new System.Drawing.Size(53, 12);
            _lbIn2Test.TabIndex = 2;
            _lbIn2Test.Text = "测试模式";
            // 
            // _lbIn2Func
            // 
            _lbIn2Func.AutoSize = true;
            _lbIn2Func.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbIn2Func.Location = new System.Drawing.Point(6, 15);
            _lbIn2Func.Name = "_lbIn2Func";
            _lbIn2Func.Size = new System.Drawing.Size(53, 12);
            _lbIn2Func.TabIndex = 0;
            _lbIn2Func.Text = "端子功能";
            // 
            // _groupBoxOut3
            // 
            _groupBoxOut3.Controls.Add(label1);
            _groupBoxOut3.Controls.Add(_cbxExtLightParity);
            _groupBoxOut3.Controls.Add(_outFunctionView3);
            _groupBoxOut3.Location = new System.Drawing.Point(324, 18);
            _groupBoxOut3.Name = "_groupBoxOut3";
            _groupBoxOut3.Size = new System.Drawing.Size(156, 312);
            _groupBoxOut3.TabIndex = 2;
            _groupBoxOut3.TabStop = false;
            _groupBoxOut3.Text = "OUT3端子";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 288);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 12);
            label1.TabIndex = 2;
            label1.Text = "极性";
            // 
            // _cbxExtLightParity
            // 
            _cbxExtLightParity.FormattingEnabled = true;
            _cbxExtLightParity.Location = new System.Drawing.Point(63, 286);
            _cbxExtLightParity.Name = "_cbxExtLightParity";
            _cbxExtLightParity.Size = new System.Drawing.Size(87, 20);
            _cbxExtLightParity.TabIndex = 1;
            _cbxExtLightParity.SelectedIndexChanged += new System.EventHandler(_cbxExtLightParity_SelectedIndexChanged);
            // 
            // _groupBoxIn1
            // 
            _groupBoxIn1.Controls.Add(_numericTxtIn1BankId);
            _groupBoxIn1.Controls.Add(_lbOneshotIn1);
            _groupBoxIn1.Controls.Add(_comboBoxIn1Test);
            _groupBoxIn1.Controls.Add(_comboBoxIn1Func);
            _groupBoxIn1.Controls.Add(_checkBoxIn1PowerOn);
            _groupBoxIn1.Controls.Add(_lbIn1Test);
            _groupBoxIn1.Controls.Add(_lbIn1Func);
            _groupBoxIn1.Location = new System.Drawing.Point(192, 16);
            _groupBoxIn1.Name = "_groupBoxIn1";
            _groupBoxIn1.Size = new System.Drawing.Size(242, 121);
            _groupBoxIn1.TabIndex = 2;
            _groupBoxIn1.TabStop = false;
            _groupBoxIn1.Text = "IN1端子";
            // 
            // _numericTxtIn1BankId
            // 
            _numericTxtIn1BankId.AllowMinus = true;
            _numericTxtIn1BankId.AppName = " ";
            _numericTxtIn1BankId.DecimalPlaces = 0;
            _numericTxtIn1BankId.ImeMode = System.Windows.Forms.ImeMode.Disable;
            _numericTxtIn1BankId.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numericTxtIn1BankId.Limit = LimitType.Numeric;
            _numericTxtIn1BankId.Location = new System.Drawing.Point(182, 68);
            _numericTxtIn1BankId.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            _numericTxtIn1BankId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTxtIn1BankId.Name = "_numericTxtIn1BankId";
            _numericTxtIn1BankId.Size = new System.Drawing.Size(56, 19);
            _numericTxtIn1BankId.TabIndex = 5;
            _numericTxtIn1BankId.Text = "0";
            _numericTxtIn1BankId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _numericTxtIn1BankId.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _numericTxtIn1BankId.ValueChanged += new System.EventHandler(_numericUpDownIn1Oneshot_ValueChanged);
            _numericTxtIn1BankId.Validating += new System.ComponentModel.CancelEventHandler(_numericTextBoxIn1Oneshot_Validating);
            // 
            // _lbOneshotIn1
            // 
            _lbOneshotIn1.AutoSize = true;
            _lbOneshotIn1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbOneshotIn1.Location = new System.Drawing.Point(6, 72);
            _lbOneshotIn1.Name = "_lbOneshotIn1";
            _lbOneshotIn1.Size = new System.Drawing.Size(79, 12);
            _lbOneshotIn1.TabIndex = 4;
            _lbOneshotIn1.Text = "采图使用Bank";
            // 
            // _comboBoxIn1Test
            // 
            _comboBoxIn1Test.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _comboBoxIn1Test.FormattingEnabled = true;
            _comboBoxIn1Test.Location = new System.Drawing.Point(98, 38);
            _comboBoxIn1Test.Name = "_comboBoxIn1Test";
            _comboBoxIn1Test.Size = new System.Drawing.Size(140, 20);
            _comboBoxIn1Test.TabIndex = 3;
            _comboBoxIn1Test.SelectedIndexChanged += new System.EventHandler(_comboBoxIn1Test_SelectedIndexChanged);
            // 
            // _comboBoxIn1Func
            // 
            _comboBoxIn1Func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _comboBoxIn1Func.DropDownWidth = 155;
            _comboBoxIn1Func.FormattingEnabled = true;
            _comboBoxIn1Func.Location = new System.Drawing.Point(98, 12);
            _comboBoxIn1Func.Name = "_comboBoxIn1Func";
            _comboBoxIn1Func.Size = new System.Drawing.Size(140, 20);
            _comboBoxIn1Func.TabIndex = 1;
            _comboBoxIn1Func.SelectedIndexChanged += new System.EventHandler(_comboBoxIn1Func_SelectedIndexChanged);
            // 
            // _checkBoxIn1PowerOn
            // 
            _checkBoxIn1PowerOn.AutoSize = true;
            _checkBoxIn1PowerOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _checkBoxIn1PowerOn.Location = new System.Drawing.Point(8, 95);
            _checkBoxIn1PowerOn.Name = "_checkBoxIn1PowerOn";
            _checkBoxIn1PowerOn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            _checkBoxIn1PowerOn.Size = new System.Drawing.Size(72, 16);
            _checkBoxIn1PowerOn.TabIndex = 6;
            _checkBoxIn1PowerOn.Text = "上电触发";
            _checkBoxIn1PowerOn.UseVisualStyleBackColor = true;
            _checkBoxIn1PowerOn.CheckedChanged += new System.EventHandler(_checkBoxIn1PowerOn_CheckedChanged);
            // 
            // _lbIn1Test
            // 
            _lbIn1Test.AutoSize = true;
            _lbIn1Test.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbIn1Test.Location = new System.Drawing.Point(6, 41);
            _lbIn1Test.Name = "_lbIn1Test";
            _lbIn1Test.Size = new System.Drawing.Size(53, 12);
            _lbIn1Test.TabIndex = 2;
            _lbIn1Test.Text = "测试模式";
            // 
            // _lbIn1Func
            // 
            _lbIn1Func.AutoSize = true;
            _lbIn1Func.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _lbIn1Func.Location = new System.Drawing.Point(6, 15);
            _lbIn1Func.Name = "_lbIn1Func";
            _lbIn1Func.Size = new System.Drawing.Size(53, 12);
            _lbIn1Func.TabIndex = 0;
            _lbIn1Func.Text = "端子功能";
            // 
            // _groupBoxOut2
            // 
            _groupBoxOut2.Controls.Add(_outFunctionView2);
            _groupBoxOut2.Location = new System.Drawing.Point(164, 18);
            _groupBoxOut2.Name = "_groupBoxOut2";
            _groupBoxOut2.Size = new System.Drawing.Size(155, 312);
            _groupBoxOut2.TabIndex = 1;
            _groupBoxOut2.TabStop = false;
            _groupBoxOut2.Text = "OUT2端子";
            // 
            // _groupBoxOut1
            // 
            _groupBoxOut1.Controls.Add(_outFunctionView1);
            _groupBoxOut1.Location = new System.Drawing.Point(4, 18);
            _groupBoxOut1.Name = "_groupBoxOut1";
            _groupBoxOut1.Size = new System.Drawing.Size(156, 312);
            _groupBoxOut1.TabIndex = 0;
            _groupBoxOut1.TabStop = false;
            _groupBoxOut1.Text = "OUT1端子";
            // 
            // _groupBoxDuration
            // 
            _groupBoxDuration.Controls.Add(_rbDuration10);
            _groupBoxDuration.Controls.Add(_rbDuration2);
            _groupBoxDuration.Controls.Add(_rbDuration1);
            _groupBoxDuration.Location = new System.Drawing.Point(6, 91);
            _groupBoxDuration.Name = "_groupBoxDuration";
            _groupBoxDuration.Size = new System.Drawing.Size(182, 45);
            _groupBoxDuration.TabIndex = 1;
            _groupBoxDuration.TabStop = false;
            _groupBoxDuration.Text = "输入保持时间";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(162, 38);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(20, 12);
            label2.TabIndex = 4;
            label2.Text = "ms";
            label2.Visible = false;
            // 
            // _numTime
            // 
            _numTime.AllowMinus = true;
            _numTime.AppName = "";
            _numTime.DecimalPlaces = 0;
            _numTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            _numTime.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            _numTime.Limit = IDManager.ZComponent.LimitType.Numeric;
            _numTime.Location = new System.Drawing.Point(150, 18);
            _numTime.Maximum = new decimal(new int[] { -1304428545, 434162106, 542, 0 });
            _numTime.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            _numTime.Name = "_numTime";
            _numTime.Size = new System.Drawing.Size(36, 19);
            _numTime.TabIndex = 3;
            _numTime.Text = "0";
            _numTime.Value = new decimal(new int[] { 0, 0, 0, 0 });
            _numTime.Visible = false;
            _numTime.TextChanged += new System.EventHandler(_numTime_TextChanged);
            // 
            // _rbDuration10
            // 
            _rbDuration10.AutoSize = true;
            _rbDuration10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbDuration10.Location = new System.Drawing.Point(118, 23);
            _rbDuration10.Name = "_rbDuration10";
            _rbDuration10.Size = new System.Drawing.Size(14, 13);
            _rbDuration10.TabIndex = 2;
            _rbDuration10.TabStop = true;
            _rbDuration10.UseVisualStyleBackColor = true;
            _rbDuration10.CheckedChanged += new System.EventHandler(InDuration_CheckedChanged);
            // 
            // _rbDuration2
            // 
            _rbDuration2.AutoSize = true;
            _rbDuration2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbDuration2.Location = new System.Drawing.Point(58, 23);
            _rbDuration2.Name = "_rbDuration2";
            _rbDuration2.Size = new System.Drawing.Size(14, 13);
            _rbDuration2.TabIndex = 1;
            _rbDuration2.TabStop = true;
            _rbDuration2.UseVisualStyleBackColor = true;
            _rbDuration2.CheckedChanged += new System.EventHandler(InDuration_CheckedChanged);
            // 
            // _rbDuration1
            // 
            _rbDuration1.AutoSize = true;
            _rbDuration1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbDuration1.Location = new System.Drawing.Point(6, 23);
            _rbDuration1.Name = "_rbDuration1";
            _rbDuration1.Size = new System.Drawing.Size(14, 13);
            _rbDuration1.TabIndex = 0;
            _rbDuration1.TabStop = true;
            _rbDuration1.UseVisualStyleBackColor = true;
            _rbDuration1.CheckedChanged += new System.EventHandler(InDuration_CheckedChanged);
            // 
            // _groupBoxPolarity
            // 
            _groupBoxPolarity.Controls.Add(_rbPolarityB);
            _groupBoxPolarity.Controls.Add(_rbPolarityA);
            _groupBoxPolarity.Location = new System.Drawing.Point(6, 16);
            _groupBoxPolarity.Name = "_groupBoxPolarity";
            _groupBoxPolarity.Size = new System.Drawing.Size(112, 69);
            _groupBoxPolarity.TabIndex = 0;
            _groupBoxPolarity.TabStop = false;
            _groupBoxPolarity.Text = "输入极性";
            // 
            // _rbPolarityB
            // 
            _rbPolarityB.AutoSize = true;
            _rbPolarityB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbPolarityB.Location = new System.Drawing.Point(9, 45);
            _rbPolarityB.Name = "_rbPolarityB";
            _rbPolarityB.Size = new System.Drawing.Size(14, 13);
            _rbPolarityB.TabIndex = 1;
            _rbPolarityB.TabStop = true;
            _rbPolarityB.UseVisualStyleBackColor = true;
            _rbPolarityB.CheckedChanged += new System.EventHandler(InPolarity_CheckedChanged);
            // 
            // _rbPolarityA
            // 
            _rbPolarityA.AutoSize = true;
            _rbPolarityA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _rbPolarityA.Location = new System.Drawing.Point(9, 22);
            _rbPolarityA.Name = "_rbPolarityA";
            _rbPolarityA.Size = new System.Drawing.Size(14, 13);
            _rbPolarityA.TabIndex = 0;
            _rbPolarityA.TabStop = true;
            _rbPolarityA.UseVisualStyleBackColor = true;
            _rbPolarityA.CheckedChanged += new System.EventHandler(InPolarity_CheckedChanged);
            // 
            // _groupBoxInFunc
            // 
            _groupBoxInFunc.Controls.Add(label2);
            _groupBoxInFunc.Controls.Add(_groupBoxIn2);
            _groupBoxInFunc.Controls.Add(_numTime);
            _groupBoxInFunc.Controls.Add(_groupBoxIn1);
            _groupBoxInFunc.Controls.Add(_groupBoxDuration);
            _groupBoxInFunc.Controls.Add(_groupBoxPolarity);
            _groupBoxInFunc.Location = new System.Drawing.Point(4, 4);
            _groupBoxInFunc.Name = "_groupBoxInFunc";
            _groupBoxInFunc.Size = new System.Drawing.Size(685, 143);
            _groupBoxInFunc.TabIndex = 0;
            _groupBoxInFunc.TabStop = false;
            _groupBoxInFunc.Text = "输入端子";
            // 
            // _groupBoxOutFunc
            // 
            _groupBoxOutFunc.Controls.Add(_groupTrgBusy);
            _groupBoxOutFunc.Controls.Add(_groupBoxOnTime);
            _groupBoxOutFunc.Controls.Add(_groupBoxOut3);
            _groupBoxOutFunc.Controls.Add(_groupBoxOut2);
            _groupBoxOutFunc.Controls.Add(_groupBoxOut1);
            _groupBoxOutFunc.Location = new System.Drawing.Point(4, 153);
            _groupBoxOutFunc.Name = "_groupBoxOutFunc";
            _groupBoxOutFunc.Size = new System.Drawing.Size(685, 345);
            _groupBoxOutFunc.TabIndex = 1;
            _groupBoxOutFunc.TabStop = false;
            _groupBoxOutFunc.Text = "输出端子";
            // 
            // _outFunctionView3
            // 
            _outFunctionView3.AllowExternalLight = true;
            _outFunctionView3.EnableScriptControl = true;
            _outFunctionView3.ExLight = false;
            _outFunctionView3.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            _outFunctionView3.Location = new System.Drawing.Point(1, 20);
            _outFunctionView3.Name = "_outFunctionView3";
            _outFunctionView3.OutputFunc = 0U;
            _outFunctionView3.Size = new System.Drawing.Size(149, 286);
            _outFunctionView3.TabIndex = 0;
            _outFunctionView3.ValueChanged += new System.EventHandler(_outFunctionView3_ValueChanged);
            // 
            // _outFunctionView2
            // 
            _outFunctionView2.AllowExternalLight = false;
            _outFunctionView2.EnableScriptControl = true;
            _outFunctionView2.ExLight = false;
            _outFunctionView2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            _outFunctionView2.Location = new System.Drawing.Point(2, 21);
            _outFunctionView2.Name = "_outFunctionView2";
            _outFunctionView2.OutputFunc = 0U;
            _outFunctionView2.Size = new System.Drawing.Size(149, 245);
            _outFunctionView2.TabIndex = 0;
            _outFunctionView2.ValueChanged += new System.EventHandler(_outFunctionView2_ValueChanged);
            // 
            // _outFunctionView1
            // 
            _outFunctionView1.AllowExternalLight = false;
            _outFunctionView1.EnableScriptControl = true;
            _outFunctionView1.ExLight = false;
            _outFunctionView1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            _outFunctionView1.Location = new System.Drawing.Point(1, 21);
            _outFunctionView1.Name = "_outFunctionView1";
            _outFunctionView1.OutputFunc = 0U;
            _outFunctionView1.Size = new System.Drawing.Size(149, 245);
            _outFunctionView1.TabIndex = 0;
            _outFunctionView1.ValueChanged += new System.EventHandler(_outFunctionView1_ValueChanged);
            // 
            // UCIOSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(_groupBoxOutFunc);
            this.Controls.Add(_groupBoxInFunc);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "UCIOSetting";
            this.Size = new System.Drawing.Size(725, 516);
            _groupTrgBusy.ResumeLayout(false);
            _groupTrgBusy.PerformLayout();
            _groupBoxOnTime.ResumeLayout(false);
            _groupBoxOnTime.PerformLayout();
            _groupBoxIn2.ResumeLayout(false);
            _groupBoxIn2.PerformLayout();
            _groupBoxOut3.ResumeLayout(false);
            _groupBoxOut3.PerformLayout();
            _groupBoxIn1.ResumeLayout(false);
            _groupBoxIn1.PerformLayout();
            _groupBoxOut2.ResumeLayout(false);
            _groupBoxOut1.ResumeLayout(false);
            _groupBoxDuration.ResumeLayout(false);
            _groupBoxDuration.PerformLayout();
            _groupBoxPolarity.ResumeLayout(false);
            _groupBoxPolarity.PerformLayout();
            _groupBoxInFunc.ResumeLayout(false);
            _groupBoxInFunc.PerformLayout();
            _groupBoxOutFunc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region 控件以及变量

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-created controls. They exist only after InitializeComponent has run in the
        /// constructor.
        /// </summary>
        private DoubleBufferedGroupBox _groupBoxDuration;
        private DoubleBufferedGroupBox _groupBoxPolarity;
        private DoubleBufferedGroupBox _groupBoxIn1;
        private DoubleBufferedGroupBox _groupBoxOut1;
        private OutFunctionView _outFunctionView1;
        private DoubleBufferedGroupBox _groupBoxOut3;
        private OutFunctionView _outFunctionView3;
        private DoubleBufferedGroupBox _groupBoxOut2;
        private OutFunctionView _outFunctionView2;
        private ComboBox _comboBoxIn2Test;
        private ComboBox _comboBoxIn2Func;
        private CheckBox _checkBoxIn2PowerOn;
        private Label _lbIn2Test;
        private Label _lbIn2Func;
        private ComboBox _comboBoxIn1Test;
        private ComboBox _comboBoxIn1Func;
        private CheckBox _checkBoxIn1PowerOn;
        private Label _lbIn1Test;
        private Label _lbIn1Func;
        private RadioButton _rbPolarityB;
        private RadioButton _rbPolarityA;
        private RadioButton _rbDuration1;
        private RadioButton _rbDuration10;
        private RadioButton _rbDuration2;
        private Label _lbOnTime2;
        private Label _lbOneshotIn1;
        private Label _lbOneshotIn2;
        private NumericTextBox _numericTxtIn1BankId;
        private NumericTextBox _numericTxtIn2BankId;
        private NumericTextBox _numericTextBoxOnTime;
        private GroupBox _groupBoxOnTime;
        private GroupBox _groupTrgBusy;
        private RadioButton _rbOnBusyEnable;
        private RadioButton _rbOnBusyDisable;
        private GroupBox _groupBoxInFunc;
        private GroupBox _groupBoxOutFunc;
        /// <summary>
        /// The cached channel references are assigned only in OnLoadSucc. Several handlers write
        /// through them, so those handlers need a successful load first.
        /// </summary>
        private Ixtelin.Reader.Input.InputChannelOpt _InputChannel1;
        private Ixtelin.Reader.Input.InputChannelOpt _InputChannel2;
        private Ixtelin.Reader.Output.OutputChannelOpt _OutputChannel1;
        private Ixtelin.Reader.Output.OutputChannelOpt _OutputChannel2;
        private Label label1;
        private ComboBox _cbxExtLightParity;
        private DoubleBufferedGroupBox _groupBoxIn2;
        private Label label2;
        private IDManager.ZComponent.NumericTextBox _numTime;
        private Ixtelin.Reader.Output.OutputChannelOpt _OutputChannel3;

        #endregion

        #region 继承IBindingView 接口
        /// <summary>
        /// Explicit interface members that forward to the control's own Name and TabIndex
        /// properties.
        /// </summary>
        string IBindingView.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
        int IBindingView.TabIndex
        {
            get
            {
                return this.TabIndex;
            }
            set
            {
                this.TabIndex = value;
            }
        }
        #endregion

        /// <summary>
        /// Like the ValueChanged handler, it writes the duration only after the handle exists. It
        /// calls OnValueChanged on every text change, including changes made before the handle
        /// exists.
        /// </summary>
        private void _numericTextBoxOnTime_TextChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated)
            {
                Ixtelin.Reader.Output.OutputOpt output = OutputOpt();
                if (output != null)
                {
                    output.DurationTime = (int)_numericTextBoxOnTime.Value;
                }
            }
            OnValueChanged();
        }

        private void _numTime_TextChanged(object sender, EventArgs e)
        {
            // Copies the hidden debounce box into DebounceTime, so any value, not only 1, 2 or 10,
            // can be stored. The notification is sent even when the options are null.
            Ixtelin.Reader.Input.SetInputOpt inOpt = Reader.InputOpt();
            if (inOpt != null)
            {
                inOpt.InputOpt.DebounceTime = (int)_numTime.Value;
            }
            OnValueChanged();
        }

    }
}
