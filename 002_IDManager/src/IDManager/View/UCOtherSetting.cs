/*
 * A WinForms settings panel that edits the MiscOpt block of a reader's normal configuration. It
 * covers the compare mode, the start/length/increment values, preset data entered as ASCII or hex,
 * Enter lock, test output, indicator lighting, display rotation and eight silent-mode flags.
 * Initialize sets the numeric ranges, and OnLoadSucc stores the loaded MiscOpt in _MiscOpt and
 * pushes its values into the controls. After that, each control event writes its value back into
 * _MiscOpt, and most of them then call OnValueChanged. Every handler dereferences _MiscOpt, so
 * they expect OnLoadSucc to have set it first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixtelin.Reader.Misc;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.ZComponent;
using IDManager.DAL;
using IDManager.Properties;
using Google.Protobuf;
using ZTools;

namespace IDManager.View
{
    internal class UCOtherSetting : IDManager.DAL.IBaseCtrl, IBindingView
    {
        /// <summary>
        /// The MiscOpt taken from the reader's configuration in OnLoadSucc; stays null until then,
        /// and every change handler reads or writes it.
        /// </summary>
        private MiscOpt _MiscOpt = null;
        /// <summary>
        /// Instance converter used only to mirror the preset text between the ASCII and hex boxes.
        /// </summary>
        BinaryConverter _converter = null;

        /// <summary>
        /// Initialised with an empty delegate so raising it never needs a null check.
        /// </summary>
        public event EventHandler ValueChanged = delegate { };

        /// <summary>
        /// Also starts with an empty delegate, which lets the Validating handlers call Invoke
        /// directly; raised whenever validation of a box is cancelled.
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };

        protected override CreateParams CreateParams
        {
            get
            {
                // 防止DatagridView闪烁
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which has Windows paint the control and its
                // children double-buffered.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Builds the designer controls, then replaces their captions with localized resource
        /// strings; SetLanControl may overwrite those afterwards.
        /// </summary>
        public UCOtherSetting()
        {
            this.InitializeComponent();

            this._converter = new BinaryConverter();

            //All
            //全程命令的对比方法
            this._gbCompareType.Text = Resources.ALL_RH0_CHECK_MODE;
            //规则
            this._rbNormal.Text = Resources.CMPTYPE_NORMAL;
            //序列
            this._rbNumber.Text = Resources.CMPTYPE_NUMBER;

            // The designer leaves AppName as a single space on these three numeric boxes; the
            // application name is filled in here at run time.
            this._ntbStartDigit.AppName = Program.ApplicationName;
            this._ntbValidDigit.AppName = Program.ApplicationName;
            this._ntbDelta.AppName = Program.ApplicationName;

            //Enter按钮的锁定
            this._gbENTLock.Text = Resources.ALL_RH0_ETC_TUNE;
            //Enter按钮无效
            this._cbLockENT.Text = Resources.ENTER_DISABLE;
            //从按钮输出读取的数据
            this._gbTestButton.Text = Resources.ALL_RH0_ETC_TESTOUTPUT;

            //指示灯点灯
            this._gbPointerLight.Text = "指示器亮灯";
            //不亮灯
            this._rbPointerNone.Text = Resources.IMGSAVE_AUTOON_NOTRUN;
            //能够读取时，点灯／不能过读取时，不点灯
            this._rbPointerAuto.Text = Resources.IMGSAVE_AUTOON_RUN; 
            //一直点灯
            this._rbPointerRun.Text = Resources.IMGSAVE_AUTOON_MULTI;

            //显示画面的反向显示
            this._gbDispLed.Text = Resources.ALL_RH0_ETC_DISPLAY;
            //不反转
            this._rbOledReverseOff.Text = Resources.DISPLAY_TURN_ZERO;
            //反转180°
            this._rbOledReverseOn.Text = Resources.DISPLAY_TURN_REVERSE;

            //静默模式
            this._gbSilentMode.Text = Resources.ALL_RH0_ETC_SILENTMODE;
            //比较OK合格音，读取OK合格音
            this._cbSilentOk.Text = Resources.FG_SILENT_CMP_OK;
            //读取错误音
            this._cbSilentReadError.Text = Resources.FG_SILENT_READ_ERR;
            //稳定读取OK音，比较NG的情况下，不发出声音
            this._cbSilentStable.Text = Resources.FG_SILENT_STABLE;
            //不稳定读取OK音，比较NG的情况下，不发出声音
            this._cbSilentUnstable.Text = Resources.FG_SILENT_UNSTABLE; 
            //执行预设指令后的提示音
            this._cbSilentPreset.Text = Resources.FG_SILENT_PRESET;
            //测试模式中，不发出声音
            this._cbSilentTest.Text = Resources.FG_SILENT_TEST;
            //调谐结果中，不发出声音
            this._cbSilentTune.Text = Resources.FG_SILENT_TUNE_RESULT;
            //比较错误音
            this._cbSilentNg.Text = Resources.FG_SILENT_CMP_NG;

			// Runs last so its English captions replace the resource captions set above.
			SetLanControl();
        }

		/// <summary>
		/// Applies fixed English captions and a uniform Arial 9pt font when the configured language
		/// is exactly "en"; any other value leaves the resource captions in place.
		/// </summary>
		private void SetLanControl()
        {
			if (AppConfig.Instance.Lan != "en")
            {
                return;
            }

            this._gbCompareType.Text = "Type";
            this._rbNormal.Text = "Normal";
            this._rbNumber.Text = "Sequential";

            this._gbENTLock.Text = "ENTER button";
            this._cbLockENT.Text = "Lock";

            this._gbTestButton.Text = "Output data with ENTER button";

            this._gbPointerLight.Text = "Aiming";
            this._rbPointerNone.Text = "OFF";
            this._rbPointerAuto.Text = "Auto lighting";
            this._rbPointerRun.Text = "ON";

            this._gbDispLed.Text = "Rotate display image";
            this._rbOledReverseOff.Text = "Do not rotate";
            this._rbOledReverseOn.Text = "Rotate 180 degrees";

            this._gbSilentMode.Text = "Silent Mode";
            this._cbSilentOk.Text = "Comparison OK,Read OK";
            this._cbSilentReadError.Text = "Read error";
            this._cbSilentStable.Text = "Stable reading(OK/Comparison NG)";
            this._cbSilentUnstable.Text = "Unstable reading(OK/Comparison NG)"; 
            this._cbSilentPreset.Text = "Preset Result";
            this._cbSilentTest.Text = "Test Mode";
            this._cbSilentTune.Text = "Tuning";
            this._cbSilentNg.Text = "Comparison NG";

            this._gbCompareAndPreset.Text = "Comparison Settings";
            this._gbPreset.Text = "Preset Data(494 char max)";
            this._lbDelta.Text = "Increment";
            this._lbValidDigit.Text = "Length";
            this._lbStartDigit.Text = "Origin";
            this._cbOutTestData.Text = "Data transmission";


            // Only the top-level group boxes are in Controls, but their children have no font of
            // their own in the designer, so they inherit this ambient font.
            var controls = Controls;
            foreach(Control item in controls)
            {
                item.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }

        /// <summary>
        /// Replaces the designer's 0–100 ranges with the device limits, which match the range
        /// labels: start 1–7089, length 0–494, increment −9999 to 9999.
        /// </summary>
        public override void Initialize(Reader setting)
        {
            base.Initialize(setting);

            this._ntbStartDigit.Maximum = 7089;
            this._ntbStartDigit.Minimum = 1;
            this._ntbValidDigit.Maximum = 494;
            this._ntbValidDigit.Minimum = 0;
            this._ntbDelta.Maximum = 9999;
            this._ntbDelta.Minimum = -9999;
            this._tbPresetAscii.MaxLength = 494;
            // Each preset byte takes two hex characters, so 494 bytes allow 988 characters;
            // ValidatePresetInput compares the text length against this value.
            this._tbPresetHex.MaxLength = 988; // 2 * 494

        }

        /// <summary>
        /// Copies the loaded MiscOpt into the controls. It returns silently when the reader or its
        /// config is missing, and logs when MiscOpt is missing. Setting Checked, Value or Text here
        /// can fire the change handlers, which write the same values back into _MiscOpt.
        /// </summary>
        public override void OnLoadSucc()
        {
            if (Reader == null || Reader.NormalConfig() == null)
                return;

            var value = Reader.NormalConfig().MiscOpt;
            if (value == null || value.MiscOpt == null)
            {
                Logger.Error("Error: MiscOpt empty");
                return;
            }

            // Must be stored before any control is set, because the handlers fired by the
            // assignments below dereference _MiscOpt.
            this._MiscOpt = value.MiscOpt;

            this._rbNormal.Checked = this._MiscOpt.CompareTypeE == CompareType_E.CompareNormal;
            this._rbNumber.Checked = this._MiscOpt.CompareTypeE == CompareType_E.CompareSequence;

            // Shows whichever length-range label matches the loaded compare mode; the two labels
            // share one position.
            this._lbValidDigitNormal.Visible = this._rbNormal.Checked;
            this._lbValidDigitNumber.Visible = this._rbNumber.Checked;

            this._rbPointerNone.Checked = this._MiscOpt.IndicatorLightingE == IndicatorLighting_E.IndLightManual;
            this._rbPointerAuto.Checked = this._MiscOpt.IndicatorLightingE == IndicatorLighting_E.IndLightAuto;
            this._rbPointerRun.Checked = this._MiscOpt.IndicatorLightingE == IndicatorLighting_E.IndLightRun;

            // With no InitVal, the rest of the controls keep their previous contents. When InitVal
            // is present, the other nullable fields read below are expected to have values too,
            // since .Value is read on each.
            if (!this._MiscOpt.InitVal.HasValue)
                return;

            this._ntbStartDigit.Value = this._MiscOpt.InitVal.Value;
            // DigitLength is set before the preset text because the hex TextChanged path validates
            // the preset against DigitLength.
            this._ntbValidDigit.Value = this._MiscOpt.DigitLength.Value;
            this._ntbDelta.Value = this._MiscOpt.Increment.Value;
            // Setting the hex text mirrors it into the ASCII box; RaisePresetDataEvent then finds
            // it equal to the stored preset and reports no change.
            this._tbPresetHex.Text = BinaryConverter.BinaryToHexString(this._MiscOpt.Preset.ToByteArray());

            this._cbLockENT.Checked = this._MiscOpt.BLockEnterBtn.Value;
            this._cbOutTestData.Checked = this._MiscOpt.BSwTestOut.Value;

            this._rbOledReverseOff.Checked = this._MiscOpt.Rotation == Rotation_E.RotationNormal;
            this._rbOledReverseOn.Checked = this._MiscOpt.Rotation == Rotation_E.Rotation180;

            this._cbSilentOk.Checked = this._MiscOpt.SlientOpt.BSlientOnOK.Value;
            this._cbSilentNg.Checked = this._MiscOpt.SlientOpt.BSlientOnNG.Value;
            this._cbSilentReadError.Checked = this._MiscOpt.SlientOpt.BSlientOnReadErr.Value;
            this._cbSilentStable.Checked = this._MiscOpt.SlientOpt.BSlientOnStable.Value;
            this._cbSilentUnstable.Checked = this._MiscOpt.SlientOpt.BSlientOnUnstable.Value;
            this._cbSilentPreset.Checked = this._MiscOpt.SlientOpt.BSlientOnPreset.Value;
            this._cbSilentTest.Checked = this._MiscOpt.SlientOpt.BSlientOnTest.Value;
            this._cbSilentTune.Checked = this._MiscOpt.SlientOpt.BSlientOnTune.Value;

        }

        /// <summary>
        /// Nothing is pending here, because every edit is written into _MiscOpt as it happens.
        /// </summary>
        public void EndEdit()
        {
        }

        /// <summary>
        /// Calls the base class's UploadOtherHandler with true when one is set, then raises
        /// ValueChanged for listeners.
        /// </summary>
        private void OnValueChanged()
        {
            this.UploadOtherHandler?.Invoke(true);
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Acts only when Cancel was already set before this handler ran, forwarding the failure
        /// through TabControlManaging with the offending box as sender.
        /// </summary>
        private void NumericTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel)
            {
                this.TabControlManaging.Invoke(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both compare radio buttons fire on a switch, one unchecking and one checking; only the
        /// checked sender updates CompareTypeE and notifies, so a switch notifies once.
        /// </summary>
        private void CompareType_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo.Checked)
            {
                if(this._rbNormal.Checked)
                {
                    this._MiscOpt.CompareTypeE = CompareType_E.CompareNormal;
                }
                else if(this._rbNumber.Checked)
                {
                    this._MiscOpt.CompareTypeE = CompareType_E.CompareSequence;
                }

                this.OnValueChanged();
            }
        }

        /// <summary>
        /// The ValueChanged handlers only store the number; the matching TextChanged handlers
        /// further down store it and also notify.
        /// </summary>
        private void _ntbStartDigit_ValueChanged(object sender, EventArgs e)
        {
            this._MiscOpt.InitVal = (int)this._ntbStartDigit.Value;
        }

        private void _ntbValidDigit_ValueChanged(object sender, EventArgs e)
        {
            this._MiscOpt.DigitLength = (int)this._ntbValidDigit.Value;
        }

        private void _ntbDelta_ValueChanged(object sender, EventArgs e)
        {
            this._MiscOpt.Increment = (int)this._ntbDelta.Value;
        }

        /// <summary>
        /// Typing in the ASCII box regenerates the hex box and then validates and commits from the
        /// hex text.
        /// </summary>
        private void _tbAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControlPreset(_tbPresetHex, _tbPresetAscii);

            this.RaisePresetDataEvent();
        }

        /// <summary>
        /// The reverse direction: the hex box regenerates the ASCII box, and the commit again comes
        /// from the hex text.
        /// </summary>
        private void _tbHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbPresetHex, _tbPresetAscii);

            this.RaisePresetDataEvent();
        }

        /// <summary>
        /// Commits the hex text as the new Preset only when it passes validation and differs from
        /// the stored bytes rendered as hex. For example, stored "4142" against typed "414243" is
        /// stored as three bytes and notifies. Invalid text shows a warning and leaves Preset
        /// unchanged.
        /// </summary>
        private void RaisePresetDataEvent()
        {
            if (ValidatePresetInput(this._tbPresetHex, (int)this._MiscOpt.DigitLength.Value, true))
            {
                //  新输入的数据和Z332里的不一致，发送出去给Z332
                if (!BinaryConverter.BinaryToHexString(this._MiscOpt.Preset.ToByteArray()).Equals(this._tbPresetHex.Text))
                {
                    this._MiscOpt.Preset = Google.Protobuf.ByteString.CopyFrom(BinaryConverter.HexStringToBinary(this._tbPresetHex.Text));

                    this.OnValueChanged();
                }

            }
        }

        /// <summary>
        /// Checks, in order: the length limit, the character check in
        /// BinaryConverter.ValidateInput, at most one 0x21 byte, and a byte count no greater than
        /// validDigit. It returns false at the first failure and warns only when showError is true.
        /// </summary>
        public static bool ValidatePresetInput(TextBox tbHex, int validDigit, bool showError)
        {
            // MaxLength limits typing but not text assigned in code, so longer text is still
            // possible and is rejected here.
            if (tbHex.MaxLength < tbHex.Text.Length)
            {
                if (showError)
                    ShowMessage.Warn(Resources.WARN_PRESETDATA_VALID_DIGIT_OVER, Program.ApplicationName);

                return false;
            }
            else if (!BinaryConverter.ValidateInput(tbHex, false, true))
            {
                if (showError)
                    ShowMessage.Warn(Resources.WARN_INVALID_INPUT, Program.ApplicationName);

                return false;
            }
            else
            {
                char[] carray = tbHex.Text.ToCharArray();

                int n = 0;
                // Walks the text as byte-aligned pairs, so "2121" counts two 0x21 bytes and fails,
                // while "1212" contains none.
                for (int i = 0; i < carray.Length; i += 2)
                {
                    char ch1 = carray[i];
                    char ch2 = carray[i + 1];
                    string chs = new string(new char[] { ch1, ch2 });

                    if(chs[0] == '2' && chs[1] == '1')
                    {
                        n++;
                    }

                    if (n > 1)
                    {
                        if (showError)
                        {
                            ShowMessage.Warn("预设数据超限", Program.ApplicationName);
                        }

                        return false;
                    }
                    
                }

                // Each byte is two hex characters; with validDigit 3, "41424344" gives 4 bytes and
                // is rejected.
                int dataLen = tbHex.Text.Length / 2;

                if (validDigit < dataLen)
                {
                    // Unlike the first check, this one fills the limit into the message.
                    string msg = string.Format(Resources.WARN_PRESETDATA_VALID_DIGIT_OVER, validDigit);

                    if (showError)
                        ShowMessage.Warn(msg, Program.ApplicationName);

                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Runs when either preset box loses focus. When the other preset box is the ActiveControl,
        /// it does nothing, so moving between the ASCII and hex views triggers no warning.
        /// </summary>
        private void PresetData_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tbPresetData = sender as TextBox;

            //  切换预设数据为 ascii  或者 hex， 不触发Validating
            if ((this._tbPresetAscii.Equals(tbPresetData) && this._tbPresetHex.Equals(this.ActiveControl))
                || (this._tbPresetHex.Equals(tbPresetData) && this._tbPresetAscii.Equals(this.ActiveControl)))
            {
                return;
            }

            // Always validates the hex box, whichever box is the sender, because the ASCII text is
            // mirrored there. Cancelling keeps focus in the box and raises TabControlManaging.
            e.Cancel = !(ValidatePresetInput(this._tbPresetHex, (int)this._MiscOpt.DigitLength.Value, true));

            if (e.Cancel)
                this.TabControlManaging.Invoke(sender, EventArgs.Empty);
        }

        private void _cbLockENT_CheckedChanged(object sender, EventArgs e)
        {
            this._MiscOpt.BLockEnterBtn = this._cbLockENT.Checked;
            this.OnValueChanged();
        }

        private void _cbOutTestData_CheckedChanged(object sender, EventArgs e)
        {
            this._MiscOpt.BSwTestOut = this._cbOutTestData.Checked;
            this.OnValueChanged();
        }

        /// <summary>
        /// Fires for the unchecked and the checked button alike with no sender filter, so one
        /// switch calls OnValueChanged twice. The Auto button is hidden in the designer.
        /// </summary>
        private void _rbPointer_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rbPointerNone.Checked)
            {
                this._MiscOpt.IndicatorLightingE = IndicatorLighting_E.IndLightManual;
            }
            else if (this._rbPointerAuto.Checked)
            {
                this._MiscOpt.IndicatorLightingE = IndicatorLighting_E.IndLightAuto;
            }
            else if (this._rbPointerRun.Checked)
            {
                this._MiscOpt.IndicatorLightingE = IndicatorLighting_E.IndLightRun;
            }

            this.OnValueChanged();
        }

        /// <summary>
        /// Responds only to the newly checked button; the stored rotation is 180 exactly when the
        /// On button is checked.
        /// </summary>
        private void _rbOledReverse_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked)
            {
                this._MiscOpt.Rotation = this._rbOledReverseOn.Checked ? Rotation_E.Rotation180 : Rotation_E.RotationNormal;

                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Rewrites all eight silent flags from the checkboxes whenever any one changes, so the
        /// flags always match the whole group.
        /// </summary>
        private void SilentMode_CheckedChanged(object sender, EventArgs e)
        {
            this._MiscOpt.SlientOpt.BSlientOnOK = this._cbSilentOk.Checked;
            this._MiscOpt.SlientOpt.BSlientOnNG = this._cbSilentNg.Checked;
            this._MiscOpt.SlientOpt.BSlientOnReadErr = this._cbSilentReadError.Checked;
            this._MiscOpt.SlientOpt.BSlientOnStable = this._cbSilentStable.Checked;
            this._MiscOpt.SlientOpt.BSlientOnUnstable = this._cbSilentUnstable.Checked;
            this._MiscOpt.SlientOpt.BSlientOnPreset = this._cbSilentPreset.Checked;
            this._MiscOpt.SlientOpt.BSlientOnTest = this._cbSilentTest.Checked;
            this._MiscOpt.SlientOpt.BSlientOnTune = this._cbSilentTune.Checked;

            this.OnValueChanged();
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Enter lock, test output, display rotation and silent-mode groups
        /// start disabled, so their controls change only through OnLoadSucc. The numeric ranges
        /// given here are overridden by Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbCompareAndPreset = new System.Windows.Forms.GroupBox();
            this._lbDeltaRange = new System.Windows.Forms.Label();
            this._lbValidDigitNumber = new System.Windows.Forms.Label();
            this._lbValidDigitNormal = new System.Windows.Forms.Label();
            this._lbStartDigitRange = new System.Windows.Forms.Label();
            this._gbPreset = new System.Windows.Forms.GroupBox();
            this._tbPresetHex = new IDManager.ZComponent.LimitedTextBox();
            this._tbPresetAscii = new IDManager.ZComponent.LimitedTextBox();
            this._lbPresetHex = new System.Windows.Forms.Label();
            this._lbPresetAscii = new System.Windows.Forms.Label();
            this._ntbDelta = new IDManager.ZComponent.NumericTextBox();
            this._lbDelta = new System.Windows.Forms.Label();
            this._ntbValidDigit = new IDManager.ZComponent.NumericTextBox();
            this._lbValidDigit = new System.Windows.Forms.Label();
            this._ntbStartDigit = new IDManager.ZComponent.NumericTextBox();
            this._lbStartDigit = new System.Windows.Forms.Label();
            this._gbCompareType = new System.Windows.Forms.GroupBox();
            this._rbNumber = new System.Windows.Forms.RadioButton();
            this._rbNormal = new System.Windows.Forms.RadioButton();
            this._gbENTLock = new System.Windows.Forms.GroupBox();
            this._cbLockENT = new System.Windows.Forms.CheckBox();
            this._gbPointerLight = new System.Windows.Forms.GroupBox();
            this._rbPointerRun = new System.Windows.Forms.RadioButton();
            this._rbPointerAuto = new System.Windows.Forms.RadioButton();
            this._rbPointerNone = new System.Windows.Forms.RadioButton();
            this._gbTestButton = new System.Windows.Forms.GroupBox();
            this._cbOutTestData = new System.Windows.Forms.CheckBox();
            this._gbDispLed = new System.Windows.Forms.GroupBox();
            this._rbOledReverseOn = new System.Windows.Forms.RadioButton();
            this._rbOledReverseOff = new System.Windows.Forms.RadioButton();
            this._gbSilentMode = new System.Windows.Forms.GroupBox();
            this._cbSilentTune = new System.Windows.Forms.CheckBox();
            this._cbSilentTest = new System.Windows.Forms.CheckBox();
            this._cbSilentPreset = new System.Windows.Forms.CheckBox();
            this._cbSilentUnstable = new System.Windows.Forms.CheckBox();
            this._cbSilentStable = new System.Windows.Forms.CheckBox();
            this._cbSilentReadError = new System.Windows.Forms.CheckBox();
            this._cbSilentNg = new System.Windows.Forms.CheckBox();
            this._cbSilentOk = new System.Windows.Forms.CheckBox();
            this._gbCompareAndPreset.SuspendLayout();
            this._gbPreset.SuspendLayout();
            this._gbCompareType.SuspendLayout();
            this._gbENTLock.SuspendLayout();
            this._gbPointerLight.SuspendLayout();
            this._gbTestButton.SuspendLayout();
            this._gbDispLed.SuspendLayout();
            this._gbSilentMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbCompareAndPreset
            // 
            this._gbCompareAndPreset.Controls.Add(this._lbDeltaRange);
            this._gbCompareAndPreset.Controls.Add(this._lbValidDigitNumber);
            this._gbCompareAndPreset.Controls.Add(this._lbValidDigitNormal);
            this._gbCompareAndPreset.Controls.Add(this._lbStartDigitRange);
            this._gbCompareAndPreset.Controls.Add(this._gbPreset);
            this._gbCompareAndPreset.Controls.Add(this._ntbDelta);
            this._gbCompareAndPreset.Controls.Add(this._lbDelta);
            this._gbCompareAndPreset.Controls.Add(this._ntbValidDigit);
            this._gbCompareAndPreset.Controls.Add(this._lbValidDigit);
            this._gbCompareAndPreset.Controls.Add(this._ntbStartDigit);
            this._gbCompareAndPreset.Controls.Add(this._lbStartDigit);
            this._gbCompareAndPreset.Controls.Add(this._gbCompareType);
            this._gbCompareAndPreset.Location = new System.Drawing.Point(3, 3);
            this._gbCompareAndPreset.Name = "_gbCompareAndPreset";
            this._gbCompareAndPreset.Size = new System.Drawing.Size(684, 244);
            this._gbCompareAndPreset.TabIndex = 0;
            this._gbCompareAndPreset.TabStop = false;
            this._gbCompareAndPreset.Text = "对比/预设设置";
            // 
            // _lbDeltaRange
            // 
            this._lbDeltaRange.AutoSize = true;
            this._lbDeltaRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbDeltaRange.Location = new System.Drawing.Point(351, 66);
            this._lbDeltaRange.Name = "_lbDeltaRange";
            this._lbDeltaRange.Size = new System.Drawing.Size(77, 12);
            this._lbDeltaRange.TabIndex = 9;
            this._lbDeltaRange.Text = "(-9999-9999)";
            // 
            // _lbValidDigitNumber
            // 
            this._lbValidDigitNumber.AutoSize = true;
            this._lbValidDigitNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbValidDigitNumber.Location = new System.Drawing.Point(351, 43);
            this._lbValidDigitNumber.Name = "_lbValidDigitNumber";
            this._lbValidDigitNumber.Size = new System.Drawing.Size(35, 12);
            this._lbValidDigitNumber.TabIndex = 6;
            this._lbValidDigitNumber.Text = "(0-9)";
            // 
            // _lbValidDigitNormal
            // 
            this._lbValidDigitNormal.AutoSize = true;
            this._lbValidDigitNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbValidDigitNormal.Location = new System.Drawing.Point(351, 43);
            this._lbValidDigitNormal.Name = "_lbValidDigitNormal";
            this._lbValidDigitNormal.Size = new System.Drawing.Size(47, 12);
            this._lbValidDigitNormal.TabIndex = 9;
            this._lbValidDigitNormal.Text = "(0-494)";
            // 
            // _lbStartDigitRange
            // 
            this._lbStartDigitRange.AutoSize = true;
            this._lbStartDigitRange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbStartDigitRange.Location = new System.Drawing.Point(351, 18);
            this._lbStartDigitRange.Name = "_lbStartDigitRange";
            this._lbStartDigitRange.Size = new System.Drawing.Size(53, 12);
            this._lbStartDigitRange.TabIndex = 3;
            this._lbStartDigitRange.Text = "(1-7089)";
            // 
            // _gbPreset
            // 
            this._gbPreset.Controls.Add(this._tbPresetHex);
            this._gbPreset.Controls.Add(this._tbPresetAscii);
            this._gbPreset.Controls.Add(this._lbPresetHex);
            this._gbPreset.Controls.Add(this._lbPresetAscii);
            this._gbPreset.Location = new System.Drawing.Point(6, 91);
            this._gbPreset.Name = "_gbPreset";
            this._gbPreset.Size = new System.Drawing.Size(672, 147);
            this._gbPreset.TabIndex = 10;
            this._gbPreset.TabStop = false;
            this._gbPreset.Text = "预设数据(最大494位)";
            // 
            // _tbPresetHex
            // 
            this._tbPresetHex.AllowMinus = true;
            this._tbPresetHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbPresetHex.Limit = IDManager.ZComponent.LimitType.EN02;
            this._tbPresetHex.Location = new System.Drawing.Point(80, 79);
            this._tbPresetHex.Multiline = true;
            this._tbPresetHex.Name = "_tbPresetHex";
            this._tbPresetHex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbPresetHex.Size = new System.Drawing.Size(586, 55);
            this._tbPresetHex.TabIndex = 3;
            this._tbPresetHex.TextChanged += new System.EventHandler(this._tbHex_TextChanged);
            this._tbPresetHex.Validating += new System.ComponentModel.CancelEventHandler(this.PresetData_Validating);
            // 
            // _tbPresetAscii
            // 
            this._tbPresetAscii.AllowMinus = true;
            this._tbPresetAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._tbPresetAscii.Limit = IDManager.ZComponent.LimitType.EN;
            this._tbPresetAscii.Location = new System.Drawing.Point(80, 18);
            this._tbPresetAscii.Multiline = true;
            this._tbPresetAscii.Name = "_tbPresetAscii";
            this._tbPresetAscii.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbPresetAscii.Size = new System.Drawing.Size(586, 55);
            this._tbPresetAscii.TabIndex = 1;
            this._tbPresetAscii.TextChanged += new System.EventHandler(this._tbAscii_TextChanged);
            this._tbPresetAscii.Validating += new System.ComponentModel.CancelEventHandler(this.PresetData_Validating);
            // 
            // _lbPresetHex
            // 
            this._lbPresetHex.AutoSize = true;
            this._lbPresetHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbPresetHex.Location = new System.Drawing.Point(23, 100);
            this._lbPresetHex.Name = "_lbPresetHex";
            this._lbPresetHex.Size = new System.Drawing.Size(23, 12);
            this._lbPresetHex.TabIndex = 2;
            this._lbPresetHex.Text = "HEX";
            // 
            // _lbPresetAscii
            // 
            this._lbPresetAscii.AutoSize = true;
            this._lbPresetAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbPresetAscii.Location = new System.Drawing.Point(16, 39);
            this._lbPresetAscii.Name = "_lbPresetAscii";
            this._lbPresetAscii.Size = new System.Drawing.Size(35, 12);
            this._lbPresetAscii.TabIndex = 0;
            this._lbPresetAscii.Text = "ASCII";
            // 
            // _ntbDelta
            // 
            this._ntbDelta.AllowMinus = true;
            this._ntbDelta.AppName = " ";
            this._ntbDelta.DecimalPlaces = 0;
            this._ntbDelta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._ntbDelta.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ntbDelta.Limit = IDManager.ZComponent.LimitType.Num;
            this._ntbDelta.Location = new System.Drawing.Point(270, 63);
            this._ntbDelta.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._ntbDelta.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbDelta.Name = "_ntbDelta";
            this._ntbDelta.Size = new System.Drawing.Size(73, 21);
            this._ntbDelta.TabIndex = 8;
            this._ntbDelta.Text = "0";
            this._ntbDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ntbDelta.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbDelta.ValueChanged += new System.EventHandler(this._ntbDelta_ValueChanged);
            this._ntbDelta.TextChanged += new System.EventHandler(this._ntbDelta_TextChanged);
            this._ntbDelta.Validating += new System.ComponentModel.CancelEventHandler(this.NumericTextBox_Validating);
            // 
            // _lbDelta
            // 
            this._lbDelta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbDelta.Location = new System.Drawing.Point(177, 66);
            this._lbDelta.Name = "_lbDelta";
            this._lbDelta.Size = new System.Drawing.Size(87, 12);
            this._lbDelta.TabIndex = 7;
            this._lbDelta.Text = "增量";
            this._lbDelta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _ntbValidDigit
            // 
            this._ntbValidDigit.AllowMinus = true;
            this._ntbValidDigit.AppName = " ";
            this._ntbValidDigit.DecimalPlaces = 0;
            this._ntbValidDigit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._ntbValidDigit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ntbValidDigit.Limit = IDManager.ZComponent.LimitType.Num;
            this._ntbValidDigit.Location = new System.Drawing.Point(270, 40);
            this._ntbValidDigit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._ntbValidDigit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbValidDigit.Name = "_ntbValidDigit";
            this._ntbValidDigit.Size = new System.Drawing.Size(73, 21);
            this._ntbValidDigit.TabIndex = 5;
            this._ntbValidDigit.Text = "0";
            this._ntbValidDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ntbValidDigit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbValidDigit.ValueChanged += new System.EventHandler(this._ntbValidDigit_ValueChanged);
            this._ntbValidDigit.TextChanged += new System.EventHandler(this._ntbValidDigit_TextChanged);
            this._ntbValidDigit.Validating += new System.ComponentModel.CancelEventHandler(this.NumericTextBox_Validating);
            // 
            // _lbValidDigit
            // 
            this._lbValidDigit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbValidDigit.Location = new System.Drawing.Point(177, 43);
            this._lbValidDigit.Name = "_lbValidDigit";
            this._lbValidDigit.Size = new System.Drawing.Size(87, 12);
            this._lbValidDigit.TabIndex = 4;
            this._lbValidDigit.Text = "位数";
            this._lbValidDigit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _ntbStartDigit
            // 
            this._ntbStartDigit.AllowMinus = true;
            this._ntbStartDigit.AppName = " ";
            this._ntbStartDigit.DecimalPlaces = 0;
            this._ntbStartDigit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._ntbStartDigit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._ntbStartDigit.Limit = IDManager.ZComponent.LimitType.Num;
            this._ntbStartDigit.Location = new System.Drawing.Point(270, 15);
            this._ntbStartDigit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._ntbStartDigit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbStartDigit.Name = "_ntbStartDigit";
            this._ntbStartDigit.Size = new System.Drawing.Size(73, 21);
            this._ntbStartDigit.TabIndex = 2;
            this._ntbStartDigit.Text = "0";
            this._ntbStartDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._ntbStartDigit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._ntbStartDigit.ValueChanged += new System.EventHandler(this._ntbStartDigit_ValueChanged);
            this._ntbStartDigit.TextChanged += new System.EventHandler(this._ntbStartDigit_TextChanged);
            this._ntbStartDigit.Validating += new System.ComponentModel.CancelEventHandler(this.NumericTextBox_Validating);
            // 
            // _lbStartDigit
            // 
            this._lbStartDigit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbStartDigit.Location = new System.Drawing.Point(177, 18);
            this._lbStartDigit.Name = "_lbStartDigit";
            this._lbStartDigit.Size = new System.Drawing.Size(87, 12);
            this._lbStartDigit.TabIndex = 1;
            this._lbStartDigit.Text = "初始值";
            this._lbStartDigit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _gbCompareType
            // 
            this._gbCompareType.Controls.Add(this._rbNumber);
            this._gbCompareType.Controls.Add(this._rbNormal);
            this._gbCompareType.Location = new System.Drawing.Point(6, 18);
            this._gbCompareType.Name = "_gbCompareType";
            this._gbCompareType.Size = new System.Drawing.Size(153, 67);
            this._gbCompareType.TabIndex = 0;
            this._gbCompareType.TabStop = false;
            this._gbCompareType.Text = "对比方法";
            // 
            // _rbNumber
            // 
            this._rbNumber.AutoSize = true;
            this._rbNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbNumber.Location = new System.Drawing.Point(18, 40);
            this._rbNumber.Name = "_rbNumber";
            this._rbNumber.Size = new System.Drawing.Size(14, 13);
            this._rbNumber.TabIndex = 1;
            this._rbNumber.TabStop = true;
            this._rbNumber.UseVisualStyleBackColor = true;
            this._rbNumber.CheckedChanged += new System.EventHandler(this.CompareType_CheckedChanged);
            // 
            // _rbNormal
            // 
            this._rbNormal.AutoSize = true;
            this._rbNormal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbNormal.Location = new System.Drawing.Point(18, 18);
            this._rbNormal.Name = "_rbNormal";
            this._rbNormal.Size = new System.Drawing.Size(14, 13);
            this._rbNormal.TabIndex = 0;
            this._rbNormal.TabStop = true;
            this._rbNormal.UseVisualStyleBackColor = true;
            this._rbNormal.CheckedChanged += new System.EventHandler(this.CompareType_CheckedChanged);
            // 
            // _gbENTLock
            // 
            this._gbENTLock.Controls.Add(this._cbLockENT);
            this._gbENTLock.Enabled = false;
            this._gbENTLock.Location = new System.Drawing.Point(3, 253);
            this._gbENTLock.Name = "_gbENTLock";
            this._gbENTLock.Size = new System.Drawing.Size(200, 60);
            this._gbENTLock.TabIndex = 1;
            this._gbENTLock.TabStop = false;
            this._gbENTLock.Text = "Enter按钮";
            // 
            // _cbLockENT
            // 
            this._cbLockENT.AutoSize = true;
            this._cbLockENT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbLockENT.Location = new System.Drawing.Point(24, 27);
            this._cbLockENT.Name = "_cbLockENT";
            this._cbLockENT.Size = new System.Drawing.Size(72, 16);
            this._cbLockENT.TabIndex = 0;
            this._cbLockENT.Text = "操作无效";
            this._cbLockENT.UseVisualStyleBackColor = true;
            this._cbLockENT.CheckedChanged += new System.EventHandler(this._cbLockENT_CheckedChanged);
            // 
            // _gbPointerLight
            // 
            this._gbPointerLight.Controls.Add(this._rbPointerRun);
            this._gbPointerLight.Controls.Add(this._rbPointerAuto);
            this._gbPointerLight.Controls.Add(this._rbPointerNone);
            this._gbPointerLight.Location = new System.Drawing.Point(3, 321);
            this._gbPointerLight.Name = "_gbPointerLight";
            this._gbPointerLight.Size = new System.Drawing.Size(406, 60);
            this._gbPointerLight.TabIndex = 3;
            this._gbPointerLight.TabStop = false;
            this._gbPointerLight.Text = "指示灯亮灯";
            // 
            // _rbPointerRun
            // 
            this._rbPointerRun.AutoSize = true;
            this._rbPointerRun.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbPointerRun.Location = new System.Drawing.Point(145, 27);
            this._rbPointerRun.Name = "_rbPointerRun";
            this._rbPointerRun.Size = new System.Drawing.Size(14, 13);
            this._rbPointerRun.TabIndex = 2;
            this._rbPointerRun.TabStop = true;
            this._rbPointerRun.UseVisualStyleBackColor = true;
            this._rbPointerRun.CheckedChanged += new System.EventHandler(this._rbPointer_CheckedChanged);
            // 
            // _rbPointerAuto
            // 
            this._rbPointerAuto.AutoSize = true;
            this._rbPointerAuto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbPointerAuto.Location = new System.Drawing.Point(82, 27);
            this._rbPointerAuto.Name = "_rbPointerAuto";
            this._rbPointerAuto.Size = new System.Drawing.Size(14, 13);
            this._rbPointerAuto.TabIndex = 1;
            this._rbPointerAuto.TabStop = true;
            this._rbPointerAuto.UseVisualStyleBackColor = true;
            this._rbPointerAuto.Visible = false;
            this._rbPointerAuto.CheckedChanged += new System.EventHandler(this._rbPointer_CheckedChanged);
            // 
            // _rbPointerNone
            // 
            this._rbPointerNone.AutoSize = true;
            this._rbPointerNone.Location = new System.Drawing.Point(24, 27);
            this._rbPointerNone.Name = "_rbPointerNone";
            this._rbPointerNone.Size = new System.Drawing.Size(14, 13);
            this._rbPointerNone.TabIndex = 0;
            this._rbPointerNone.TabStop = true;
            this._rbPointerNone.UseVisualStyleBackColor = true;
            this._rbPointerNone.CheckedChanged += new System.EventHandler(this._rbPointer_CheckedChanged);
            // 
            // _gbTestButton
            // 
            this._gbTestButton.Controls.Add(this._cbOutTestData);
            this._gbTestButton.Enabled = false;
            this._gbTestButton.Location = new System.Drawing.Point(209, 253);
            this._gbTestButton.Name = "_gbTestButton";
            this._gbTestButton.Size = new System.Drawing.Size(200, 60);
            this._gbTestButton.TabIndex = 2;
            this._gbTestButton.TabStop = false;
            this._gbTestButton.Text = "按钮启动读取的数据输出";
            // 
            // _cbOutTestData
            // 
            this._cbOutTestData.AutoSize = true;
            this._cbOutTestData.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbOutTestData.Location = new System.Drawing.Point(24, 27);
            this._cbOutTestData.Name = "_cbOutTestData";
            this._cbOutTestData.Size = new System.Drawing.Size(96, 16);
            this._cbOutTestData.TabIndex = 0;
            this._cbOutTestData.Text = "输出测试数据";
            this._cbOutTestData.UseVisualStyleBackColor = true;
            this._cbOutTestData.CheckedChanged += new System.EventHandler(this._cbOutTestData_CheckedChanged);
            // 
            // _gbDispLed
            // 
            this._gbDispLed.Controls.Add(this._rbOledReverseOn);
            this._gbDispLed.Controls.Add(this._rbOledReverseOff);
            this._gbDispLed.Enabled = false;
            this._gbDispLed.Location = new System.Drawing.Point(3, 389);
            this._gbDispLed.Name = "_gbDispLed";
            this._gbDispLed.Size = new System.Drawing.Size(200, 60);
            this._gbDispLed.TabIndex = 4;
            this._gbDispLed.TabStop = false;
            this._gbDispLed.Text = "显示画面的旋转显示";
            // 
            // _rbOledReverseOn
            // 
            this._rbOledReverseOn.AutoSize = true;
            this._rbOledReverseOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbOledReverseOn.Location = new System.Drawing.Point(107, 27);
            this._rbOledReverseOn.Name = "_rbOledReverseOn";
            this._rbOledReverseOn.Size = new System.Drawing.Size(14, 13);
            this._rbOledReverseOn.TabIndex = 1;
            this._rbOledReverseOn.TabStop = true;
            this._rbOledReverseOn.UseVisualStyleBackColor = true;
            this._rbOledReverseOn.CheckedChanged += new System.EventHandler(this._rbOledReverse_CheckedChanged);
            // 
            // _rbOledReverseOff
            // 
            this._rbOledReverseOff.AutoSize = true;
            this._rbOledReverseOff.Location = new System.Drawing.Point(24, 27);
            this._rbOledReverseOff.Name = "_rbOledReverseOff";
            this._rbOledReverseOff.Size = new System.Drawing.Size(14, 13);
            this._rbOledReverseOff.TabIndex = 0;
            this._rbOledReverseOff.TabStop = true;
            this._rbOledReverseOff.UseVisualStyleBackColor = true;
            this._rbOledReverseOff.CheckedChanged += new System.EventHandler(this._rbOledReverse_CheckedChanged);
            // 
            // _gbSilentMode
            // 
            this._gbSilentMode.Controls.Add(this._cbSilentTune);
            this._gbSilentMode.Controls.Add(this._cbSilentTest);
            this._gbSilentMode.Controls.Add(this._cbSilentPreset);
            this._gbSilentMode.Controls.Add(this._cbSilentUnstable);
            this._gbSilentMode.Controls.Add(this._cbSilentStable);
            this._gbSilentMode.Controls.Add(this._cbSilentReadError);
            this._gbSilentMode.Controls.Add(this._cbSilentNg);
            this._gbSilentMode.Controls.Add(this._cbSilentOk);
            this._gbSilentMode.Enabled = false;
            this._gbSilentMode.Location = new System.Drawing.Point(415, 253);
            this._gbSilentMode.Name = "_gbSilentMode";
            this._gbSilentMode.Size = new System.Drawing.Size(238, 196);
            this._gbSilentMode.TabIndex = 5;
            this._gbSilentMode.TabStop = false;
            this._gbSilentMode.Text = "静默模式";
            // 
            // _cbSilentTune
            // 
            this._cbSilentTune.AutoSize = true;
            this._cbSilentTune.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentTune.Location = new System.Drawing.Point(27, 152);
            this._cbSilentTune.Name = "_cbSilentTune";
            this._cbSilentTune.Size = new System.Drawing.Size(15, 14);
            this._cbSilentTune.TabIndex = 6;
            this._cbSilentTune.UseVisualStyleBackColor = true;
            this._cbSilentTune.CheckStateChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentTest
            // 
            this._cbSilentTest.AutoSize = true;
            this._cbSilentTest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentTest.Location = new System.Drawing.Point(27, 130);
            this._cbSilentTest.Name = "_cbSilentTest";
            this._cbSilentTest.Size = new System.Drawing.Size(15, 14);
            this._cbSilentTest.TabIndex = 5;
            this._cbSilentTest.UseVisualStyleBackColor = true;
            this._cbSilentTest.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentPreset
            // 
            this._cbSilentPreset.AutoSize = true;
            this._cbSilentPreset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentPreset.Location = new System.Drawing.Point(27, 108);
            this._cbSilentPreset.Name = "_cbSilentPreset";
            this._cbSilentPreset.Size = new System.Drawing.Size(15, 14);
            this._cbSilentPreset.TabIndex = 4;
            this._cbSilentPreset.UseVisualStyleBackColor = true;
            this._cbSilentPreset.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentUnstable
            // 
            this._cbSilentUnstable.AutoSize = true;
            this._cbSilentUnstable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentUnstable.Location = new System.Drawing.Point(27, 86);
            this._cbSilentUnstable.Name = "_cbSilentUnstable";
            this._cbSilentUnstable.Size = new System.Drawing.Size(15, 14);
            this._cbSilentUnstable.TabIndex = 3;
            this._cbSilentUnstable.UseVisualStyleBackColor = true;
            this._cbSilentUnstable.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentStable
            // 
            this._cbSilentStable.AutoSize = true;
            this._cbSilentStable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentStable.Location = new System.Drawing.Point(27, 64);
            this._cbSilentStable.Name = "_cbSilentStable";
            this._cbSilentStable.Size = new System.Drawing.Size(15, 14);
            this._cbSilentStable.TabIndex = 2;
            this._cbSilentStable.UseVisualStyleBackColor = true;
            this._cbSilentStable.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentReadError
            // 
            this._cbSilentReadError.AutoSize = true;
            this._cbSilentReadError.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentReadError.Location = new System.Drawing.Point(27, 42);
            this._cbSilentReadError.Name = "_cbSilentReadError";
            this._cbSilentReadError.Size = new System.Drawing.Size(15, 14);
            this._cbSilentReadError.TabIndex = 1;
            this._cbSilentReadError.UseVisualStyleBackColor = true;
            this._cbSilentReadError.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentNg
            // 
            this._cbSilentNg.AutoSize = true;
            this._cbSilentNg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentNg.Location = new System.Drawing.Point(27, 174);
            this._cbSilentNg.Name = "_cbSilentNg";
            this._cbSilentNg.Size = new System.Drawing.Size(15, 14);
            this._cbSilentNg.TabIndex = 7;
            this._cbSilentNg.UseVisualStyleBackColor = true;
            this._cbSilentNg.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // _cbSilentOk
            // 
            this._cbSilentOk.AutoSize = true;
            this._cbSilentOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSilentOk.Location = new System.Drawing.Point(27, 20);
            this._cbSilentOk.Name = "_cbSilentOk";
            this._cbSilentOk.Size = new System.Drawing.Size(15, 14);
            this._cbSilentOk.TabIndex = 0;
            this._cbSilentOk.UseVisualStyleBackColor = true;
            this._cbSilentOk.CheckedChanged += new System.EventHandler(this.SilentMode_CheckedChanged);
            // 
            // UCOtherSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._gbENTLock);
            this.Controls.Add(this._gbSilentMode);
            this.Controls.Add(this._gbDispLed);
            this.Controls.Add(this._gbTestButton);
            this.Controls.Add(this._gbPointerLight);
            this.Controls.Add(this._gbCompareAndPreset);
            this.DoubleBuffered = true;
            this.Name = "UCOtherSetting";
            this.Size = new System.Drawing.Size(700, 454);
            this._gbCompareAndPreset.ResumeLayout(false);
            this._gbCompareAndPreset.PerformLayout();
            this._gbPreset.ResumeLayout(false);
            this._gbPreset.PerformLayout();
            this._gbCompareType.ResumeLayout(false);
            this._gbCompareType.PerformLayout();
            this._gbENTLock.ResumeLayout(false);
            this._gbENTLock.PerformLayout();
            this._gbPointerLight.ResumeLayout(false);
            this._gbPointerLight.PerformLayout();
            this._gbTestButton.ResumeLayout(false);
            this._gbTestButton.PerformLayout();
            this._gbDispLed.ResumeLayout(false);
            this._gbDispLed.PerformLayout();
            this._gbSilentMode.ResumeLayout(false);
            this._gbSilentMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _gbCompareAndPreset;
        private System.Windows.Forms.Label _lbDeltaRange;
        private System.Windows.Forms.Label _lbValidDigitNumber;
        private System.Windows.Forms.Label _lbValidDigitNormal;
        private System.Windows.Forms.Label _lbStartDigitRange;
        private System.Windows.Forms.GroupBox _gbPreset;
        private IDManager.ZComponent.LimitedTextBox _tbPresetHex;
        private IDManager.ZComponent.LimitedTextBox _tbPresetAscii;
        private System.Windows.Forms.Label _lbPresetHex;
        private System.Windows.Forms.Label _lbPresetAscii;
        private IDManager.ZComponent.NumericTextBox _ntbDelta;
        private System.Windows.Forms.Label _lbDelta;
        private IDManager.ZComponent.NumericTextBox _ntbValidDigit;
        private System.Windows.Forms.Label _lbValidDigit;
        private IDManager.ZComponent.NumericTextBox _ntbStartDigit;
        private System.Windows.Forms.Label _lbStartDigit;
        private System.Windows.Forms.GroupBox _gbCompareType;
        private System.Windows.Forms.RadioButton _rbNumber;
        private System.Windows.Forms.RadioButton _rbNormal;
        private System.Windows.Forms.GroupBox _gbENTLock;
        private System.Windows.Forms.CheckBox _cbLockENT;
        private System.Windows.Forms.GroupBox _gbPointerLight;
        private System.Windows.Forms.GroupBox _gbTestButton;
        private System.Windows.Forms.CheckBox _cbOutTestData;
        private System.Windows.Forms.GroupBox _gbDispLed;
        private System.Windows.Forms.GroupBox _gbSilentMode;
        private System.Windows.Forms.CheckBox _cbSilentPreset;
        private System.Windows.Forms.CheckBox _cbSilentUnstable;
        private System.Windows.Forms.CheckBox _cbSilentStable;
        private System.Windows.Forms.CheckBox _cbSilentReadError;
        private System.Windows.Forms.CheckBox _cbSilentNg;
        private System.Windows.Forms.CheckBox _cbSilentOk;
        private System.Windows.Forms.CheckBox _cbSilentTest;
        private System.Windows.Forms.RadioButton _rbOledReverseOff;
        private System.Windows.Forms.RadioButton _rbPointerRun;
        private System.Windows.Forms.RadioButton _rbPointerAuto;
        private System.Windows.Forms.RadioButton _rbPointerNone;
        private System.Windows.Forms.RadioButton _rbOledReverseOn;
        private System.Windows.Forms.CheckBox _cbSilentTune;

        /// <summary>
        /// Stores the box's Value (not its raw text) and notifies, so each edit reaches
        /// UploadOtherHandler.
        /// </summary>
        private void _ntbStartDigit_TextChanged(object sender, EventArgs e)
        {
            this._MiscOpt.InitVal = (int)this._ntbStartDigit.Value;
            this.OnValueChanged();
        }

        private void _ntbValidDigit_TextChanged(object sender, EventArgs e)
        {
            this._MiscOpt.DigitLength = (int)this._ntbValidDigit.Value;
            this.OnValueChanged();
        }

        private void _ntbDelta_TextChanged(object sender, EventArgs e)
        {
            this._MiscOpt.Increment = (int)this._ntbDelta.Value;
            this.OnValueChanged();
        }

        #region IBindingView 明确的成员实现
        /// <summary>
        /// Explicit IBindingView members forward to the control's own Name and TabIndex.
        /// </summary>
        string IBindingView.Name
        {
            get => this.Name;
            set => this.Name = value;
        }

        int IBindingView.TabIndex
        {
            get => this.TabIndex;
            set => this.TabIndex = value;
        }
        #endregion

        #endregion
    }
}
