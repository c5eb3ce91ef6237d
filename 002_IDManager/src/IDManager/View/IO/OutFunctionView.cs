/*
 * A WinForms user control edits one output-function word as a bit mask, with one check box per bit
 * split into a one-shot group and a level group, plus a separate external-light check box kept
 * outside the mask. Callers load the mask through OutputFunc and read it back the same way. The
 * getter rebuilds the mask from the boxes each time. UpdateGroupEnabled keeps only one category
 * editable once any box in it is checked. The _updating flag stops programmatic changes from
 * raising ValueChanged, so only user clicks reach subscribers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.IO
{
    internal class OutFunctionView : UserControl
    {
        private IContainer components;
        private CheckBox _checkBoxErrBusy;
        private CheckBox _checkBoxMode;
        private CheckBox _checkBoxLock;
        private CheckBox _checkBoxTrigger;
        private CheckBox _checkBoxPreset;
        private CheckBox _checkBoxStable;
        private CheckBox _checkBoxError;
        private CheckBox _checkBoxNG;
        private CheckBox _checkBoxOK;
        private GroupBox _groupBoxOneshot;
        private GroupBox _groupBoxLevel;
        private CheckBox _checkBoxUnstable;
        private CheckBox _checkBoxScript;
        private GroupBox _groupBoxExtLight;
        private CheckBox _checkBoxExtLight;
        private CheckBox _checkConfig;
        private CheckBox _checkBoxTuneOK;

        /// <summary>
        /// True while code is changing check boxes or group state; the handlers and OnValueChanged
        /// return early while it is set.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// Holds the last mask written by the OutputFunc setter or rebuilt by its getter; nothing
        /// else reads it.
        /// </summary>
        private uint _outFunc;
        private bool _allowExternalLight;
        /// <summary>
        /// Backing value for ExLight; it is set both by the property setter and by the
        /// external-light box's handler.
        /// </summary>
        private bool _isLightCheck;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit to whatever the base class supplies, every
                // time the handle's parameters are requested.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 出力機能を取得／設定するプロパティ
        /// </summary>
        public uint OutputFunc
        {
            get
            {
                // The result depends only on the boxes, not on the value last assigned, so bits
                // with no box (for example 2 or 32) are dropped. Setting 0x0203 reads back as 513:
                // OK plus NG.
                _outFunc = 0;
                if (_checkBoxOK.Checked)
                {
                    _outFunc |= 1;
                }
                if (_checkBoxNG.Checked)
                {
                    _outFunc |= 512;
                }
                if (_checkBoxError.Checked)
                {
                    _outFunc |= 4;
                }
                if (_checkBoxStable.Checked)
                {
                    _outFunc |= 8;
                }
                if (_checkBoxUnstable.Checked)
                {
                    _outFunc |= 64;
                }
                if (_checkBoxPreset.Checked)
                {
                    _outFunc |= 16;
                }
                if (_checkBoxScript.Checked)
                {
                    _outFunc |= 256;
                }
                if (_checkBoxTrigger.Checked)
                {
                    _outFunc |= 1024;
                }
                if (_checkBoxLock.Checked)
                {
                    _outFunc |= 2048;
                }
                if (_checkBoxMode.Checked)
                {
                    _outFunc |= 0x1000;
                }
                if (_checkBoxErrBusy.Checked)
                {
                    _outFunc |= 0x2000;
                }
                if (_checkConfig.Checked)
                {
                    _outFunc |= 0x4000;
                }
                if (_checkBoxTuneOK.Checked)
                {
                    _outFunc |= 128;
                }
                return _outFunc;
            }
            set
            {
                // Each Checked assignment below fires Param_CheckedChanged; the flag makes those
                // calls no-ops, so loading a value raises no ValueChanged and the groups are
                // recomputed once at the end.
                _updating = true;
                _outFunc = value;
                _checkBoxOK.Checked = ((_outFunc & 1) == 1);
                _checkBoxError.Checked = ((_outFunc & 4) == 4);
                _checkBoxStable.Checked = ((_outFunc & 8) == 8);
                _checkBoxPreset.Checked = ((_outFunc & 0x10) == 16);
                _checkBoxUnstable.Checked = ((_outFunc & 0x40) == 64);
                _checkBoxTuneOK.Checked = ((_outFunc & 0x80) == 128);
                _checkBoxScript.Checked = ((_outFunc & 0x100) == 256);
                _checkBoxNG.Checked = ((_outFunc & 0x200) == 512);
                _checkBoxTrigger.Checked = ((_outFunc & 0x400) == 1024);
                _checkBoxLock.Checked = ((_outFunc & 0x800) == 2048);
                _checkBoxMode.Checked = ((_outFunc & 0x1000) == 4096);
                _checkBoxErrBusy.Checked = ((_outFunc & 0x2000) == 8192);
                _checkConfig.Checked = ((_outFunc & 0x4000) == 16384);

                // This runs after all boxes are set so that the group choice sees the whole new
                // mask, not a partial one.
                UpdateGroupEnabled();
                _updating = false;
            }
        }

        /// <summary>
        /// 外部照明用チェック状態
        /// </summary>
        public bool ExLight
        {
            get => _isLightCheck;
            set
            {
                _updating = true;
                // The backing field is written before the box, so ExLight already holds the new
                // value when CheckedChanged is skipped under the flag.
                _isLightCheck = value;
                _checkBoxExtLight.Checked = value;
                UpdateGroupEnabled();
                _updating = false;
            }
        }


        /// <summary>
        /// 外部照明が使用可能か調べます。
        /// </summary>
        /// <remarks>
        /// 有効の場合、専用のパラメータが追加されることがあるため、
        /// これを設定する場合は他のOutFuncプロパティを設定する前に行って下さい。
        /// </remarks>
        public bool AllowExternalLight
        {
            get => _allowExternalLight;
            set
            {
                _allowExternalLight = value;
                // Only visibility changes here; whether the group is enabled is still decided by
                // UpdateGroupEnabled.
                _groupBoxExtLight.Visible = _allowExternalLight;
            }
        }

        /// <summary>
        /// スクリプト制御チェックボックスの活性/非活性を設定します。
        /// </summary>
        public bool EnableScriptControl
        {
            get => _checkBoxScript.Enabled;
            set => _checkBoxScript.Enabled = value;
        }

        /// <summary>
        /// OutputFuncプロパティの値が変更された時に発生します。
        /// </summary>
        public event EventHandler ValueChanged = new EventHandler((object sender, EventArgs e) => { });

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public OutFunctionView()
        {
            InitializeComponent();
            // Resource texts replace the designer texts; SetLanControl runs last so its English
            // literals win when the language setting is exactly "en".
            Initialize();

            // 言語モードの設定を確認する
            SetLanControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _checkBoxOK.Text = "OK";
                _checkBoxNG.Text = "Comparison NG";
                _checkBoxErrBusy.Text = "ERR BUSY";
                _checkBoxMode.Text = "MODE BUSY";
                _checkBoxLock.Text = "LOCK BUSY";
                _checkBoxTrigger.Text = "TRG BUSY";
                _checkBoxPreset.Text = "PRESET OK";
                _checkBoxStable.Text = "STABLE";
                _checkBoxError.Text = "ERROR";
                _checkBoxTuneOK.Text = "TUNING OK";
                _checkBoxUnstable.Text = "UNSTABLE";
                _checkBoxScript.Text = "SCRIPT CONTROL";
                _checkConfig.Text = "CONFIG BUSY";
                _checkBoxExtLight.Text = "EXT. LIGHT";
                // Controls holds only the three group boxes, so the fonts of the check boxes
                // inside them are not set here, only those of the boxes.
                foreach (Control ctr in Controls)
                {
                    ctr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
                }
            }
        }

        /// <summary>
        /// クラスを初期化します。
        /// </summary>
        public void Initialize()
        {
            _checkBoxOK.Text = Properties.Resources.CFG_MIO_OUT_OK;
            _checkBoxNG.Text = Properties.Resources.CFG_MIO_OUT_NG;
            _checkBoxError.Text = Properties.Resources.CFG_MIO_OUT_ERR;
            _checkBoxStable.Text = Properties.Resources.CFG_MIO_OUT_STABLE;
            _checkBoxUnstable.Text = Properties.Resources.CFG_MIO_OUT_UNSTABLE;
            _checkBoxPreset.Text = Properties.Resources.CFG_MIO_OUT_PRESET;
            _checkBoxTuneOK.Text = Properties.Resources.CFG_MIO_OUT_TUNE;
            _checkBoxScript.Text = Properties.Resources.CFG_MIO_OUT_SCRIPT_RESULT;
            _checkBoxTrigger.Text = Properties.Resources.CFG_MIO_OUT_TRG_BUSY;
            _checkBoxLock.Text = Properties.Resources.CFG_MIO_OUT_LOCK_BUSY;
            _checkBoxMode.Text = Properties.Resources.CFG_MIO_OUT_MODE_BUSY;
            _checkBoxErrBusy.Text = Properties.Resources.CFG_MIO_OUT_ERR_BUSY;
            _checkConfig.Text = Properties.Resources.CFG_MIO_OUT_CONFIG_BUSY;
            _checkBoxExtLight.Text = Properties.Resources.CFG_MIO_OUT_EXT_LIGHT;
        }

        /// <summary>
        /// Level and external-light groups, and several one-shot boxes, start disabled here. The
        /// constructor does not call UpdateGroupEnabled, so this state lasts until a value is
        /// assigned or a box is clicked. The external-light box is wired to CheckedChanged, not
        /// Param_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this._checkBoxErrBusy = new CheckBox();
            this._checkBoxMode = new CheckBox();
            this._checkBoxLock = new CheckBox();
            this._checkBoxTrigger = new CheckBox();
            this._checkBoxPreset = new CheckBox();
            this._checkBoxStable = new CheckBox();
            this._checkBoxError = new CheckBox();
            this._checkBoxNG = new CheckBox();
            this._checkBoxOK = new CheckBox();
            this._groupBoxOneshot = new GroupBox();
            this._checkBoxTuneOK = new CheckBox();
            this._checkBoxUnstable = new CheckBox();
            this._checkBoxScript = new CheckBox();
            this._groupBoxLevel = new GroupBox();
            this._checkConfig = new CheckBox();
            this._groupBoxExtLight = new GroupBox();
            this._checkBoxExtLight = new CheckBox();
            this._groupBoxOneshot.SuspendLayout();
            this._groupBoxLevel.SuspendLayout();
            this._groupBoxExtLight.SuspendLayout();
            this.SuspendLayout();
            // 
            // _checkBoxErrBusy
            // 
            this._checkBoxErrBusy.AutoSize = true;
            this._checkBoxErrBusy.ImeMode = ImeMode.NoControl;
            this._checkBoxErrBusy.Location = new Point(13, 62);
            this._checkBoxErrBusy.Name = "_checkBoxErrBusy";
            this._checkBoxErrBusy.Size = new Size(81, 16);
            this._checkBoxErrBusy.TabIndex = 13;
            this._checkBoxErrBusy.Text = "ERR BUSY";
            this._checkBoxErrBusy.UseVisualStyleBackColor = true;
            this._checkBoxErrBusy.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxMode
            // 
            this._checkBoxMode.AutoSize = true;
            this._checkBoxMode.ImeMode = ImeMode.NoControl;
            this._checkBoxMode.Location = new Point(13, 45);
            this._checkBoxMode.Name = "_checkBoxMode";
            this._checkBoxMode.Size = new Size(90, 16);
            this._checkBoxMode.TabIndex = 12;
            this._checkBoxMode.Text = "MODE BUSY";
            this._checkBoxMode.UseVisualStyleBackColor = true;
            this._checkBoxMode.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxLock
            // 
            this._checkBoxLock.AutoSize = true;
            this._checkBoxLock.ImeMode = ImeMode.NoControl;
            this._checkBoxLock.Location = new Point(13, 28);
            this._checkBoxLock.Name = "_checkBoxLock";
            this._checkBoxLock.Size = new Size(87, 16);
            this._checkBoxLock.TabIndex = 11;
            this._checkBoxLock.Text = "LOCK BUSY";
            this._checkBoxLock.UseVisualStyleBackColor = true;
            this._checkBoxLock.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxTrigger
            // 
            this._checkBoxTrigger.AutoSize = true;
            this._checkBoxTrigger.ImeMode = ImeMode.NoControl;
            this._checkBoxTrigger.Location = new Point(13, 11);
            this._checkBoxTrigger.Name = "_checkBoxTrigger";
            this._checkBoxTrigger.Size = new Size(81, 16);
            this._checkBoxTrigger.TabIndex = 10;
            this._checkBoxTrigger.Text = "TRG BUSY";
            this._checkBoxTrigger.UseVisualStyleBackColor = true;
            this._checkBoxTrigger.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxPreset
            // 
            this._checkBoxPreset.AutoSize = true;
            this._checkBoxPreset.Enabled = false;
            this._checkBoxPreset.ImeMode = ImeMode.NoControl;
            this._checkBoxPreset.Location = new Point(13, 60);
            this._checkBoxPreset.Name = "_checkBoxPreset";
            this._checkBoxPreset.Size = new Size(86, 16);
            this._checkBoxPreset.TabIndex = 4;
            this._checkBoxPreset.Text = "PRESET OK";
            this._checkBoxPreset.UseVisualStyleBackColor = true;
            this._checkBoxPreset.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxStable
            // 
            this._checkBoxStable.AutoSize = true;
            this._checkBoxStable.Enabled = false;
            this._checkBoxStable.ImeMode = ImeMode.NoControl;
            this._checkBoxStable.Location = new Point(13, 28);
            this._checkBoxStable.Name = "_checkBoxStable";
            this._checkBoxStable.Size = new Size(67, 16);
            this._checkBoxStable.TabIndex = 2;
            this._checkBoxStable.Text = "STABLE";
            this._checkBoxStable.UseVisualStyleBackColor = true;
            this._checkBoxStable.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxError
            // 
            this._checkBoxError.AutoSize = true;
            this._checkBoxError.ImeMode = ImeMode.NoControl;
            this._checkBoxError.Location = new Point(61, 12);
            this._checkBoxError.Name = "_checkBoxError";
            this._checkBoxError.Size = new Size(63, 16);
            this._checkBoxError.TabIndex = 2;
            this._checkBoxError.Text = "ERROR";
            this._checkBoxError.UseVisualStyleBackColor = true;
            this._checkBoxError.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxNG
            // 
            this._checkBoxNG.AutoSize = true;
            this._checkBoxNG.Enabled = false;
            this._checkBoxNG.ImeMode = ImeMode.NoControl;
            this._checkBoxNG.Location = new Point(13, 108);
            this._checkBoxNG.Name = "_checkBoxNG";
            this._checkBoxNG.Size = new Size(126, 16);
            this._checkBoxNG.TabIndex = 9;
            this._checkBoxNG.Text = "COMPARATION NG";
            this._checkBoxNG.UseVisualStyleBackColor = true;
            this._checkBoxNG.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxOK
            // 
            this._checkBoxOK.AutoSize = true;
            this._checkBoxOK.ImeMode = ImeMode.NoControl;
            this._checkBoxOK.Location = new Point(13, 12);
            this._checkBoxOK.Name = "_checkBoxOK";
            this._checkBoxOK.Size = new Size(39, 16);
            this._checkBoxOK.TabIndex = 0;
            this._checkBoxOK.Text = "OK";
            this._checkBoxOK.UseVisualStyleBackColor = true;
            this._checkBoxOK.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _groupBoxOneshot
            // 
            this._groupBoxOneshot.Controls.Add(this._checkBoxTuneOK);
            this._groupBoxOneshot.Controls.Add(this._checkBoxUnstable);
            this._groupBoxOneshot.Controls.Add(this._checkBoxScript);
            this._groupBoxOneshot.Controls.Add(this._checkBoxPreset);
            this._groupBoxOneshot.Controls.Add(this._checkBoxOK);
            this._groupBoxOneshot.Controls.Add(this._checkBoxStable);
            this._groupBoxOneshot.Controls.Add(this._checkBoxError);
            this._groupBoxOneshot.Controls.Add(this._checkBoxNG);
            this._groupBoxOneshot.Location = new Point(3, -3);
            this._groupBoxOneshot.Name = "_groupBoxOneshot";
            this._groupBoxOneshot.Size = new Size(145, 128);
            this._groupBoxOneshot.TabIndex = 0;
            this._groupBoxOneshot.TabStop = false;
            // 
            // _checkBoxTuneOK
            // 
            this._checkBoxTuneOK.AutoSize = true;
            this._checkBoxTuneOK.Enabled = false;
            this._checkBoxTuneOK.ImeMode = ImeMode.NoControl;
            this._checkBoxTuneOK.Location = new Point(13, 76);
            this._checkBoxTuneOK.Name = "_checkBoxTuneOK";
            this._checkBoxTuneOK.Size = new Size(85, 16);
            this._checkBoxTuneOK.TabIndex = 7;
            this._checkBoxTuneOK.Text = "TUNING OK";
            this._checkBoxTuneOK.UseVisualStyleBackColor = true;
            this._checkBoxTuneOK.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxUnstable
            // 
            this._checkBoxUnstable.AutoSize = true;
            this._checkBoxUnstable.Enabled = false;
            this._checkBoxUnstable.ImeMode = ImeMode.NoControl;
            this._checkBoxUnstable.Location = new Point(13, 44);
            this._checkBoxUnstable.Name = "_checkBoxUnstable";
            this._checkBoxUnstable.Size = new Size(83, 16);
            this._checkBoxUnstable.TabIndex = 6;
            this._checkBoxUnstable.Text = "UNSTABLE";
            this._checkBoxUnstable.UseVisualStyleBackColor = true;
            this._checkBoxUnstable.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _checkBoxScript
            // 
            this._checkBoxScript.AutoSize = true;
            this._checkBoxScript.Enabled = false;
            this._checkBoxScript.ImeMode = ImeMode.NoControl;
            this._checkBoxScript.Location = new Point(13, 92);
            this._checkBoxScript.Name = "_checkBoxScript";
            this._checkBoxScript.Size = new Size(121, 16);
            this._checkBoxScript.TabIndex = 8;
            this._checkBoxScript.Text = "SCRIPT CONTROL";
            this._checkBoxScript.UseVisualStyleBackColor = true;
            this._checkBoxScript.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _groupBoxLevel
            // 
            this._groupBoxLevel.Controls.Add(this._checkBoxErrBusy);
            this._groupBoxLevel.Controls.Add(this._checkBoxTrigger);
            this._groupBoxLevel.Controls.Add(this._checkConfig);
            this._groupBoxLevel.Controls.Add(this._checkBoxMode);
            this._groupBoxLevel.Controls.Add(this._checkBoxLock);
            this._groupBoxLevel.Enabled = false;
            this._groupBoxLevel.Location = new Point(3, 125);
            this._groupBoxLevel.Name = "_groupBoxLevel";
            this._groupBoxLevel.Size = new Size(145, 99);
            this._groupBoxLevel.TabIndex = 1;
            this._groupBoxLevel.TabStop = false;
            // 
            // _checkConfig
            // 
            this._checkConfig.AutoSize = true;
            this._checkConfig.ImeMode = ImeMode.NoControl;
            this._checkConfig.Location = new Point(13, 79);
            this._checkConfig.Name = "_checkConfig";
            this._checkConfig.Size = new Size(100, 16);
            this._checkConfig.TabIndex = 14;
            this._checkConfig.Text = "CONFIG BUSY";
            this._checkConfig.UseVisualStyleBackColor = true;
            this._checkConfig.CheckedChanged += new EventHandler(this.Param_CheckedChanged);
            // 
            // _groupBoxExtLight
            // 
            this._groupBoxExtLight.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._groupBoxExtLight.Controls.Add(this._checkBoxExtLight);
            this._groupBoxExtLight.Enabled = false;
            this._groupBoxExtLight.Location = new Point(3, 226);
            this._groupBoxExtLight.Name = "_groupBoxExtLight";
            this._groupBoxExtLight.Size = new Size(145, 35);
            this._groupBoxExtLight.TabIndex = 2;
            this._groupBoxExtLight.TabStop = false;
            // 
            // _checkBoxExtLight
            // 
            this._checkBoxExtLight.AutoSize = true;
            this._checkBoxExtLight.ImeMode = ImeMode.NoControl;
            this._checkBoxExtLight.Location = new Point(13, 13);
            this._checkBoxExtLight.Name = "_checkBoxExtLight";
            this._checkBoxExtLight.Size = new Size(83, 16);
            this._checkBoxExtLight.TabIndex = 0;
            this._checkBoxExtLight.Text = "EXT. LIGHT";
            this._checkBoxExtLight.UseVisualStyleBackColor = true;
            this._checkBoxExtLight.CheckedChanged += new EventHandler(this.CheckedChanged);
            // 
            // OutFunctionView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._groupBoxExtLight);
            this.Controls.Add(this._groupBoxLevel);
            this.Controls.Add(this._groupBoxOneshot);
            this.DoubleBuffered = true;
            this.Font = new Font("MS UI Gothic", 9F);
            this.Name = "OutFunctionView";
            this.Size = new Size(151, 261);
            this._groupBoxOneshot.ResumeLayout(false);
            this._groupBoxOneshot.PerformLayout();
            this._groupBoxLevel.ResumeLayout(false);
            this._groupBoxLevel.PerformLayout();
            this._groupBoxExtLight.ResumeLayout(false);
            this._groupBoxExtLight.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// イベントを発生させます。
        /// </summary>
        private void OnValueChanged()
        {
            // Makes the event fire only for user changes; both handlers clear the flag before
            // calling this.
            if (!_updating)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// グループの有効/無効を更新します。
        /// </summary>
        internal void UpdateGroupEnabled()
        {
            // Categories are tested in a fixed order: one-shot, then level, then external light.
            // With 0x400 only the level group stays enabled; with 0x401 the one-shot group wins
            // and the level group is disabled, but TRG BUSY stays checked and still appears in
            // OutputFunc.
            if (_checkBoxOK.Checked || _checkBoxNG.Checked || _checkBoxError.Checked || _checkBoxPreset.Checked || _checkBoxStable.Checked || _checkBoxUnstable.Checked || _checkBoxTuneOK.Checked || _checkBoxScript.Checked)
            {
                _groupBoxOneshot.Enabled = true;
                _groupBoxLevel.Enabled = false;
                _groupBoxExtLight.Enabled = false;
            }
            else if (_checkBoxTrigger.Checked || _checkBoxLock.Checked || _checkBoxMode.Checked || _checkBoxErrBusy.Checked || _checkConfig.Checked)
            {
                _groupBoxOneshot.Enabled = false;
                _groupBoxLevel.Enabled = true;
                _groupBoxExtLight.Enabled = false;
            }
            else if (_checkBoxExtLight.Checked)
            {
                _groupBoxOneshot.Enabled = false;
                _groupBoxLevel.Enabled = false;
                _groupBoxExtLight.Enabled = true;
            }
            else
            {
                // Nothing is checked, so every category is offered again.
                _groupBoxOneshot.Enabled = true;
                _groupBoxLevel.Enabled = true;
                _groupBoxExtLight.Enabled = true;
            }
        }

        private void Param_CheckedChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                // The flag is cleared again before OnValueChanged, which would otherwise return at
                // once and the event would be lost.
                _updating = true;
                UpdateGroupEnabled();
                _updating = false;
                OnValueChanged();
            }
        }

        private void CheckedChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                _updating = true;
                UpdateGroupEnabled();
                _updating = false;
                // ExLight follows the box through this handler. Assigning ExLight also sets the
                // box.
                _isLightCheck = _checkBoxExtLight.Checked;
                OnValueChanged();
            }
        }
    }
}
