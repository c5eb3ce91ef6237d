/*
 * Lets the user edit a reader's data-output options: which extra items are added to each read
 * result, whether a script is used and what it says, and two byte sequences typed as ASCII or hex.
 * OnLoadSucc takes the data-format and verification option objects from the reader's config and
 * copies them into the controls; until then the handlers only refresh the preview. After that,
 * each checkbox or textbox change is written straight into the data-format object and passed
 * through OnValueChanged. OnValueChanged notifies the host and rebuilds the read-only preview of
 * the output layout. Validating handlers check each hex box when focus leaves its pair and raise
 * TabControlManaging on failure.
 */
using Google.Protobuf;
using IDManager.CommonUtility;
using IDManager.DAL;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixtelin.Reader.Datafmt;
using Ixtelin.Reader.Verifier;
using IDManager.ZComponent;
using IDManager.Common;

namespace IDManager.View.Operation 
{ 	 
	/// <summary>
	/// A user control bound to one reader's settings. Reader, Initialize, OnLoadSucc and
	/// UploadDataEditHandler come from the base class, and IBindingView is met by the explicit Name
	/// and TabIndex members at the end.
	/// </summary>
	internal class DataEditView : IDManager.DAL.IBaseCtrl,IBindingView
	{
        /// <summary>
        /// Both events start with an empty delegate so they are never null. AfterValidating invokes
        /// TabControlManaging without a null check and depends on this.
        /// </summary>
        public event EventHandler ValueChanged = delegate { };
        public event EventHandler TabControlManaging = delegate { };

        #region field
        /// <summary>
        /// Instance helper that mirrors text between each ASCII box and its hex partner; converting
        /// to and from bytes uses BinaryConverter's static methods.
        /// </summary>
        BinaryConverter _converter = new BinaryConverter();
        /// <summary>
        /// Verification options from the reader config. They decide which score checkboxes are
        /// enabled and which scores the preview lists, and are null before OnLoadSucc or when the
        /// config has none.
        /// </summary>
        private SetVerifyOpt _VerfyOpt;
        /// <summary>
        /// Data-format options taken from the reader config in OnLoadSucc. Every handler writes its
        /// edit directly into this object, so there is no separate commit step.
        /// </summary>
        private DataFormatOpt _DataFormatOpt;
        #region AddInfo
        private GroupBox _gbAddInfo;
        private CheckBox _cbAddSymId;
        private CheckBox _cbAddCodeType;
        private CheckBox _cbAddDate;
        private CheckBox _cbAddUEC;
        private CheckBox _cbAddCodeCenter;
        private CheckBox _cbAddCodeVertex;
        private CheckBox _cbAddReadTime;
        private CheckBox _cbAddScan;
        private CheckBox _cbAddBank;
        /// <summary>
        /// Read-only preview of the output layout, rebuilt by UpdateAddInfoFormat.
        /// </summary>
        private TextBox _tbFormat;
        private Label _lbFormat;
        private CheckBox _cbAddFileName;
        private GroupBox _gbMisc;
        private GroupBox _gbMasterSlaveInformation;
        private GroupBox _gbMarkCheckResult;
        private GroupBox _gbPositionInformation;
        private GroupBox _gbTactInformation;
        private GroupBox _gbCodeInformation;
        private CheckBox _cbAddMSLID;
        private CheckBox _cbAddGroupName;
        private CheckBox _cbAddSemiScore;
        private CheckBox _cbAddSAEScore;
        private CheckBox _cbAdd29158Score;
        private CheckBox _cbAddISO15415Score;
        private CheckBox _cbAddStableScore;
        #endregion AddInfo

        #region DataEdit
        private GroupBox _gbDataEdit;
        private CheckBox _cbUseScript;
        private CheckBox _cbJapanMedical;
        #endregion DataEdit

        #region Format
        private DoubleBufferedGroupBox _groupBoxFormat;
        #region DelimiterFormat
        /// <summary>
        /// The delimiter ASCII/hex pair edits InterDelimiter. It is validated with FF allowed and
        /// is not refused when empty.
        /// </summary>
        private DoubleBufferedGroupBox _groupBoxDelimiter;
        private Label _lbHostDelimiterHex;
        private LimitedTextBox _tbHostDelimiterAscii;
        private LimitedTextBox _tbHostDelimiterHex;
        private Label _lbHostDelimiterAscii;
        #endregion DelimiterFormat

        #region SplitCharFormat
        /// <summary>
        /// The separator ASCII/hex pair edits PartitionMark. Initialize limits it to one byte, and
        /// it must be non-empty when focus leaves it.
        /// </summary>
        private DoubleBufferedGroupBox _groupBoxSepChar;
        private LimitedTextBox _tbHostSepCharAscii;
        private LimitedTextBox _tbHostSepCharHex;
        private Label _lbHostSepCharHex;
        private Label _lbHostSepCharAscii;
        #endregion SplitCharFormat
        #endregion Format
        private Button _btnEditJS;
        private CheckBox _cbAddIsoIec16022Score;

        #endregion

        #region constructor
        /// <summary>
        /// The designer setup runs first so the controls exist, then the captions are set from
        /// resources. SetLanControl runs last so its English captions replace them when the
        /// language is English.
        /// </summary>
        public DataEditView()
        {
            this.InitializeComponent();
            // Checkbox captions are trimmed of surrounding whitespace; the three format group
            // titles below are used as stored.
            this._cbAddCodeType.Text = Properties.Resources.RH0_CODE_KIND.Trim();
            this._cbAddSymId.Text = Properties.Resources.ALL_RH0_DATA_SYMBOL.Trim();
            this._cbAddScan.Text = Properties.Resources.ALL_RH0_DATA_SCAN.Trim();
            this._cbAddReadTime.Text = Properties.Resources.ALL_RH0_DATA_READTIME.Trim();
            this._cbAddBank.Text = Properties.Resources.ALL_RH0_DATA_BANK.Trim();
            this._cbAddCodeVertex.Text = Properties.Resources.ALL_RH0_DATA_APEX.Trim();
            this._cbAddCodeCenter.Text = Properties.Resources.ALL_RH0_DATA_CENTER.Trim();
            this._cbAddStableScore.Text = Properties.Resources.ALL_RH0_DATA_MATCH.Trim();
            this._cbAddGroupName.Text = Properties.Resources.ALL_RH0_DATA_GROUP.Trim();
            this._cbAddMSLID.Text = Properties.Resources.ALL_RH0_DATA_MSLID.Trim();
            this._cbAddUEC.Text = Properties.Resources.ALL_RH0_DATA_UEC.Trim();
            this._cbAddDate.Text = Properties.Resources.ALL_RH0_DATA_TIME.Trim();
            this._cbAddFileName.Text = Properties.Resources.ALL_RH0_DATA_PICNAME.Trim();
            this._groupBoxFormat.Text = Properties.Resources.ALL_RH0_FORMAT;
            this._groupBoxSepChar.Text = Properties.Resources.ALL_RH0_FORMAT_SPLITCHAR;
            this._groupBoxDelimiter.Text = Properties.Resources.ALL_RH0_FORMAT_DELIM;
            this.SetLanControl();
        }
        #endregion constructor

        #region 多语言
        private void SetLanControl()
        {
            // Only the exact value "en" switches to English; any other value keeps the resource
            // and designer captions.
            var lan = IDManager.Common.AppConfig.Instance.Lan;
            if (lan == "en")
            {
                // Only direct children get Arial. Nested controls inherit it unless their own Font
                // was set, since Font is an ambient property.
                foreach (Control control in this.Controls)
                {
                    control.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }

                this._cbAddCodeType.Text = "Symbology";
                this._cbAddSymId.Text = "Symbology identifier";
                this._cbAddScan.Text = "Scan count";
                this._cbAddReadTime.Text = "Read time";
                this._cbAddBank.Text = "Parameter bank";
                this._cbAddCodeVertex.Text = "Code vertex";
                this._cbAddCodeCenter.Text = "Code center";
                this._cbAddStableScore.Text = "Matching level";
                this._cbAddGroupName.Text = "Group Name";
                this._cbAddMSLID.Text = "Master/Slave ID";
                this._cbAddUEC.Text = "Unused Error Correction(UEC)";
                this._cbAddDate.Text = "Time";
                this._cbAddFileName.Text = "Image file name";
                this._groupBoxFormat.Text = "Format";
                this._groupBoxSepChar.Text = "Inter-delimiter";
                this._groupBoxDelimiter.Text = "Partition mark";
                // Group titles, the label and the button are changed only here; in other languages
                // they keep their designer captions.
                this._gbAddInfo.Text = "Additional Information";
                this._cbJapanMedical.Text = "Japanese Pharmaceutical";
                this._gbMisc.Text = "Misc";
                this._gbMasterSlaveInformation.Text = "Master/Slave Details";
                this._gbMarkCheckResult.Text = "Marking Verification Result";
                this._gbPositionInformation.Text = "Position Details";
                this._gbTactInformation.Text = "Reading Details ";
                this._gbCodeInformation.Text = "Code Information";
                this._lbFormat.Text = "Read Data Format";
                this._gbDataEdit.Text = "Edit Data";
                this._btnEditJS.Text = "Edit";
                this._cbUseScript.Text = "Use script";
            }
        }
        #endregion

        #region Initialize
        public override void Initialize(IDManager.DAL.Reader setting)
        {
            base.Initialize(setting);

            //MaxLength
            this._tbHostSepCharAscii.MaxLength = 1;
            // Each hex limit is twice its ASCII limit because each byte shows as two hex digits:
            // one byte for the separator, 64 for the delimiter.
            this._tbHostSepCharHex.MaxLength = 2;
            this._tbHostDelimiterAscii.MaxLength = 64;
            this._tbHostDelimiterHex.MaxLength = 128;
        }

        /// <summary>
        /// Called once the reader settings are loaded. Both option objects are read through
        /// null-conditional chains, so a missing reader or config leaves them null.
        /// </summary>
        public override void OnLoadSucc()
        {
            //Data format Opt
            this._DataFormatOpt = this.Reader?.NormalConfig()?.FormatOpt?.DataFormat;

            //Verify Opt
            this._VerfyOpt = this.Reader?.NormalConfig()?.VerifyOpt;
            // Everything below needs the data-format options; without them the checkboxes and
            // separator boxes keep their designer defaults. The verify options are read first and
            // may be null; UpdateControls then leaves the verification checkboxes as they are.
            if (this._DataFormatOpt == null) return;

            // Setting Checked on a box whose state changes raises its CheckedChanged handler,
            // which writes the same flag back and runs OnValueChanged, so loading can itself raise
            // ValueChanged. Each flag is read through .Value with no check for a missing value.
            this._cbUseScript.Checked = this._DataFormatOpt.BUseScrpit.Value;
            this._cbAddCodeType.Checked = this._DataFormatOpt.DataItemOpt.BAddSymbology.Value;
            this._cbAddSymId.Checked = this._DataFormatOpt.DataItemOpt.BAddSymbologyId.Value;
            this._cbAddScan.Checked = this._DataFormatOpt.DataItemOpt.BAddScanCnt.Value;
            this._cbAddReadTime.Checked = this._DataFormatOpt.DataItemOpt.BAddReadTime.Value;
            this._cbAddBank.Checked = this._DataFormatOpt.DataItemOpt.BAddBankId.Value;
            this._cbAddCodeVertex.Checked = this._DataFormatOpt.DataItemOpt.BAddCodeVertex.Value;
            this._cbAddCodeCenter.Checked = this._DataFormatOpt.DataItemOpt.BAddCodeCenter.Value;
            this._cbAddStableScore.Checked = this._DataFormatOpt.DataItemOpt.BAddMatchLevel.Value;
            this._cbAddISO15415Score.Checked = this._DataFormatOpt.DataItemOpt.BAddVer15415.Value;
            this._cbAdd29158Score.Checked = this._DataFormatOpt.DataItemOpt.BAddVer29158.Value;
            this._cbAddSAEScore.Checked = this._DataFormatOpt.DataItemOpt.BAddVerSAE.Value;
            this._cbAddSemiScore.Checked = this._DataFormatOpt.DataItemOpt.BAddVerSEMI.Value;
            this._cbJapanMedical.Checked = this._DataFormatOpt.DataItemOpt.BAddVerJapanese.Value;
            this._cbAddIsoIec16022Score.Checked = _DataFormatOpt.DataItemOpt.BAddVer16022.Value;
            this._cbAddGroupName.Checked = this._DataFormatOpt.DataItemOpt.BAddGroupName.Value;
            this._cbAddMSLID.Checked = this._DataFormatOpt.DataItemOpt.BAddMasterSlaveId.Value;
            this._cbAddUEC.Checked = this._DataFormatOpt.DataItemOpt.BAddUEC.Value;
            this._cbAddDate.Checked = this._DataFormatOpt.DataItemOpt.BAddTime.Value;
            this._cbAddFileName.Checked = this._DataFormatOpt.DataItemOpt.BAddImgFileName.Value;
            // PartitionMark goes to the separator hex box and InterDelimiter to the delimiter hex
            // box. The resulting TextChanged reaches RaiseSepCharEvent or RaiseDelemiterEvent,
            // whose comparison with the stored bytes stops the same value being written back.
            this._tbHostSepCharHex.Text = BinaryConverter.BinaryToHexString(this._DataFormatOpt.PartitionMark.ToByteArray());
            this._tbHostDelimiterHex.Text = BinaryConverter.BinaryToHexString(this._DataFormatOpt.InterDelimiter.ToByteArray());

            // The preview is built first, then the enable states are set; both read the checkbox
            // states set above.
            this.UpdateAddInfoFormat();
            this.UpdateControls();
        }


        /// <summary>
        /// Enables each score checkbox only when its verification is on and leaves Checked as it
        /// is. UpdateAddInfoFormat tests the same flags, so a score that is checked but disabled is
        /// left out of the preview.
        /// </summary>
        private void UpdateControls()
        {
            if (this._VerfyOpt == null) return;
            this._cbAddStableScore.Enabled = this._VerfyOpt.BEnableMatchLevel.Value;
            this._cbAddISO15415Score.Enabled = this._VerfyOpt.Ver15415.Verify.Enable.Value;
            this._cbAdd29158Score.Enabled = this._VerfyOpt.Ver29158.Verify.Enable.Value;
            this._cbAddSAEScore.Enabled = this._VerfyOpt.VerSAE.Verify.Enable.Value;
            this._cbAddSemiScore.Enabled = this._VerfyOpt.VerSEMI.Enable.Value;
            this._cbJapanMedical.Enabled = this._VerfyOpt.VerJapanese.Verify.Enable.Value;
            this._cbAddIsoIec16022Score.Enabled = this._VerfyOpt.Ver16022.Verify.Enable.Value;
        }

        #endregion

        /// <summary>
        /// Nothing to commit: the checkboxes, text boxes and script dialog write into
        /// _DataFormatOpt as each edit happens.
        /// </summary>
        public void EndEdit()
        {
        }

        /// <summary>
        /// The common notification path signals the upload callback with true, raises ValueChanged,
        /// then rebuilds the preview so it matches the current checkbox states.
        /// </summary>
        private void OnValueChanged()
        {
            this.UploadDataEditHandler?.Invoke(true);
            this.ValueChanged?.Invoke(this, EventArgs.Empty);
            this.UpdateAddInfoFormat();
        }

        

        #region UI operations

        /// <summary>
        /// Returns false for a null box or for text that BinaryConverter rejects. allowFF is passed
        /// through: true for the delimiter, false for the separator. A warning appears only when
        /// showError is set, so the silent form can run on every keystroke.
        /// </summary>
        private static bool ValidateInput(TextBoxBase textBox, bool showError, bool allowFF)
        {
            if (textBox == null) return false;

            if (!BinaryConverter.ValidateInput(textBox, allowFF))
            {
                if (showError)
                {
                    ShowMessage.Warn("格式输入有误", Program.ApplicationName);
                }

                return false;
            }

            return true;
        }
        #region Add info 
        /// <summary>
        /// In the designer nothing is written or raised. Before the options load, the box still
        /// notifies, but its state reaches no config.
        /// </summary>
        private void _cbUseScript_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            if (this._DataFormatOpt != null)
                this._DataFormatOpt.BUseScrpit = this._cbUseScript.Checked;
            this.OnValueChanged();
        }
        /// <summary>
        /// Shared CheckedChanged handler for every add-info checkbox. It finds the sender by
        /// reference and copies that box's state into the matching DataItemOpt flag.
        /// </summary>
        private void AddInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Without loaded options only the notification and preview run, so the preview still
            // follows the boxes.
            if (this.DesignMode || this._DataFormatOpt?.DataItemOpt == null)
            {
                #region update format
                this.OnValueChanged();
                #endregion
                return;
            }

            #region update config
            // One independent test per checkbox, so at most one flag changes per event and the
            // order of the tests does not matter.
            if (sender.Equals(this._cbAddCodeType)) 
            {
                this._DataFormatOpt.DataItemOpt.BAddSymbology = this._cbAddCodeType.Checked;
            }

            if (sender.Equals(this._cbAddSymId))
            {
                this._DataFormatOpt.DataItemOpt.BAddSymbologyId = this._cbAddSymId.Checked;
            }
            if (sender.Equals(this._cbAddScan))
            {
                this._DataFormatOpt.DataItemOpt.BAddScanCnt = this._cbAddScan.Checked;
            }
            if (sender.Equals(this._cbAddReadTime)) 
            {
                this._DataFormatOpt.DataItemOpt.BAddReadTime = this._cbAddReadTime.Checked;
            }
            if (sender.Equals(this._cbAddBank)) 
            {
                this._DataFormatOpt.DataItemOpt.BAddBankId = this._cbAddBank.Checked;
            }
            if (sender.Equals(this._cbAddCodeVertex)) 
            {
                this._DataFormatOpt.DataItemOpt.BAddCodeVertex = this._cbAddCodeVertex.Checked;
            }
            if (sender.Equals(this._cbAddCodeCenter)) 
            {
                this._DataFormatOpt.DataItemOpt.BAddCodeCenter = this._cbAddCodeCenter.Checked;
            }
            if (sender.Equals(this._cbAddStableScore))
            {
                this._DataFormatOpt.DataItemOpt.BAddMatchLevel = this._cbAddStableScore.Checked;
            }
            if (sender.Equals(this._cbAddISO15415Score))
            {
                this._DataFormatOpt.DataItemOpt.BAddVer15415 = this._cbAddISO15415Score.Checked;
            }
            if (sender.Equals(this._cbAdd29158Score))
            {
                this._DataFormatOpt.DataItemOpt.BAddVer29158 = this._cbAdd29158Score.Checked;
            }
            if (sender.Equals(this._cbAddSAEScore))
            {
                this._DataFormatOpt.DataItemOpt.BAddVerSAE = this._cbAddSAEScore.Checked;
            }
            if (sender.Equals(this._cbAddSemiScore))
            {
                this._DataFormatOpt.DataItemOpt.BAddVerSEMI = this._cbAddSemiScore.Checked;
            }
            if (sender.Equals(this._cbJapanMedical))
            {
                this._DataFormatOpt.DataItemOpt.BAddVerJapanese = this._cbJapanMedical.Checked;
            }
            if (sender.Equals(this._cbAddIsoIec16022Score))
            {
                this._DataFormatOpt.DataItemOpt.BAddVer16022 = this._cbAddIsoIec16022Score.Checked;
            }

            if (sender.Equals(this._cbAddGroupName))
            {
                this._DataFormatOpt.DataItemOpt.BAddGroupName = this._cbAddGroupName.Checked;
            }
            if (sender.Equals(this._cbAddMSLID))
            {
                this._DataFormatOpt.DataItemOpt.BAddMasterSlaveId = this._cbAddMSLID.Checked;
            }
            if (sender.Equals(this._cbAddUEC))
            {
                this._DataFormatOpt.DataItemOpt.BAddUEC = this._cbAddUEC.Checked;
            }
            if (sender.Equals(this._cbAddDate))
            {
                this._DataFormatOpt.DataItemOpt.BAddTime = this._cbAddDate.Checked;
            }
            if (sender.Equals(this._cbAddFileName))
            {
                this._DataFormatOpt.DataItemOpt.BAddImgFileName = this._cbAddFileName.Checked;
            }
            #endregion config

            #region update format
            this.OnValueChanged();
            #endregion format
            this.OnValueChanged();
        }

        /// <summary>
        /// Rebuilds the preview as a run of caption tokens in a fixed order: time, symbology,
        /// symbology ID, the read data itself, bank, scan count, vertex, center, UEC, the enabled
        /// scores, image file name, group name, master/slave ID and read time. Captions come from
        /// the checkbox Text, so they follow the language; for example, in English with only Time
        /// and Symbology checked, the text is "&lt;Time&gt;&lt;Symbology&gt;&lt;Read data&gt;".
        /// </summary>
        private void UpdateAddInfoFormat()
        {
            var format = new StringBuilder();

            #region No.
            if (this._cbAddDate.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddDate.Text));
            }

            if (this._cbAddCodeType.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddCodeType.Text));
            }

            if (this._cbAddSymId.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddSymId.Text));
            }

            // The read-data token is added whatever is checked, so the preview always holds at
            // least one token, and its wording follows the same language switch as SetLanControl.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                format.Append(CreateAddInfoString("Read data"));
            }
            else
            {
                format.Append(CreateAddInfoString("读取数据"));
            }

            if (this._cbAddBank.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddBank.Text));
            }

            if (this._cbAddScan.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddScan.Text));
            }

            if (this._cbAddCodeVertex.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddCodeVertex.Text));
            }

            if (this._cbAddCodeCenter.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddCodeCenter.Text));
            }

            if (this._cbAddUEC.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddUEC.Text));
            }

            // Scores need verification options. Each score is listed only when it is checked and
            // its verification is enabled, and without options none are listed.
            if (this._VerfyOpt != null)
            {
            if(this._VerfyOpt.BEnableMatchLevel.Value && this._cbAddStableScore.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddStableScore.Text));
            }

            if (this._VerfyOpt.Ver15415.Verify.Enable.Value && this._cbAddISO15415Score.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddISO15415Score.Text));
            }

            if (this._VerfyOpt.VerSAE.Verify.Enable.Value && this._cbAddSAEScore.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddSAEScore.Text));
            }

            if (this._VerfyOpt.Ver29158.Verify.Enable.Value && this._cbAdd29158Score.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAdd29158Score.Text));
            }

            if (this._VerfyOpt.VerSEMI.Enable.Value && this._cbAddSemiScore.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddSemiScore.Text));
            }

            if (this._VerfyOpt.VerJapanese.Verify.Enable.Value && this._cbJapanMedical.Checked)
            {
                format.Append(CreateAddInfoString(this._cbJapanMedical.Text));
            }
            if (this._VerfyOpt.Ver16022.Verify.Enable.Value && this._cbAddIsoIec16022Score.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddIsoIec16022Score.Text));
            }
            }

            if (this._cbAddFileName.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddFileName.Text));
            }

            if (this._cbAddGroupName.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddGroupName.Text));
            }

            if (this._cbAddMSLID.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddMSLID.Text));
            }

            if (this._cbAddReadTime.Checked)
            {
                format.Append(CreateAddInfoString(this._cbAddReadTime.Text));
            }

            #endregion

            this._tbFormat.Text = format.ToString();
        }

        /// <summary>
        /// Wraps a caption in angle brackets, so "Time" becomes "&lt;Time&gt;".
        /// </summary>
        private static string CreateAddInfoString(string name)
        {
            return $"<{name}>";
        }
        #endregion Add info 

        #region FormatDelimitor

        /// <summary>
        /// Typing in the ASCII box updates the hex box through the converter. The hex text, not the
        /// ASCII text, is what RaiseSepCharEvent parses into PartitionMark.
        /// </summary>
        private void _tbHostSepCharAscii_TextChanged(object sender, EventArgs e)
        {
            this._converter.AsciiToHexControl(this._tbHostSepCharHex, this._tbHostSepCharAscii);
            this.RaiseSepCharEvent();
            this.OnValueChanged();
        }

        /// <summary>
        /// The reverse direction: hex edits are mirrored into the ASCII box before the same
        /// store-and-notify step.
        /// </summary>
        private void _tbHostSepCharHex_TextChanged(object sender, EventArgs e)
        {
            this._converter.HexToAsciiControl(this._tbHostSepCharHex, this._tbHostSepCharAscii);
            this.RaiseSepCharEvent();
            this.OnValueChanged();
        }

        /// <summary>
        /// Stores the hex text as PartitionMark only when four things hold: the options exist, the
        /// text passes silent validation without FF, it is non-empty, and it differs from the hex
        /// form of the stored bytes. Empty or invalid text leaves the previous bytes in place, and
        /// text that already matches the stored bytes, as just after OnLoadSucc, writes nothing.
        /// </summary>
        private void RaiseSepCharEvent()
        {
            if (this._DataFormatOpt?.PartitionMark == null) return;
            if (ValidateInput(this._tbHostSepCharHex, false, false) &&
                !string.IsNullOrEmpty(_tbHostSepCharHex.Text) &&
                !BinaryConverter.BinaryToHexString(this._DataFormatOpt.PartitionMark.ToByteArray()).Equals(_tbHostSepCharHex.Text))
            {
                // A new ByteString is assigned in place of the old one, since ByteString is
                // immutable.
                this._DataFormatOpt.PartitionMark = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbHostSepCharHex.Text));

                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Runs when focus leaves either separator box, and moving between the two boxes of the
        /// pair skips the check. Otherwise the hex box is validated with a warning, since both
        /// boxes hold the same value and only hex is parsed.
        /// </summary>
        private void FormatSepChar_Validating(object sender, CancelEventArgs e)
        {
            var editor = (TextBox)sender;
            // The limited textbox will do clear.
            if ((this._tbHostSepCharAscii.Equals(editor) && this._tbHostSepCharHex.Equals(this.ActiveControl)) ||
                (this._tbHostSepCharHex.Equals(editor) && this._tbHostSepCharAscii.Equals(this.ActiveControl)))
            { return; }

            // Setting e.Cancel keeps focus in the box being left.
            e.Cancel = !ValidateInput(this._tbHostSepCharHex, true, false);
            // Well-formed but empty separator text is also refused here, with its own warning.
            AfterValidating(e, _tbHostSepCharHex, "没有分隔符", sender);
        }

        /// <summary>
        /// Same flow as the separator pair, applied to InterDelimiter.
        /// </summary>
        private void _tbHostDelimiterAscii_TextChanged(object sender, EventArgs e)
        {
            this._converter.AsciiToHexControl(this._tbHostDelimiterHex, this._tbHostDelimiterAscii);
            this.RaiseDelemiterEvent();
            this.OnValueChanged();
        }

        private void _tbHostDelimiterHex_TextChanged(object sender, EventArgs e)
        {
            this._converter.HexToAsciiControl(this._tbHostDelimiterHex, this._tbHostDelimiterAscii);
            this.RaiseDelemiterEvent();
            this.OnValueChanged();
        }

        /// <summary>
        /// Unlike RaiseSepCharEvent, there is no empty-text test here, and FF is allowed. Otherwise
        /// the same store-only-on-change rule applies.
        /// </summary>
        private void RaiseDelemiterEvent()
        {
            if (this._DataFormatOpt?.InterDelimiter == null) return;
            if (ValidateInput(this._tbHostDelimiterHex, false, true) &&
                !BinaryConverter.BinaryToHexString(this._DataFormatOpt.InterDelimiter.ToByteArray()).Equals(_tbHostDelimiterHex.Text))
            {
                this._DataFormatOpt.InterDelimiter = ByteString.CopyFrom(BinaryConverter.HexStringToBinary(_tbHostDelimiterHex.Text));

                this.OnValueChanged();
            }
        }

        /// <summary>
        /// Delimiter counterpart of FormatSepChar_Validating. Only text that fails validation is
        /// refused; emptiness is not checked.
        /// </summary>
        private void FormatDelimitor_Validating(object sender, CancelEventArgs e)
        {
            var editor = (TextBox)sender;
            // The limited textbox will do clear.
            if ((this._tbHostDelimiterAscii.Equals(editor) && this._tbHostDelimiterHex.Equals(this.ActiveControl)) ||
                (this._tbHostDelimiterHex.Equals(editor) && this._tbHostDelimiterAscii.Equals(this.ActiveControl)))
            { return; }

            e.Cancel = !ValidateInput(this._tbHostDelimiterHex, true, true);
            AfterValidating(e, sender);
        }

        #region Helper tasks

        /// <summary>
        /// When the check failed, TabControlManaging is raised with the text box as sender so the
        /// host can react; a passing check raises nothing.
        /// </summary>
        private void AfterValidating(CancelEventArgs e, object sender)
        {
            if (!e.Cancel) return;

            TabControlManaging(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Separator variant: a check that passed is failed anyway when the hex box is empty, with
        /// a warning. Any failure raises TabControlManaging.
        /// </summary>
        private void AfterValidating(CancelEventArgs e, TextBoxBase tbHostSepCharHex, string mes, object sender)
        {
            if (!e.Cancel)
            {
                e.Cancel = string.IsNullOrEmpty(tbHostSepCharHex.Text);
                if (e.Cancel)
                {
                    ShowMessage.Warn("没有分隔符", Program.ApplicationName);
                    TabControlManaging(sender, EventArgs.Empty);
                }
            } 
            else
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        #endregion

        #endregion

        #endregion

        #region JavascriptEdit
        /// <summary>
        /// Opens the script editor on the current script decoded as UTF-8, or on none when the
        /// options or script are missing. The edited text is stored, re-encoded as UTF-8, only on
        /// OK with options loaded; cancelling leaves the script unchanged.
        /// </summary>
        private void _btnEditJS_Click(object sender, EventArgs e)
        {
            using (var frmJS = new View.Javascript.FrmJavascript(View.Javascript.FrmJavascript.JSFileType.JsDataFormat, _DataFormatOpt?.Script?.ToStringUtf8()))
            {
                if (frmJS.ShowDialog() == DialogResult.OK && _DataFormatOpt != null)
                {
                    _DataFormatOpt.Script = ByteString.CopyFromUtf8(frmJS.Script);
                }
            }
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only forwards to the base; the view adds no cleanup of its own.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbAddInfo = new System.Windows.Forms.GroupBox();
            this._gbMisc = new System.Windows.Forms.GroupBox();
            this._cbAddUEC = new System.Windows.Forms.CheckBox();
            this._cbAddDate = new System.Windows.Forms.CheckBox();
            this._cbAddFileName = new System.Windows.Forms.CheckBox();
            this._gbMasterSlaveInformation = new System.Windows.Forms.GroupBox();
            this._cbAddMSLID = new System.Windows.Forms.CheckBox();
            this._cbAddGroupName = new System.Windows.Forms.CheckBox();
            this._gbMarkCheckResult = new System.Windows.Forms.GroupBox();
            this._cbAddIsoIec16022Score = new System.Windows.Forms.CheckBox();
            this._cbJapanMedical = new System.Windows.Forms.CheckBox();
            this._cbAddSemiScore = new System.Windows.Forms.CheckBox();
            this._cbAddSAEScore = new System.Windows.Forms.CheckBox();
            this._cbAdd29158Score = new System.Windows.Forms.CheckBox();
            this._cbAddISO15415Score = new System.Windows.Forms.CheckBox();
            this._cbAddStableScore = new System.Windows.Forms.CheckBox();
            this._gbPositionInformation = new System.Windows.Forms.GroupBox();
            this._cbAddCodeVertex = new System.Windows.Forms.CheckBox();
            this._cbAddCodeCenter = new System.Windows.Forms.CheckBox();
            this._gbTactInformation = new System.Windows.Forms.GroupBox();
            this._cbAddScan = new System.Windows.Forms.CheckBox();
            this._cbAddReadTime = new System.Windows.Forms.CheckBox();
            this._cbAddBank = new System.Windows.Forms.CheckBox();
            this._gbCodeInformation = new System.Windows.Forms.GroupBox();
            this._cbAddCodeType = new System.Windows.Forms.CheckBox();
            this._cbAddSymId = new System.Windows.Forms.CheckBox();
            this._tbFormat = new System.Windows.Forms.TextBox();
            this._lbFormat = new System.Windows.Forms.Label();
            this._gbDataEdit = new System.Windows.Forms.GroupBox();
            this._btnEditJS = new System.Windows.Forms.Button();
            this._cbUseScript = new System.Windows.Forms.CheckBox();
            this._groupBoxFormat = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._groupBoxDelimiter = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._lbHostDelimiterHex = new System.Windows.Forms.Label();
            this._tbHostDelimiterAscii = new IDManager.ZComponent.LimitedTextBox();
            this._tbHostDelimiterHex = new IDManager.ZComponent.LimitedTextBox();
            this._lbHostDelimiterAscii = new System.Windows.Forms.Label();
            this._groupBoxSepChar = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._tbHostSepCharAscii = new IDManager.ZComponent.LimitedTextBox();
            this._tbHostSepCharHex = new IDManager.ZComponent.LimitedTextBox();
            this._lbHostSepCharHex = new System.Windows.Forms.Label();
            this._lbHostSepCharAscii = new System.Windows.Forms.Label();
            this._gbAddInfo.SuspendLayout();
            this._gbMisc.SuspendLayout();
            this._gbMasterSlaveInformation.SuspendLayout();
            this._gbMarkCheckResult.SuspendLayout();
            this._gbPositionInformation.SuspendLayout();
            this._gbTactInformation.SuspendLayout();
            this._gbCodeInformation.SuspendLayout();
            this._gbDataEdit.SuspendLayout();
            this._groupBoxFormat.SuspendLayout();
            this._groupBoxDelimiter.SuspendLayout();
            this._groupBoxSepChar.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbAddInfo
            // 
            this._gbAddInfo.Controls.Add(this._gbMisc);
            this._gbAddInfo.Controls.Add(this._gbMasterSlaveInformation);
            this._gbAddInfo.Controls.Add(this._gbMarkCheckResult);
            this._gbAddInfo.Controls.Add(this._gbPositionInformation);
            this._gbAddInfo.Controls.Add(this._gbTactInformation);
            this._gbAddInfo.Controls.Add(this._gbCodeInformation);
            this._gbAddInfo.Controls.Add(this._tbFormat);
            this._gbAddInfo.Controls.Add(this._lbFormat);
            this._gbAddInfo.Location = new System.Drawing.Point(3, 3);
            this._gbAddInfo.Name = "_gbAddInfo";
            this._gbAddInfo.Size = new System.Drawing.Size(685, 359);
            this._gbAddInfo.TabIndex = 0;
            this._gbAddInfo.TabStop = false;
            this._gbAddInfo.Text = "数据附加";
            // 
            // _gbMisc
            // 
            this._gbMisc.Controls.Add(this._cbAddUEC);
            this._gbMisc.Controls.Add(this._cbAddDate);
            this._gbMisc.Controls.Add(this._cbAddFileName);
            this._gbMisc.Enabled = false;
            this._gbMisc.Location = new System.Drawing.Point(6, 278);
            this._gbMisc.Name = "_gbMisc";
            this._gbMisc.Size = new System.Drawing.Size(673, 42);
            this._gbMisc.TabIndex = 5;
            this._gbMisc.TabStop = false;
            this._gbMisc.Text = "其他";
            // 
            // _cbAddUEC
            // 
            this._cbAddUEC.AutoSize = true;
            this._cbAddUEC.Enabled = false;
            this._cbAddUEC.Location = new System.Drawing.Point(6, 18);
            this._cbAddUEC.Name = "_cbAddUEC";
            this._cbAddUEC.Size = new System.Drawing.Size(120, 16);
            this._cbAddUEC.TabIndex = 0;
            this._cbAddUEC.Text = "错误修订未使用率";
            this._cbAddUEC.UseVisualStyleBackColor = true;
            this._cbAddUEC.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddDate
            // 
            this._cbAddDate.AutoSize = true;
            this._cbAddDate.Location = new System.Drawing.Point(247, 18);
            this._cbAddDate.Name = "_cbAddDate";
            this._cbAddDate.Size = new System.Drawing.Size(48, 16);
            this._cbAddDate.TabIndex = 1;
            this._cbAddDate.Text = "时间";
            this._cbAddDate.UseVisualStyleBackColor = true;
            this._cbAddDate.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddFileName
            // 
            this._cbAddFileName.AutoSize = true;
            this._cbAddFileName.Location = new System.Drawing.Point(488, 18);
            this._cbAddFileName.Name = "_cbAddFileName";
            this._cbAddFileName.Size = new System.Drawing.Size(84, 16);
            this._cbAddFileName.TabIndex = 2;
            this._cbAddFileName.Text = "图像文件名";
            this._cbAddFileName.UseVisualStyleBackColor = true;
            this._cbAddFileName.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _gbMasterSlaveInformation
            // 
            this._gbMasterSlaveInformation.Controls.Add(this._cbAddMSLID);
            this._gbMasterSlaveInformation.Controls.Add(this._cbAddGroupName);
            this._gbMasterSlaveInformation.Location = new System.Drawing.Point(6, 230);
            this._gbMasterSlaveInformation.Name = "_gbMasterSlaveInformation";
            this._gbMasterSlaveInformation.Size = new System.Drawing.Size(673, 42);
            this._gbMasterSlaveInformation.TabIndex = 4;
            this._gbMasterSlaveInformation.TabStop = false;
            this._gbMasterSlaveInformation.Text = "主站/从站信息";
            // 
            // _cbAddMSLID
            // 
            this._cbAddMSLID.AutoSize = true;
            this._cbAddMSLID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddMSLID.Location = new System.Drawing.Point(196, 20);
            this._cbAddMSLID.Name = "_cbAddMSLID";
            this._cbAddMSLID.Size = new System.Drawing.Size(15, 14);
            this._cbAddMSLID.TabIndex = 1;
            this._cbAddMSLID.UseVisualStyleBackColor = true;
            this._cbAddMSLID.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddGroupName
            // 
            this._cbAddGroupName.AutoSize = true;
            this._cbAddGroupName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddGroupName.Location = new System.Drawing.Point(6, 20);
            this._cbAddGroupName.Name = "_cbAddGroupName";
            this._cbAddGroupName.Size = new System.Drawing.Size(15, 14);
            this._cbAddGroupName.TabIndex = 0;
            this._cbAddGroupName.UseVisualStyleBackColor = true;
            this._cbAddGroupName.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _gbMarkCheckResult
            // 
            this._gbMarkCheckResult.Controls.Add(this._cbAddIsoIec16022Score);
            this._gbMarkCheckResult.Controls.Add(this._cbJapanMedical);
            this._gbMarkCheckResult.Controls.Add(this._cbAddSemiScore);
            this._gbMarkCheckResult.Controls.Add(this._cbAddSAEScore);
            this._gbMarkCheckResult.Controls.Add(this._cbAdd29158Score);
            this._gbMarkCheckResult.Controls.Add(this._cbAddISO15415Score);
            this._gbMarkCheckResult.Controls.Add(this._cbAddStableScore);
            this._gbMarkCheckResult.Location = new System.Drawing.Point(6, 162);
            this._gbMarkCheckResult.Name = "_gbMarkCheckResult";
            this._gbMarkCheckResult.Size = new System.Drawing.Size(673, 62);
            this._gbMarkCheckResult.TabIndex = 3;
            this._gbMarkCheckResult.TabStop = false;
            this._gbMarkCheckResult.Text = "打印验证结果";
            // 
            // _cbAddIsoIec16022Score
            // 
            this._cbAddIsoIec16022Score.AutoSize = true;
            this._cbAddIsoIec16022Score.Enabled = false;
            this._cbAddIsoIec16022Score.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddIsoIec16022Score.Location = new System.Drawing.Point(569, 40);
            this._cbAddIsoIec16022Score.Name = "_cbAddIsoIec16022Score";
            this._cbAddIsoIec16022Score.Size = new System.Drawing.Size(100, 16);
            this._cbAddIsoIec16022Score.TabIndex = 6;
            this._cbAddIsoIec16022Score.Text = "ISO/IEC 16022";
            this._cbAddIsoIec16022Score.UseVisualStyleBackColor = true;
            this._cbAddIsoIec16022Score.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbJapanMedical
            // 
            this._cbJapanMedical.AutoSize = true;
            this._cbJapanMedical.Enabled = false;
            this._cbJapanMedical.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbJapanMedical.Location = new System.Drawing.Point(346, 40);
            this._cbJapanMedical.Name = "_cbJapanMedical";
            this._cbJapanMedical.Size = new System.Drawing.Size(96, 16);
            this._cbJapanMedical.TabIndex = 5;
            this._cbJapanMedical.Text = "日本医疗用品";
            this._cbJapanMedical.UseVisualStyleBackColor = true;
            this._cbJapanMedical.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddSemiScore
            // 
            this._cbAddSemiScore.AutoSize = true;
            this._cbAddSemiScore.Enabled = false;
            this._cbAddSemiScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddSemiScore.Location = new System.Drawing.Point(196, 40);
            this._cbAddSemiScore.Name = "_cbAddSemiScore";
            this._cbAddSemiScore.Size = new System.Drawing.Size(103, 16);
            this._cbAddSemiScore.TabIndex = 4;
            this._cbAddSemiScore.Text = "SEMI T10-0701";
            this._cbAddSemiScore.UseVisualStyleBackColor = true;
            this._cbAddSemiScore.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddSAEScore
            // 
            this._cbAddSAEScore.AutoSize = true;
            this._cbAddSAEScore.Enabled = false;
            this._cbAddSAEScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddSAEScore.Location = new System.Drawing.Point(569, 18);
            this._cbAddSAEScore.Name = "_cbAddSAEScore";
            this._cbAddSAEScore.Size = new System.Drawing.Size(89, 16);
            this._cbAddSAEScore.TabIndex = 3;
            this._cbAddSAEScore.Text = "SAE AS9132";
            this._cbAddSAEScore.UseVisualStyleBackColor = true;
            this._cbAddSAEScore.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAdd29158Score
            // 
            this._cbAdd29158Score.AutoSize = true;
            this._cbAdd29158Score.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAdd29158Score.Location = new System.Drawing.Point(346, 18);
            this._cbAdd29158Score.Name = "_cbAdd29158Score";
            this._cbAdd29158Score.Size = new System.Drawing.Size(217, 16);
            this._cbAdd29158Score.TabIndex = 2;
            this._cbAdd29158Score.Text = "ISO/IEC TR 29158(AIM DPM-1-2006)";
            this._cbAdd29158Score.UseVisualStyleBackColor = true;
            this._cbAdd29158Score.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddISO15415Score
            // 
            this._cbAddISO15415Score.Location = new System.Drawing.Point(195, 10);
            this._cbAddISO15415Score.Name = "_cbAddISO15415Score";
            this._cbAddISO15415Score.Size = new System.Drawing.Size(104, 24);
            this._cbAddISO15415Score.TabIndex = 7;
            this._cbAddISO15415Score.Text = "ISO 15415";
            this._cbAddISO15415Score.UseVisualStyleBackColor = true;
            this._cbAddISO15415Score.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddStableScore
            // 
            this._cbAddStableScore.AutoSize = true;
            this._cbAddStableScore.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cbAddStableScore.Location = new System.Drawing.Point(6, 18);
            this._cbAddStableScore.Name = "_cbAddStableScore";
            this._cbAddStableScore.Size = new System.Drawing.Size(15, 14);
            this._cbAddStableScore.TabIndex = 0;
            this._cbAddStableScore.UseVisualStyleBackColor = true;
            this._cbAddStableScore.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _gbPositionInformation
            // 
            this._gbPositionInformation.Controls.Add(this._cbAddCodeVertex);
            this._gbPositionInformation.Controls.Add(this._cbAddCodeCenter);
            this._gbPositionInformation.Location = new System.Drawing.Point(6, 114);
            this._gbPositionInformation.Name = "_gbPositionInformation";
            this._gbPositionInformation.Size = new System.Drawing.Size(673, 42);
            this._gbPositionInformation.TabIndex = 2;
            this._gbPositionInformation.TabStop = false;
            this._gbPositionInformation.Text = "位置信息";
            // 
            // _cbAddCodeVertex
            // 
            this._cbAddCodeVertex.AutoSize = true;
            this._cbAddCodeVertex.Location = new System.Drawing.Point(6, 18);
            this._cbAddCodeVertex.Name = "_cbAddCodeVertex";
            this._cbAddCodeVertex.Size = new System.Drawing.Size(15, 14);
            this._cbAddCodeVertex.TabIndex = 1;
            this._cbAddCodeVertex.UseVisualStyleBackColor = true;
            this._cbAddCodeVertex.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddCodeCenter
            // 
            this._cbAddCodeCenter.AutoSize = true;
            this._cbAddCodeCenter.Location = new System.Drawing.Point(196, 18);
            this._cbAddCodeCenter.Name = "_cbAddCodeCenter";
            this._cbAddCodeCenter.Size = new System.Drawing.Size(15, 14);
            this._cbAddCodeCenter.TabIndex = 2;
            this._cbAddCodeCenter.UseVisualStyleBackColor = true;
            this._cbAddCodeCenter.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _gbTactInformation
            // 
            this._gbTactInformation.Controls.Add(this._cbAddScan);
            this._gbTactInformation.Controls.Add(this._cbAddReadTime);
            this._gbTactInformation.Controls.Add(this._cbAddBank);
            this._gbTactInformation.Location = new System.Drawing.Point(6, 66);
            this._gbTactInformation.Name = "_gbTactInformation";
            this._gbTactInformation.Size = new System.Drawing.Size(673, 42);
            this._gbTactInformation.TabIndex = 1;
            this._gbTactInformation.TabStop = false;
            this._gbTactInformation.Text = "扫描信息";
            // 
            // _cbAddScan
            // 
            this._cbAddScan.AutoSize = true;
            this._cbAddScan.Enabled = false;
            this._cbAddScan.Location = new System.Drawing.Point(6, 18);
            this._cbAddScan.Name = "_cbAddScan";
            this._cbAddScan.Size = new System.Drawing.Size(15, 14);
            this._cbAddScan.TabIndex = 0;
            this._cbAddScan.UseVisualStyleBackColor = true;
            this._cbAddScan.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddReadTime
            // 
            this._cbAddReadTime.AutoSize = true;
            this._cbAddReadTime.Enabled = false;
            this._cbAddReadTime.Location = new System.Drawing.Point(196, 18);
            this._cbAddReadTime.Name = "_cbAddReadTime";
            this._cbAddReadTime.Size = new System.Drawing.Size(15, 14);
            this._cbAddReadTime.TabIndex = 1;
            this._cbAddReadTime.UseVisualStyleBackColor = true;
            this._cbAddReadTime.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddBank
            // 
            this._cbAddBank.AutoSize = true;
            this._cbAddBank.Location = new System.Drawing.Point(346, 18);
            this._cbAddBank.Name = "_cbAddBank";
            this._cbAddBank.Size = new System.Drawing.Size(15, 14);
            this._cbAddBank.TabIndex = 2;
            this._cbAddBank.UseVisualStyleBackColor = true;
            this._cbAddBank.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _gbCodeInformation
            // 
            this._gbCodeInformation.Controls.Add(this._cbAddCodeType);
            this._gbCodeInformation.Controls.Add(this._cbAddSymId);
            this._gbCodeInformation.Location = new System.Drawing.Point(6, 18);
            this._gbCodeInformation.Name = "_gbCodeInformation";
            this._gbCodeInformation.Size = new System.Drawing.Size(673, 42);
            this._gbCodeInformation.TabIndex = 0;
            this._gbCodeInformation.TabStop = false;
            this._gbCodeInformation.Text = "条码信息";
            // 
            // _cbAddCodeType
            // 
            this._cbAddCodeType.AutoSize = true;
            this._cbAddCodeType.Location = new System.Drawing.Point(6, 18);
            this._cbAddCodeType.Name = "_cbAddCodeType";
            this._cbAddCodeType.Size = new System.Drawing.Size(15, 14);
            this._cbAddCodeType.TabIndex = 0;
            this._cbAddCodeType.UseVisualStyleBackColor = true;
            this._cbAddCodeType.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _cbAddSymId
            // 
            this._cbAddSymId.AutoSize = true;
            this._cbAddSymId.Enabled = false;
            this._cbAddSymId.Location = new System.Drawing.Point(196, 18);
            this._cbAddSymId.Name = "_cbAddSymId";
            this._cbAddSymId.Size = new System.Drawing.Size(15, 14);
            this._cbAddSymId.TabIndex = 1;
            this._cbAddSymId.UseVisualStyleBackColor = true;
            this._cbAddSymId.CheckedChanged += new System.EventHandler(this.AddInfo_CheckedChanged);
            // 
            // _tbFormat
            // 
            this._tbFormat.Location = new System.Drawing.Point(162, 329);
            this._tbFormat.Name = "_tbFormat";
            this._tbFormat.ReadOnly = true;
            this._tbFormat.Size = new System.Drawing.Size(517, 19);
            this._tbFormat.TabIndex = 7;
            this._tbFormat.TabStop = false;
            // 
            // _lbFormat
            // 
            this._lbFormat.AutoSize = true;
            this._lbFormat.Location = new System.Drawing.Point(6, 332);
            this._lbFormat.Name = "_lbFormat";
            this._lbFormat.Size = new System.Drawing.Size(77, 12);
            this._lbFormat.TabIndex = 6;
            this._lbFormat.Text = "读取数据格式";
            // 
            // _gbDataEdit
            // 
            this._gbDataEdit.Controls.Add(this._btnEditJS);
            this._gbDataEdit.Controls.Add(this._cbUseScript);
            this._gbDataEdit.Location = new System.Drawing.Point(3, 368);
            this._gbDataEdit.Name = "_gbDataEdit";
            this._gbDataEdit.Size = new System.Drawing.Size(327, 42);
            this._gbDataEdit.TabIndex = 1;
            this._gbDataEdit.TabStop = false;
            this._gbDataEdit.Text = "数据编辑";
            // 
            // _btnEditJS
            // 
            this._btnEditJS.Location = new System.Drawing.Point(120, 11);
            this._btnEditJS.Name = "_btnEditJS";
            this._btnEditJS.Size = new System.Drawing.Size(75, 23);
            this._btnEditJS.TabIndex = 1;
            this._btnEditJS.Text = "编辑";
            this._btnEditJS.UseVisualStyleBackColor = true;
            this._btnEditJS.Click += new System.EventHandler(this._btnEditJS_Click);
            // 
            // _cbUseScript
            // 
            this._cbUseScript.AutoSize = true;
            this._cbUseScript.Location = new System.Drawing.Point(6, 18);
            this._cbUseScript.Name = "_cbUseScript";
            this._cbUseScript.Size = new System.Drawing.Size(72, 16);
            this._cbUseScript.TabIndex = 0;
            this._cbUseScript.Text = "使用脚本";
            this._cbUseScript.UseVisualStyleBackColor = true;
            this._cbUseScript.CheckedChanged += new System.EventHandler(this._cbUseScript_CheckedChanged);
            // 
            // _groupBoxFormat
            // 
            this._groupBoxFormat.Controls.Add(this._groupBoxDelimiter);
            this._groupBoxFormat.Controls.Add(this._groupBoxSepChar);
            this._groupBoxFormat.Location = new System.Drawing.Point(3, 416);
            this._groupBoxFormat.Name = "_groupBoxFormat";
            this._groupBoxFormat.Size = new System.Drawing.Size(410, 108);
            this._groupBoxFormat.TabIndex = 2;
            this._groupBoxFormat.TabStop = false;
            this._groupBoxFormat.Text = "格式";
            // 
            // _groupBoxDelimiter
            // 
            this._groupBoxDelimiter.Controls.Add(this._lbHostDelimiterHex);
            this._groupBoxDelimiter.Controls.Add(this._tbHostDelimiterAscii);
            this._groupBoxDelimiter.Controls.Add(this._tbHostDelimiterHex);
            this._groupBoxDelimiter.Controls.Add(this._lbHostDelimiterAscii);
            this._groupBoxDelimiter.Location = new System.Drawing.Point(215, 20);
            this._groupBoxDelimiter.Name = "_groupBoxDelimiter";
            this._groupBoxDelimiter.Size = new System.Drawing.Size(189, 75);
            this._groupBoxDelimiter.TabIndex = 4;
            this._groupBoxDelimiter.TabStop = false;
            this._groupBoxDelimiter.Text = "分隔符";
            // 
            // _lbHostDelimiterHex
            // 
            this._lbHostDelimiterHex.AutoSize = true;
            this._lbHostDelimiterHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostDelimiterHex.Location = new System.Drawing.Point(22, 46);
            this._lbHostDelimiterHex.Name = "_lbHostDelimiterHex";
            this._lbHostDelimiterHex.Size = new System.Drawing.Size(27, 12);
            this._lbHostDelimiterHex.TabIndex = 30;
            this._lbHostDelimiterHex.Text = "HEX";
            // 
            // _tbHostDelimiterAscii
            // 
            this._tbHostDelimiterAscii.AllowMinus = true;
            this._tbHostDelimiterAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostDelimiterAscii.Limit = IDManager.ZComponent.LimitType.ASCII;
            this._tbHostDelimiterAscii.Location = new System.Drawing.Point(61, 21);
            this._tbHostDelimiterAscii.Name = "_tbHostDelimiterAscii";
            this._tbHostDelimiterAscii.Size = new System.Drawing.Size(102, 19);
            this._tbHostDelimiterAscii.TabIndex = 29;
            this._tbHostDelimiterAscii.TextChanged += new System.EventHandler(this._tbHostDelimiterAscii_TextChanged);
            this._tbHostDelimiterAscii.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDelimitor_Validating);
            // 
            // _tbHostDelimiterHex
            // 
            this._tbHostDelimiterHex.AllowMinus = true;
            this._tbHostDelimiterHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostDelimiterHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbHostDelimiterHex.Location = new System.Drawing.Point(61, 43);
            this._tbHostDelimiterHex.Name = "_tbHostDelimiterHex";
            this._tbHostDelimiterHex.Size = new System.Drawing.Size(102, 19);
            this._tbHostDelimiterHex.TabIndex = 31;
            this._tbHostDelimiterHex.TextChanged += new System.EventHandler(this._tbHostDelimiterHex_TextChanged);
            this._tbHostDelimiterHex.Validating += new System.ComponentModel.CancelEventHandler(this.FormatDelimitor_Validating);
            // 
            // _lbHostDelimiterAscii
            // 
            this._lbHostDelimiterAscii.AutoSize = true;
            this._lbHostDelimiterAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostDelimiterAscii.Location = new System.Drawing.Point(22, 24);
            this._lbHostDelimiterAscii.Name = "_lbHostDelimiterAscii";
            this._lbHostDelimiterAscii.Size = new System.Drawing.Size(34, 12);
            this._lbHostDelimiterAscii.TabIndex = 28;
            this._lbHostDelimiterAscii.Text = "ASCII";
            // 
            // _groupBoxSepChar
            // 
            this._groupBoxSepChar.Controls.Add(this._tbHostSepCharAscii);
            this._groupBoxSepChar.Controls.Add(this._tbHostSepCharHex);
            this._groupBoxSepChar.Controls.Add(this._lbHostSepCharHex);
            this._groupBoxSepChar.Controls.Add(this._lbHostSepCharAscii);
            this._groupBoxSepChar.Location = new System.Drawing.Point(11, 18);
            this._groupBoxSepChar.Name = "_groupBoxSepChar";
            this._groupBoxSepChar.Size = new System.Drawing.Size(189, 75);
            this._groupBoxSepChar.TabIndex = 3;
            this._groupBoxSepChar.TabStop = false;
            this._groupBoxSepChar.Text = "内部分隔符";
            // 
            // _tbHostSepCharAscii
            // 
            this._tbHostSepCharAscii.AllowMinus = true;
            this._tbHostSepCharAscii.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostSepCharAscii.Limit = IDManager.ZComponent.LimitType.ASCII;
            this._tbHostSepCharAscii.Location = new System.Drawing.Point(61, 21);
            this._tbHostSepCharAscii.Name = "_tbHostSepCharAscii";
            this._tbHostSepCharAscii.Size = new System.Drawing.Size(102, 19);
            this._tbHostSepCharAscii.TabIndex = 24;
            this._tbHostSepCharAscii.TextChanged += new System.EventHandler(this._tbHostSepCharAscii_TextChanged);
            this._tbHostSepCharAscii.Validating += new System.ComponentModel.CancelEventHandler(this.FormatSepChar_Validating);
            // 
            // _tbHostSepCharHex
            // 
            this._tbHostSepCharHex.AllowMinus = true;
            this._tbHostSepCharHex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbHostSepCharHex.Limit = IDManager.ZComponent.LimitType.Hex;
            this._tbHostSepCharHex.Location = new System.Drawing.Point(61, 43);
            this._tbHostSepCharHex.Name = "_tbHostSepCharHex";
            this._tbHostSepCharHex.Size = new System.Drawing.Size(102, 19);
            this._tbHostSepCharHex.TabIndex = 26;
            this._tbHostSepCharHex.TextChanged += new System.EventHandler(this._tbHostSepCharHex_TextChanged);
            this._tbHostSepCharHex.Validating += new System.ComponentModel.CancelEventHandler(this.FormatSepChar_Validating);
            // 
            // _lbHostSepCharHex
            // 
            this._lbHostSepCharHex.AutoSize = true;
            this._lbHostSepCharHex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostSepCharHex.Location = new System.Drawing.Point(22, 46);
            this._lbHostSepCharHex.Name = "_lbHostSepCharHex";
            this._lbHostSepCharHex.Size = new System.Drawing.Size(27, 12);
            this._lbHostSepCharHex.TabIndex = 25;
            this._lbHostSepCharHex.Text = "HEX";
            // 
            // _lbHostSepCharAscii
            // 
            this._lbHostSepCharAscii.AutoSize = true;
            this._lbHostSepCharAscii.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbHostSepCharAscii.Location = new System.Drawing.Point(22, 24);
            this._lbHostSepCharAscii.Name = "_lbHostSepCharAscii";
            this._lbHostSepCharAscii.Size = new System.Drawing.Size(34, 12);
            this._lbHostSepCharAscii.TabIndex = 23;
            this._lbHostSepCharAscii.Text = "ASCII";
            // 
            // DataEditView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._groupBoxFormat);
            this.Controls.Add(this._gbDataEdit);
            this.Controls.Add(this._gbAddInfo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "DataEditView";
            this.Size = new System.Drawing.Size(692, 524);
            this._gbAddInfo.ResumeLayout(false);
            this._gbAddInfo.PerformLayout();
            this._gbMisc.ResumeLayout(false);
            this._gbMisc.PerformLayout();
            this._gbMasterSlaveInformation.ResumeLayout(false);
            this._gbMasterSlaveInformation.PerformLayout();
            this._gbMarkCheckResult.ResumeLayout(false);
            this._gbMarkCheckResult.PerformLayout();
            this._gbPositionInformation.ResumeLayout(false);
            this._gbPositionInformation.PerformLayout();
            this._gbTactInformation.ResumeLayout(false);
            this._gbTactInformation.PerformLayout();
            this._gbCodeInformation.ResumeLayout(false);
            this._gbCodeInformation.PerformLayout();
            this._gbDataEdit.ResumeLayout(false);
            this._gbDataEdit.PerformLayout();
            this._groupBoxFormat.ResumeLayout(false);
            this._groupBoxDelimiter.ResumeLayout(false);
            this._groupBoxDelimiter.PerformLayout();
            this._groupBoxSepChar.ResumeLayout(false);
            this._groupBoxSepChar.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region interface
        /// <summary>
        /// The explicit IBindingView members forward to the control's own Name and TabIndex.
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
        #endregion

    }
}
