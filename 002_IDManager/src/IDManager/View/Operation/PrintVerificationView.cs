/*
 * Shows the reader's code-verification settings in a WinForms control and writes edits straight
 * back into one settings object. After loading succeeds, OnLoadSucc fetches that object from
 * Reader.VerifyOpt(), keeps it in _VerifyOpt and copies its flags, thresholds and grade style into
 * the check boxes, radio buttons and combo boxes. Each control's change handler maps the control's
 * new state onto the matching _VerifyOpt field and calls OnValueChanged, which invokes
 * UploadVerificationHandler with true and raises ValueChanged. Until OnLoadSucc has stored a
 * non-null object, the handlers write nothing. The constructor fills the combo items and switches
 * captions to English when the configured language is "en".
 */
using IDManager.Common;
using IDManager.DAL;
using Ixtelin.Reader;
using Verifier = Ixtelin.Reader.Verifier;
using System;
using System.Windows.Forms;

namespace IDManager.View.Operation {
    /// <summary>
    /// 刻印验证View类
    /// </summary>
    internal class PrintVerificationView : IBaseCtrl, IBindingView {
        /// <summary>
        /// Starts with an empty delegate so the backing event is not null on first use; the
        /// ValueChanged accessors below only forward subscriptions to it.
        /// </summary>
        private event EventHandler _valueChanged = delegate { };
        public event EventHandler ValueChanged {
            add {
                _valueChanged += value;
            }
            remove {
                _valueChanged -= value;
            }
        }

        /// <summary>
        /// Also seeded with an empty delegate, which lets the Validating handler invoke it without
        /// a null check.
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };
        //*********変数定義開始*********
        private GroupBox _groupBoxStableScore;
        private RadioButton _rbStableScoreNo;
        private CheckBox _cbStableScore;
        /// <summary>
        /// Accepts whole numbers from 0 to 100000 (set in InitializeComponent); its value is cast
        /// to int for MatchLvlThreshold.
        /// </summary>
        private ZComponent.NumericTextBox _numericTextBoxStabilityScore;
        private Label _labelStabilityScore;
        private RadioButton _rbStableScoreYes;
        private GroupBox _groupBoxPrintVerification;
        private CheckBox _cbIsoIec15415;
        private CheckBox _cbSaeAe9132Grade;
        /// <summary>
        /// Holds only two items, so its index maps to the BEnableThreshold flag rather than to a
        /// grade threshold.
        /// </summary>
        private ComboBox _comboBoxSaeAe9132;
        private CheckBox _cbSaeAe9132;
        private CheckBox _cbIsoIec29158Grade;
        private ComboBox _comboBoxIsoIec29158;
        private CheckBox _cbIsoIec29158;
        private CheckBox _cbIsoIec15415Grade;
        private ComboBox _comboBoxIsoIec15415;
        private CheckBox _cbDetailResult;
        private CheckBox _cbSemiT10Grade;
        private CheckBox _cbSemiT10;
        private Label _labelIsoIec15415Threshold;
        private Label _labelSaeAe9132Threshold;
        private Label _labelIsoIec29158Threshold;
        private CheckBox _cbJapanMedical;
        private Label _labelJapanMedicalThreshold;
        private ComboBox _comboBoxJapanMedical;
        private CheckBox _cbJapanMedicalGrade;
        private Label _labelDisplayGrade;
        /// <summary>
        /// Index 0 is the alphabetic grade style and index 1 the numeric one; the handler stores
        /// index + 1 in GradeExpress.
        /// </summary>
        private ComboBox _comboBoxDisplayGrade;
        private Label _labelIsoIec16022Threshold;
        private CheckBox _cbIsoIec16022Grade;
        private ComboBox _comboBoxIsoIec16022;
        private CheckBox _cbIsoIec16022;

        //*********変数定義終了*********

        //验证设定
        private Verifier.SetVerifyOpt _VerifyOpt;

        /// <summary>
        /// PrintVerificationViewクラスのデフォルトコンストラクタです。
        /// </summary>
        public PrintVerificationView() {
            //このコールは、Windows フォーム デザイナで必要です。
            InitializeComponent();

            // Set here because the designer code assigns an empty AppName.
            this._numericTextBoxStabilityScore.AppName = Program.ApplicationName;
            // 格式等级
            this._comboBoxIsoIec15415.Items.Clear();
            // Item order matters: index 0 is disable and indexes 1 to 4 are grades D to A, because
            // the load and change handlers convert between index and Threshold_E with a fixed
            // offset of one; for example index 2 (C) is stored as 3.
            this._comboBoxIsoIec15415.Items.AddRange(new object[] {
                Properties.Resources.CFG_DISABLE,
                Properties.Resources.GRADE_D,
                Properties.Resources.GRADE_C,
                Properties.Resources.GRADE_B,
                Properties.Resources.GRADE_A
            });

            // 格式等级
            this._comboBoxIsoIec29158.Items.Clear();
            this._comboBoxIsoIec29158.Items.AddRange(new object[] {
                Properties.Resources.CFG_DISABLE,
                Properties.Resources.GRADE_D,
                Properties.Resources.GRADE_C,
                Properties.Resources.GRADE_B,
                Properties.Resources.GRADE_A
            });

            // 格式等级
            this._comboBoxSaeAe9132.Items.Clear();
            // Disable at index 0 and Enable at index 1, matching the SelectedIndex == 1 test that
            // sets BEnableThreshold.
            this._comboBoxSaeAe9132.Items.AddRange(new object[] {
                Properties.Resources.CFG_DISABLE,
                Properties.Resources.CFG_ENABLE
            });

            // 格式等级
            this._comboBoxJapanMedical.Items.Clear();
            this._comboBoxJapanMedical.Items.AddRange(new object[] {
                Properties.Resources.CFG_DISABLE,
                Properties.Resources.GRADE_D,
                Properties.Resources.GRADE_C,
                Properties.Resources.GRADE_B,
                Properties.Resources.GRADE_A
            });

            // 格式等级
            this._comboBoxIsoIec16022.Items.Clear();
            this._comboBoxIsoIec16022.Items.AddRange(new object[] {
                Properties.Resources.CFG_DISABLE,
                Properties.Resources.GRADE_D,
                Properties.Resources.GRADE_C,
                Properties.Resources.GRADE_B,
                Properties.Resources.GRADE_A
            });

            // 显示等级
            this._comboBoxDisplayGrade.Items.Clear();
            // Alphabet lands at index 0 and Numeric at index 1; GradeExpress_E is stored as index
            // + 1, so these become 1 and 2.
            this._comboBoxDisplayGrade.Items.AddRange(new object[] {
                Properties.Resources.VFGRADE_ALPHERBET,
                Properties.Resources.VFGRADE_NUMBER
            });

            //设置语言
            SetLanControl();
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetLanControl() {
            // Only the exact string "en" switches to English; any other value keeps the resource
            // items from the constructor and the designer captions.
            if (AppConfig.Instance.Lan == "en") {
                // Loops over direct children only, which are the two group boxes; their inner
                // controls pick up the new font from them because the designer gives those
                // controls no font of their own.
                foreach (Control control in Controls) {
                    control.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                this._groupBoxStableScore.Text = "Matching Level Judgment";
                this._cbStableScore.Text = "Append matching level";
                this._labelStabilityScore.Text = "Verification threshold";
                this._rbStableScoreYes.Text = "Enable";
                this._rbStableScoreNo.Text = "Disable";
                this._groupBoxPrintVerification.Text = "Code quality verification";
                this._labelIsoIec16022Threshold.Text = "Verification threshold";
                this._cbIsoIec16022Grade.Text = "Append grade";
                this._labelDisplayGrade.Text = "Grade expression";
                this._labelJapanMedicalThreshold.Text = "Verification threshold";
                this._cbJapanMedicalGrade.Text = "Append grade";
                this._cbJapanMedical.Text = "Japanese Pharmaaceutical";
                this._labelSaeAe9132Threshold.Text = "Verification threshold";
                this._labelIsoIec29158Threshold.Text = "Verification threshold";
                this._labelIsoIec15415Threshold.Text = "Verification threshold";
                this._cbDetailResult.Text = "Append detailed verification result";
                this._cbSemiT10Grade.Text = "Append grade";
                this._cbSaeAe9132Grade.Text = "Append grade";
                this._cbIsoIec29158Grade.Text = "Append grade";
                this._cbIsoIec15415Grade.Text = "Append grade";

                // 格式等级
                this._comboBoxIsoIec15415.Items.Clear();
                // Replaces the resource items added in the constructor with English text in the
                // same order, so the index-to-threshold mapping is unchanged.
                this._comboBoxIsoIec15415.Items.AddRange(new object[] {
                    "Disable",
                    "D",
                    "C",
                    "B",
                    "A"
                });

                // 格式等级
                this._comboBoxIsoIec29158.Items.Clear();
                this._comboBoxIsoIec29158.Items.AddRange(new object[] {
                    "Disable",
                    "D",
                    "C",
                    "B",
                    "A"
                });

                // 格式等级
                this._comboBoxSaeAe9132.Items.Clear();
                this._comboBoxSaeAe9132.Items.AddRange(new object[] {
                    "Disable",
                    "Enable"
                });

                // 格式等级
                this._comboBoxJapanMedical.Items.Clear();
                this._comboBoxJapanMedical.Items.AddRange(new object[] {
                    "Disable",
                    "D",
                    "C",
                    "B",
                    "A"
                });

                // 格式等级
                this._comboBoxIsoIec16022.Items.Clear();
                this._comboBoxIsoIec16022.Items.AddRange(new object[] {
                    "Disable",
                    "D",
                    "C",
                    "B",
                    "A"
                });

                // 显示等级
                this._comboBoxDisplayGrade.Items.Clear();
                this._comboBoxDisplayGrade.Items.AddRange(new object[] {
                    "Alphabet",
                    "Numeric"
                });
            }
        }
        /// <summary>
        /// 加载成功后设置控件
        /// </summary>
        public override void OnLoadSucc() {
            // Reads the settings again each time loading succeeds; a null result leaves the
            // controls as they were and stops the handlers from writing any setting.
            _VerifyOpt = Reader.VerifyOpt();
            if (_VerifyOpt == null) return;

            // Because _VerifyOpt is already assigned, each control change below that alters a
            // value fires its handler, which writes the same value back and calls OnValueChanged;
            // setting No before Yes still leaves exactly one of the pair checked.
            this._rbStableScoreNo.Checked = !_VerifyOpt.BEnableMatchLevel.Value;
            this._rbStableScoreYes.Checked = _VerifyOpt.BEnableMatchLevel.Value;
            this._numericTextBoxStabilityScore.Value = _VerifyOpt.MatchLvlThreshold.Value;
            this._cbStableScore.Checked = _VerifyOpt.BAppendMatchLevel.Value;
            // 验证
            this._cbIsoIec15415.Checked = _VerifyOpt.Ver15415.Verify.Enable.Value;
            // Threshold_E counts from 1 for disable, so subtracting one gives the combo index; for
            // example a stored 5 selects index 4, grade A.
            this._comboBoxIsoIec15415.SelectedIndex = (int)_VerifyOpt.Ver15415.Threshold - 1;
            this._cbIsoIec15415Grade.Checked = _VerifyOpt.Ver15415.Verify.EnableAppendGrade.Value;
            // 验证
            this._cbIsoIec29158.Checked = _VerifyOpt.Ver29158.Verify.Enable.Value;
            this._comboBoxIsoIec29158.SelectedIndex = (int)_VerifyOpt.Ver29158.Threshold - 1;
            this._cbIsoIec29158Grade.Checked = _VerifyOpt.Ver29158.Verify.EnableAppendGrade.Value;
            // 验证
            this._cbSaeAe9132.Checked = _VerifyOpt.VerSAE.Verify.Enable.Value;
            // The SAE threshold is a flag, so true selects Enable at index 1 and false selects
            // Disable at index 0.
            this._comboBoxSaeAe9132.SelectedIndex = _VerifyOpt.VerSAE.BEnableThreshold.Value ? 1 : 0;
            this._cbSaeAe9132Grade.Checked = _VerifyOpt.VerSAE.Verify.EnableAppendGrade.Value;
            // 验证
            this._cbSemiT10.Checked = _VerifyOpt.VerSEMI.Enable.Value;
            // SEMI has no threshold combo; only its enable and append-grade flags are shown.
            this._cbSemiT10Grade.Checked = _VerifyOpt.VerSEMI.EnableAppendGrade.Value;
            // 验证
            this._cbJapanMedical.Checked = _VerifyOpt.VerJapanese.Verify.Enable.Value;
            this._comboBoxJapanMedical.SelectedIndex = (int)_VerifyOpt.VerJapanese.Threshold - 1;
            this._cbJapanMedicalGrade.Checked = _VerifyOpt.VerJapanese.Verify.EnableAppendGrade.Value;
            // 验证
            this._cbIsoIec16022.Checked = _VerifyOpt.Ver16022.Verify.Enable.Value;
            this._comboBoxIsoIec16022.SelectedIndex = (int)_VerifyOpt.Ver16022.Threshold - 1;
            this._cbIsoIec16022Grade.Checked = _VerifyOpt.Ver16022.Verify.EnableAppendGrade.Value;
            // 显示等级
            this._comboBoxDisplayGrade.SelectedIndex = (int)_VerifyOpt.GradeExpress - 1;
            // 详细验证
            this._cbDetailResult.Checked = _VerifyOpt.BAppendDetailResult.Value;

            UpdateControls();
        }

        /// <summary>
        /// 根据设定更新控件设定
        /// </summary>
        private void UpdateControls() {
        }


        #region IBindingView 成员

        /// <summary>
        /// 当需要终止编辑时触发，目前用于触发
        /// </summary>
        public void EndEdit() {

        }
        #endregion

        /// <summary>
        /// テキストボックスの値が変化した際に上位に通知する
        /// </summary>
        private void OnValueChanged() {
            // Runs before ValueChanged subscribers and is skipped when no handler is set; every
            // change from this view passes true.
            UploadVerificationHandler?.Invoke(true);

            // Raised with this view as sender and empty event arguments.
            _valueChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Both radio buttons share this handler, and one switch fires it twice, once for the
        /// button losing its check and once for the one gaining it.
        /// </summary>
        private void StableScore_CheckedChanged(object sender, EventArgs e) {
            // Acting only for the newly checked sender means one switch writes the setting and
            // notifies once.
            if (!DesignMode && (sender as RadioButton)?.Checked == true) {
                if (this._VerifyOpt == null) return;

                // Reads the Yes button rather than sender, so the flag is true only when Enable is
                // chosen.
                this._VerifyOpt.BEnableMatchLevel = this._rbStableScoreYes.Checked;
                this.OnValueChanged();
            }
        }

        private void _numericTextBoxStabilityScore_ValueChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                if (this._VerifyOpt == null) return;

                // The text box allows no decimals and tops out at 100000, so the int cast keeps
                // the whole value.
                this._VerifyOpt.MatchLvlThreshold = (int)this._numericTextBoxStabilityScore.Value;
                this.OnValueChanged();
            }
        }

        private void _numericTextBoxStabilityScore_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // 该标志为true就对应不让textbox移动焦点
            if (e.Cancel) {
                this.TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _cbStableScore_CheckedChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                // Unlike the other handlers, this one still calls OnValueChanged when no settings
                // object is loaded; only the write is skipped.
                if (_VerifyOpt != null) _VerifyOpt.BAppendMatchLevel = _cbStableScore.Checked;
                this.OnValueChanged();
            }
        }

        private void VerifierType_CheckedChanged(object sender, EventArgs e) {
            // Six enable check boxes share this handler; the pattern match filters out
            // non-CheckBox senders and binds chk for the comparisons below.
            if (DesignMode || !(sender is CheckBox chk))
                return;
            if (this._VerifyOpt == null) return;

            // Equals on controls compares references here, so each branch matches exactly one
            // field.
            if (chk.Equals(this._cbIsoIec15415)) {
                this._VerifyOpt.Ver15415.Verify.Enable = chk.Checked;
            } else if (chk.Equals(this._cbIsoIec29158)) {
                this._VerifyOpt.Ver29158.Verify.Enable = chk.Checked;
            } else if (chk.Equals(this._cbIsoIec16022)) {
                this._VerifyOpt.Ver16022.Verify.Enable = chk.Checked;
            } else if (chk.Equals(this._cbJapanMedical)) {
                this._VerifyOpt.VerJapanese.Verify.Enable = chk.Checked;
            } else if (chk.Equals(this._cbSaeAe9132)) {
                this._VerifyOpt.VerSAE.Verify.Enable = chk.Checked;
            } else if (chk.Equals(this._cbSemiT10)) {
                // SEMI's Enable flag sits directly on VerSEMI, not under a Verify member as for
                // the other standards.
                this._VerifyOpt.VerSEMI.Enable = chk.Checked;
            }
            // Reached even when the sender matches none of the branches, so in that case a
            // notification goes out without any write.
            OnValueChanged();
        }

        private void VerifyThreshold_SelectedIndexChanged(object sender, EventArgs e) {
            if (DesignMode || !(sender is ComboBox cmb))
                return;
            if (this._VerifyOpt == null) return;

            if (cmb.Equals(this._comboBoxIsoIec15415)) {
                // The cast binds before the addition, so the stored enum value is index + 1:
                // Disable (0) becomes 1 and A (4) becomes 5, the inverse of the - 1 in OnLoadSucc.
                this._VerifyOpt.Ver15415.Threshold = (Verifier.Threshold_E)cmb.SelectedIndex + 1;
            } else if (cmb.Equals(this._comboBoxIsoIec29158)) {
                this._VerifyOpt.Ver29158.Threshold = (Verifier.Threshold_E)cmb.SelectedIndex + 1;
            } else if (cmb.Equals(this._comboBoxSaeAe9132)) {
                // SAE stores a flag instead of a grade: index 1 (Enable) sets it true, index 0
                // sets it false.
                this._VerifyOpt.VerSAE.BEnableThreshold = cmb.SelectedIndex == 1;
            } else if (cmb.Equals(this._comboBoxJapanMedical)) {
                this._VerifyOpt.VerJapanese.Threshold = (Verifier.Threshold_E)cmb.SelectedIndex + 1;
            } else if (cmb.Equals(this._comboBoxIsoIec16022)) {
                this._VerifyOpt.Ver16022.Threshold = (Verifier.Threshold_E)cmb.SelectedIndex + 1;
            } else {
                // The display-grade combo has its own handler, so any other sender returns here
                // without notifying.
                return;
            }
            OnValueChanged();
        }

        /// <summary>
        /// Mirrors VerifierType_CheckedChanged for the six append-grade check boxes, but returns
        /// without notifying when the sender matches none of them.
        /// </summary>
        private void VerifyGrade_CheckedChanged(object sender, EventArgs e) {
            if (DesignMode || !(sender is CheckBox chk))
                return;
            if (this._VerifyOpt == null) return;

            if (chk.Equals(this._cbIsoIec15415Grade)) {
                this._VerifyOpt.Ver15415.Verify.EnableAppendGrade = chk.Checked;
            } else if (chk.Equals(this._cbIsoIec29158Grade)) {
                this._VerifyOpt.Ver29158.Verify.EnableAppendGrade = chk.Checked;
            } else if (chk.Equals(this._cbSaeAe9132Grade)) {
                this._VerifyOpt.VerSAE.Verify.EnableAppendGrade = chk.Checked;
            } else if (chk.Equals(this._cbSemiT10Grade)) {
                this._VerifyOpt.VerSEMI.EnableAppendGrade = chk.Checked;
            } else if (chk.Equals(this._cbJapanMedicalGrade)) {
                this._VerifyOpt.VerJapanese.Verify.EnableAppendGrade = chk.Checked;
            } else if (chk.Equals(this._cbIsoIec16022Grade)) {
                this._VerifyOpt.Ver16022.Verify.EnableAppendGrade = chk.Checked;
            } else {
                return;
            }
            OnValueChanged();
        }

        private void _cbDetailResult_CheckedChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                if (_VerifyOpt == null) return;
                // Detail results are one flag for all standards rather than one per standard.
                _VerifyOpt.BAppendDetailResult = _cbDetailResult.Checked;
                this.OnValueChanged();
            }
        }

        private void _comboBoxDisplayGrade_SelectedIndexChanged(object sender, EventArgs e) {
            if (!DesignMode) {
                if (_VerifyOpt == null) return;
                // Index 0 (Alphabet) stores 1 and index 1 (Numeric) stores 2, the inverse of the -
                // 1 applied in OnLoadSucc.
                _VerifyOpt.GradeExpress = (Verifier.SetVerifyOpt.Types.GradeExpress_E)(_comboBoxDisplayGrade.SelectedIndex + 1);
                this.OnValueChanged();
            }
        }

        /// <summary>
        /// リソースをクリーンアップする
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this._groupBoxStableScore = new System.Windows.Forms.GroupBox();
            this._cbStableScore = new System.Windows.Forms.CheckBox();
            this._numericTextBoxStabilityScore = new IDManager.ZComponent.NumericTextBox();
            this._labelStabilityScore = new System.Windows.Forms.Label();
            this._rbStableScoreYes = new System.Windows.Forms.RadioButton();
            this._rbStableScoreNo = new System.Windows.Forms.RadioButton();
            this._groupBoxPrintVerification = new System.Windows.Forms.GroupBox();
            this._labelIsoIec16022Threshold = new System.Windows.Forms.Label();
            this._cbIsoIec16022Grade = new System.Windows.Forms.CheckBox();
            this._comboBoxIsoIec16022 = new System.Windows.Forms.ComboBox();
            this._cbIsoIec16022 = new System.Windows.Forms.CheckBox();
            this._labelDisplayGrade = new System.Windows.Forms.Label();
            this._labelJapanMedicalThreshold = new System.Windows.Forms.Label();
            this._comboBoxDisplayGrade = new System.Windows.Forms.ComboBox();
            this._comboBoxJapanMedical = new System.Windows.Forms.ComboBox();
            this._cbJapanMedicalGrade = new System.Windows.Forms.CheckBox();
            this._cbJapanMedical = new System.Windows.Forms.CheckBox();
            this._labelSaeAe9132Threshold = new System.Windows.Forms.Label();
            this._labelIsoIec29158Threshold = new System.Windows.Forms.Label();
            this._labelIsoIec15415Threshold = new System.Windows.Forms.Label();
            this._cbDetailResult = new System.Windows.Forms.CheckBox();
            this._cbSemiT10Grade = new System.Windows.Forms.CheckBox();
            this._cbSemiT10 = new System.Windows.Forms.CheckBox();
            this._cbSaeAe9132Grade = new System.Windows.Forms.CheckBox();
            this._comboBoxSaeAe9132 = new System.Windows.Forms.ComboBox();
            this._cbSaeAe9132 = new System.Windows.Forms.CheckBox();
            this._cbIsoIec29158Grade = new System.Windows.Forms.CheckBox();
            this._comboBoxIsoIec29158 = new System.Windows.Forms.ComboBox();
            this._cbIsoIec29158 = new System.Windows.Forms.CheckBox();
            this._cbIsoIec15415Grade = new System.Windows.Forms.CheckBox();
            this._comboBoxIsoIec15415 = new System.Windows.Forms.ComboBox();
            this._cbIsoIec15415 = new System.Windows.Forms.CheckBox();
            this._groupBoxStableScore.SuspendLayout();
            this._groupBoxPrintVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxStableScore
            // 
            this._groupBoxStableScore.Controls.Add(this._cbStableScore);
            this._groupBoxStableScore.Controls.Add(this._numericTextBoxStabilityScore);
            this._groupBoxStableScore.Controls.Add(this._labelStabilityScore);
            this._groupBoxStableScore.Controls.Add(this._rbStableScoreYes);
            this._groupBoxStableScore.Controls.Add(this._rbStableScoreNo);
            this._groupBoxStableScore.Location = new System.Drawing.Point(4, 3);
            this._groupBoxStableScore.Name = "_groupBoxStableScore";
            this._groupBoxStableScore.Size = new System.Drawing.Size(678, 50);
            this._groupBoxStableScore.TabIndex = 0;
            this._groupBoxStableScore.TabStop = false;
            this._groupBoxStableScore.Text = "匹配判定";
            // 
            // _cbStableScore
            // 
            this._cbStableScore.AutoSize = true;
            this._cbStableScore.Location = new System.Drawing.Point(501, 20);
            this._cbStableScore.Name = "_cbStableScore";
            this._cbStableScore.Size = new System.Drawing.Size(96, 16);
            this._cbStableScore.TabIndex = 4;
            this._cbStableScore.Text = "添加匹配水平";
            this._cbStableScore.UseVisualStyleBackColor = true;
            this._cbStableScore.CheckedChanged += new System.EventHandler(this._cbStableScore_CheckedChanged);
            // 
            // _numericTextBoxStabilityScore
            // 
            this._numericTextBoxStabilityScore.AllowMinus = true;
            this._numericTextBoxStabilityScore.AppName = "";
            this._numericTextBoxStabilityScore.DecimalPlaces = 0;
            this._numericTextBoxStabilityScore.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._numericTextBoxStabilityScore.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericTextBoxStabilityScore.Limit = IDManager.ZComponent.LimitType.HalfAlphaNumeric;
            this._numericTextBoxStabilityScore.Location = new System.Drawing.Point(402, 18);
            this._numericTextBoxStabilityScore.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._numericTextBoxStabilityScore.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._numericTextBoxStabilityScore.Name = "_numericTextBoxStabilityScore";
            this._numericTextBoxStabilityScore.Size = new System.Drawing.Size(80, 19);
            this._numericTextBoxStabilityScore.TabIndex = 3;
            this._numericTextBoxStabilityScore.Text = "0";
            this._numericTextBoxStabilityScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._numericTextBoxStabilityScore.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._numericTextBoxStabilityScore.ValueChanged += new System.EventHandler(this._numericTextBoxStabilityScore_ValueChanged);
            this._numericTextBoxStabilityScore.Validating += new System.ComponentModel.CancelEventHandler(this._numericTextBoxStabilityScore_Validating);
            // 
            // _labelStabilityScore
            // 
            this._labelStabilityScore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._labelStabilityScore.Location = new System.Drawing.Point(235, 20);
            this._labelStabilityScore.Name = "_labelStabilityScore";
            this._labelStabilityScore.Size = new System.Drawing.Size(159, 18);
            this._labelStabilityScore.TabIndex = 2;
            this._labelStabilityScore.Text = "评估结果的阈值";
            this._labelStabilityScore.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _rbStableScoreYes
            // 
            this._rbStableScoreYes.AutoSize = true;
            this._rbStableScoreYes.Location = new System.Drawing.Point(113, 20);
            this._rbStableScoreYes.Name = "_rbStableScoreYes";
            this._rbStableScoreYes.Size = new System.Drawing.Size(47, 16);
            this._rbStableScoreYes.TabIndex = 1;
            this._rbStableScoreYes.TabStop = true;
            this._rbStableScoreYes.Text = "启用";
            this._rbStableScoreYes.UseVisualStyleBackColor = true;
            this._rbStableScoreYes.CheckedChanged += new System.EventHandler(this.StableScore_CheckedChanged);
            // 
            // _rbStableScoreNo
            // 
            this._rbStableScoreNo.AutoSize = true;
            this._rbStableScoreNo.Location = new System.Drawing.Point(19, 20);
            this._rbStableScoreNo.Name = "_rbStableScoreNo";
            this._rbStableScoreNo.Size = new System.Drawing.Size(47, 16);
            this._rbStableScoreNo.TabIndex = 0;
            this._rbStableScoreNo.TabStop = true;
            this._rbStableScoreNo.Text = "禁用";
            this._rbStableScoreNo.UseVisualStyleBackColor = true;
            this._rbStableScoreNo.CheckedChanged += new System.EventHandler(this.StableScore_CheckedChanged);
            // 
            // _groupBoxPrintVerification
            // 
            this._groupBoxPrintVerification.Controls.Add(this._labelIsoIec16022Threshold);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec16022Grade);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxIsoIec16022);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec16022);
            this._groupBoxPrintVerification.Controls.Add(this._labelDisplayGrade);
            this._groupBoxPrintVerification.Controls.Add(this._labelJapanMedicalThreshold);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxDisplayGrade);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxJapanMedical);
            this._groupBoxPrintVerification.Controls.Add(this._cbJapanMedicalGrade);
            this._groupBoxPrintVerification.Controls.Add(this._cbJapanMedical);
            this._groupBoxPrintVerification.Controls.Add(this._labelSaeAe9132Threshold);
            this._groupBoxPrintVerification.Controls.Add(this._labelIsoIec29158Threshold);
            this._groupBoxPrintVerification.Controls.Add(this._labelIsoIec15415Threshold);
            this._groupBoxPrintVerification.Controls.Add(this._cbDetailResult);
            this._groupBoxPrintVerification.Controls.Add(this._cbSemiT10Grade);
            this._groupBoxPrintVerification.Controls.Add(this._cbSemiT10);
            this._groupBoxPrintVerification.Controls.Add(this._cbSaeAe9132Grade);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxSaeAe9132);
            this._groupBoxPrintVerification.Controls.Add(this._cbSaeAe9132);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec29158Grade);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxIsoIec29158);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec29158);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec15415Grade);
            this._groupBoxPrintVerification.Controls.Add(this._comboBoxIsoIec15415);
            this._groupBoxPrintVerification.Controls.Add(this._cbIsoIec15415);
            this._groupBoxPrintVerification.Location = new System.Drawing.Point(4, 60);
            this._groupBoxPrintVerification.Name = "_groupBoxPrintVerification";
            this._groupBoxPrintVerification.Size = new System.Drawing.Size(678, 227);
            this._groupBoxPrintVerification.TabIndex = 1;
            this._groupBoxPrintVerification.TabStop = false;
            this._groupBoxPrintVerification.Text = "刻印验证";
            // 
            // _labelIsoIec16022Threshold
            // 
            this._labelIsoIec16022Threshold.Enabled = false;
            this._labelIsoIec16022Threshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelIsoIec16022Threshold.Location = new System.Drawing.Point(306, 152);
            this._labelIsoIec16022Threshold.Name = "_labelIsoIec16022Threshold";
            this._labelIsoIec16022Threshold.Size = new System.Drawing.Size(120, 16);
            this._labelIsoIec16022Threshold.TabIndex = 20;
            this._labelIsoIec16022Threshold.Text = "评估结果的阈值";
            this._labelIsoIec16022Threshold.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbIsoIec16022Grade
            // 
            this._cbIsoIec16022Grade.AutoSize = true;
            this._cbIsoIec16022Grade.Enabled = false;
            this._cbIsoIec16022Grade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbIsoIec16022Grade.Location = new System.Drawing.Point(544, 151);
            this._cbIsoIec16022Grade.Name = "_cbIsoIec16022Grade";
            this._cbIsoIec16022Grade.Size = new System.Drawing.Size(72, 16);
            this._cbIsoIec16022Grade.TabIndex = 22;
            this._cbIsoIec16022Grade.Text = "添加等级";
            this._cbIsoIec16022Grade.UseVisualStyleBackColor = true;
            this._cbIsoIec16022Grade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _comboBoxIsoIec16022
            // 
            this._comboBoxIsoIec16022.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxIsoIec16022.Enabled = false;
            this._comboBoxIsoIec16022.FormattingEnabled = true;
            this._comboBoxIsoIec16022.Location = new System.Drawing.Point(432, 149);
            this._comboBoxIsoIec16022.Name = "_comboBoxIsoIec16022";
            this._comboBoxIsoIec16022.Size = new System.Drawing.Size(100, 20);
            this._comboBoxIsoIec16022.TabIndex = 21;
            this._comboBoxIsoIec16022.SelectedIndexChanged += new System.EventHandler(this.VerifyThreshold_SelectedIndexChanged);
            // 
            // _cbIsoIec16022
            // 
            this._cbIsoIec16022.AutoSize = true;
            this._cbIsoIec16022.Enabled = false;
            this._cbIsoIec16022.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbIsoIec16022.Location = new System.Drawing.Point(19, 151);
            this._cbIsoIec16022.Name = "_cbIsoIec16022";
            this._cbIsoIec16022.Size = new System.Drawing.Size(100, 16);
            this._cbIsoIec16022.TabIndex = 19;
            this._cbIsoIec16022.Text = "ISO/IEC 16022";
            this._cbIsoIec16022.UseVisualStyleBackColor = true;
            this._cbIsoIec16022.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // _labelDisplayGrade
            // 
            this._labelDisplayGrade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelDisplayGrade.Location = new System.Drawing.Point(443, 181);
            this._labelDisplayGrade.Name = "_labelDisplayGrade";
            this._labelDisplayGrade.Size = new System.Drawing.Size(103, 16);
            this._labelDisplayGrade.TabIndex = 23;
            this._labelDisplayGrade.Text = "等级标记";
            // 
            // _labelJapanMedicalThreshold
            // 
            this._labelJapanMedicalThreshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelJapanMedicalThreshold.Location = new System.Drawing.Point(306, 126);
            this._labelJapanMedicalThreshold.Name = "_labelJapanMedicalThreshold";
            this._labelJapanMedicalThreshold.Size = new System.Drawing.Size(120, 16);
            this._labelJapanMedicalThreshold.TabIndex = 16;
            this._labelJapanMedicalThreshold.Text = "评估结果的阈值";
            this._labelJapanMedicalThreshold.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _comboBoxDisplayGrade
            // 
            this._comboBoxDisplayGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxDisplayGrade.FormattingEnabled = true;
            this._comboBoxDisplayGrade.Location = new System.Drawing.Point(552, 178);
            this._comboBoxDisplayGrade.Name = "_comboBoxDisplayGrade";
            this._comboBoxDisplayGrade.Size = new System.Drawing.Size(100, 20);
            this._comboBoxDisplayGrade.TabIndex = 24;
            this._comboBoxDisplayGrade.SelectedIndexChanged += new System.EventHandler(this._comboBoxDisplayGrade_SelectedIndexChanged);
            // 
            // _comboBoxJapanMedical
            // 
            this._comboBoxJapanMedical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxJapanMedical.FormattingEnabled = true;
            this._comboBoxJapanMedical.Location = new System.Drawing.Point(432, 123);
            this._comboBoxJapanMedical.Name = "_comboBoxJapanMedical";
            this._comboBoxJapanMedical.Size = new System.Drawing.Size(100, 20);
            this._comboBoxJapanMedical.TabIndex = 17;
            this._comboBoxJapanMedical.SelectedIndexChanged += new System.EventHandler(this.VerifyThreshold_SelectedIndexChanged);
            // 
            // _cbJapanMedicalGrade
            // 
            this._cbJapanMedicalGrade.AutoSize = true;
            this._cbJapanMedicalGrade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbJapanMedicalGrade.Location = new System.Drawing.Point(544, 125);
            this._cbJapanMedicalGrade.Name = "_cbJapanMedicalGrade";
            this._cbJapanMedicalGrade.Size = new System.Drawing.Size(72, 16);
            this._cbJapanMedicalGrade.TabIndex = 18;
            this._cbJapanMedicalGrade.Text = "添加等级";
            this._cbJapanMedicalGrade.UseVisualStyleBackColor = true;
            this._cbJapanMedicalGrade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _cbJapanMedical
            // 
            this._cbJapanMedical.AutoSize = true;
            this._cbJapanMedical.Location = new System.Drawing.Point(19, 125);
            this._cbJapanMedical.Name = "_cbJapanMedical";
            this._cbJapanMedical.Size = new System.Drawing.Size(96, 16);
            this._cbJapanMedical.TabIndex = 14;
            this._cbJapanMedical.Text = "日本医疗用品";
            this._cbJapanMedical.UseVisualStyleBackColor = true;
            this._cbJapanMedical.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // _labelSaeAe9132Threshold
            // 
            this._labelSaeAe9132Threshold.Enabled = false;
            this._labelSaeAe9132Threshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelSaeAe9132Threshold.Location = new System.Drawing.Point(306, 74);
            this._labelSaeAe9132Threshold.Name = "_labelSaeAe9132Threshold";
            this._labelSaeAe9132Threshold.Size = new System.Drawing.Size(120, 16);
            this._labelSaeAe9132Threshold.TabIndex = 9;
            this._labelSaeAe9132Threshold.Text = "评估结果的阈值";
            this._labelSaeAe9132Threshold.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelIsoIec29158Threshold
            // 
            this._labelIsoIec29158Threshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelIsoIec29158Threshold.Location = new System.Drawing.Point(306, 48);
            this._labelIsoIec29158Threshold.Name = "_labelIsoIec29158Threshold";
            this._labelIsoIec29158Threshold.Size = new System.Drawing.Size(120, 16);
            this._labelIsoIec29158Threshold.TabIndex = 5;
            this._labelIsoIec29158Threshold.Text = "评估结果的阈值";
            this._labelIsoIec29158Threshold.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _labelIsoIec15415Threshold
            // 
            this._labelIsoIec15415Threshold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._labelIsoIec15415Threshold.Location = new System.Drawing.Point(306, 22);
            this._labelIsoIec15415Threshold.Name = "_labelIsoIec15415Threshold";
            this._labelIsoIec15415Threshold.Size = new System.Drawing.Size(120, 16);
            this._labelIsoIec15415Threshold.TabIndex = 1;
            this._labelIsoIec15415Threshold.Text = "评估结果的阈值";
            this._labelIsoIec15415Threshold.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _cbDetailResult
            // 
            this._cbDetailResult.AutoSize = true;
            this._cbDetailResult.Location = new System.Drawing.Point(445, 204);
            this._cbDetailResult.Name = "_cbDetailResult";
            this._cbDetailResult.Size = new System.Drawing.Size(96, 16);
            this._cbDetailResult.TabIndex = 25;
            this._cbDetailResult.Text = "添加详细结果";
            this._cbDetailResult.UseVisualStyleBackColor = true;
            this._cbDetailResult.CheckedChanged += new System.EventHandler(this._cbDetailResult_CheckedChanged);
            // 
            // _cbSemiT10Grade
            // 
            this._cbSemiT10Grade.AutoSize = true;
            this._cbSemiT10Grade.Enabled = false;
            this._cbSemiT10Grade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSemiT10Grade.Location = new System.Drawing.Point(544, 99);
            this._cbSemiT10Grade.Name = "_cbSemiT10Grade";
            this._cbSemiT10Grade.Size = new System.Drawing.Size(72, 16);
            this._cbSemiT10Grade.TabIndex = 13;
            this._cbSemiT10Grade.Text = "添加等级";
            this._cbSemiT10Grade.UseVisualStyleBackColor = true;
            this._cbSemiT10Grade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _cbSemiT10
            // 
            this._cbSemiT10.AutoSize = true;
            this._cbSemiT10.Enabled = false;
            this._cbSemiT10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSemiT10.Location = new System.Drawing.Point(19, 99);
            this._cbSemiT10.Name = "_cbSemiT10";
            this._cbSemiT10.Size = new System.Drawing.Size(103, 16);
            this._cbSemiT10.TabIndex = 12;
            this._cbSemiT10.Text = "SEMI T10-0701";
            this._cbSemiT10.UseVisualStyleBackColor = true;
            this._cbSemiT10.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // _cbSaeAe9132Grade
            // 
            this._cbSaeAe9132Grade.AutoSize = true;
            this._cbSaeAe9132Grade.Enabled = false;
            this._cbSaeAe9132Grade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSaeAe9132Grade.Location = new System.Drawing.Point(544, 73);
            this._cbSaeAe9132Grade.Name = "_cbSaeAe9132Grade";
            this._cbSaeAe9132Grade.Size = new System.Drawing.Size(72, 16);
            this._cbSaeAe9132Grade.TabIndex = 11;
            this._cbSaeAe9132Grade.Text = "添加等级";
            this._cbSaeAe9132Grade.UseVisualStyleBackColor = true;
            this._cbSaeAe9132Grade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _comboBoxSaeAe9132
            // 
            this._comboBoxSaeAe9132.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxSaeAe9132.Enabled = false;
            this._comboBoxSaeAe9132.FormattingEnabled = true;
            this._comboBoxSaeAe9132.Location = new System.Drawing.Point(432, 71);
            this._comboBoxSaeAe9132.Name = "_comboBoxSaeAe9132";
            this._comboBoxSaeAe9132.Size = new System.Drawing.Size(100, 20);
            this._comboBoxSaeAe9132.TabIndex = 10;
            this._comboBoxSaeAe9132.SelectedIndexChanged += new System.EventHandler(this.VerifyThreshold_SelectedIndexChanged);
            // 
            // _cbSaeAe9132
            // 
            this._cbSaeAe9132.AutoSize = true;
            this._cbSaeAe9132.Enabled = false;
            this._cbSaeAe9132.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbSaeAe9132.Location = new System.Drawing.Point(19, 73);
            this._cbSaeAe9132.Name = "_cbSaeAe9132";
            this._cbSaeAe9132.Size = new System.Drawing.Size(89, 16);
            this._cbSaeAe9132.TabIndex = 8;
            this._cbSaeAe9132.Text = "SAE AS9132";
            this._cbSaeAe9132.UseVisualStyleBackColor = true;
            this._cbSaeAe9132.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // _cbIsoIec29158Grade
            // 
            this._cbIsoIec29158Grade.AutoSize = true;
            this._cbIsoIec29158Grade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbIsoIec29158Grade.Location = new System.Drawing.Point(544, 47);
            this._cbIsoIec29158Grade.Name = "_cbIsoIec29158Grade";
            this._cbIsoIec29158Grade.Size = new System.Drawing.Size(72, 16);
            this._cbIsoIec29158Grade.TabIndex = 7;
            this._cbIsoIec29158Grade.Text = "添加等级";
            this._cbIsoIec29158Grade.UseVisualStyleBackColor = true;
            this._cbIsoIec29158Grade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _comboBoxIsoIec29158
            // 
            this._comboBoxIsoIec29158.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxIsoIec29158.FormattingEnabled = true;
            this._comboBoxIsoIec29158.Location = new System.Drawing.Point(432, 45);
            this._comboBoxIsoIec29158.Name = "_comboBoxIsoIec29158";
            this._comboBoxIsoIec29158.Size = new System.Drawing.Size(100, 20);
            this._comboBoxIsoIec29158.TabIndex = 6;
            this._comboBoxIsoIec29158.SelectedIndexChanged += new System.EventHandler(this.VerifyThreshold_SelectedIndexChanged);
            // 
            // _cbIsoIec29158
            // 
            this._cbIsoIec29158.AutoSize = true;
            this._cbIsoIec29158.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbIsoIec29158.Location = new System.Drawing.Point(19, 47);
            this._cbIsoIec29158.Name = "_cbIsoIec29158";
            this._cbIsoIec29158.Size = new System.Drawing.Size(217, 16);
            this._cbIsoIec29158.TabIndex = 4;
            this._cbIsoIec29158.Text = "ISO/IEC TR 29158(AIM DPM-1-2006)";
            this._cbIsoIec29158.UseVisualStyleBackColor = true;
            this._cbIsoIec29158.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // _cbIsoIec15415Grade
            // 
            this._cbIsoIec15415Grade.AutoSize = true;
            this._cbIsoIec15415Grade.Location = new System.Drawing.Point(544, 21);
            this._cbIsoIec15415Grade.Name = "_cbIsoIec15415Grade";
            this._cbIsoIec15415Grade.Size = new System.Drawing.Size(72, 16);
            this._cbIsoIec15415Grade.TabIndex = 3;
            this._cbIsoIec15415Grade.Text = "添加等级";
            this._cbIsoIec15415Grade.UseVisualStyleBackColor = true;
            this._cbIsoIec15415Grade.CheckedChanged += new System.EventHandler(this.VerifyGrade_CheckedChanged);
            // 
            // _comboBoxIsoIec15415
            // 
            this._comboBoxIsoIec15415.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxIsoIec15415.FormattingEnabled = true;
            this._comboBoxIsoIec15415.Location = new System.Drawing.Point(432, 19);
            this._comboBoxIsoIec15415.Name = "_comboBoxIsoIec15415";
            this._comboBoxIsoIec15415.Size = new System.Drawing.Size(100, 20);
            this._comboBoxIsoIec15415.TabIndex = 2;
            this._comboBoxIsoIec15415.SelectedIndexChanged += new System.EventHandler(this.VerifyThreshold_SelectedIndexChanged);
            // 
            // _cbIsoIec15415
            // 
            this._cbIsoIec15415.AutoSize = true;
            this._cbIsoIec15415.Location = new System.Drawing.Point(19, 21);
            this._cbIsoIec15415.Name = "_cbIsoIec15415";
            this._cbIsoIec15415.Size = new System.Drawing.Size(100, 16);
            this._cbIsoIec15415.TabIndex = 0;
            this._cbIsoIec15415.Text = "ISO/IEC 15415";
            this._cbIsoIec15415.UseVisualStyleBackColor = true;
            this._cbIsoIec15415.CheckedChanged += new System.EventHandler(this.VerifierType_CheckedChanged);
            // 
            // PrintVerificationView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._groupBoxPrintVerification);
            this.Controls.Add(this._groupBoxStableScore);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "PrintVerificationView";
            this.Size = new System.Drawing.Size(689, 292);
            this._groupBoxStableScore.ResumeLayout(false);
            this._groupBoxStableScore.PerformLayout();
            this._groupBoxPrintVerification.ResumeLayout(false);
            this._groupBoxPrintVerification.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region IBindingView 成员(未使用)
        /// <summary>
        /// These explicit interface members forward to the inherited Control.Name and TabIndex, so
        /// callers working through IBindingView read and change the control's own properties.
        /// </summary>
        string IBindingView.Name {
            get {
                return this.Name;
            }
            set {
                this.Name = value;
            }
        }
        int IBindingView.TabIndex {
            get {
                return this.TabIndex;
            }
            set {
                this.TabIndex = value;
            }
        }
        #endregion
    }
}
