/*
 * A settings panel that lets the user edit a reader's grouping options: the mode, group name,
 * master flag, slave ID, multi-head code count and the two append flags, all held in one
 * GroupingOpt object. OnLoadSucc gets that object from GroupingOpt() and copies it into the
 * controls. Each control's change handler writes its value back into the same object, then raises
 * the upload and ValueChanged notifications and, for some fields, MasterSlaveInfoNeeded.
 * UpdateEnableControls keeps the enabled controls in line with the mode and the master checkbox.
 * The read-only grid is filled from CoreUIManager's FoundGroup event after FindGroup starts a
 * search.
 */
namespace IDManager.View.Operation
{
    using CommonUtility;
    using Common;
    using DAL;
    using iVision.UI;
    using Ixtelin.Reader.Net;
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using ZComponent;

    /// <summary>
    /// Control for the reader's master/slave grouping settings.
    /// </summary>
    internal class MasterSlaveView : IBaseCtrl, IBindingView
    {
        /// <summary>
        /// The options object that every handler reads and writes. It stays null until OnLoadSucc
        /// loads it, and the handlers dereference it without a check, so edits are only expected
        /// after a successful load.
        /// </summary>
        private GroupingOpt _MasterSlaveOpt;
        private DoubleBufferedGroupBox _groupBoxMslMode;
        private RadioButton _rbMslModeMultiHead;
        private RadioButton _rbMslModeMultiDrop;
        private RadioButton _rbMslModeNone;
        private DoubleBufferedGroupBox _groupBoxMslGroupName;
        private LimitedTextBox _tbMslGroupName;
        private DoubleBufferedGroupBox _groupBoxMslId;
        private CheckBox _cbMslIdMaster;
        private Label _lbMslIdSlaveRange;
        private Label _lbMslIdSlave;
        private DoubleBufferedGroupBox _groupBoxMslMultiHead;
        private Label _lbMslMultiHead;
        private Label _lbMslMultiHeadRange;
        private DoubleBufferedGroupBox _groupBoxMslDataAdd;
        private CheckBox _cbMslAddId;
        private CheckBox _cbMslAddGroupName;
        private NumericTextBox _numericTextBoxbMslIdSlave;
        private NumericTextBox _numericTextMslMultiHead;
        private UIDataGridView _masterSlaveDataGridView;
        private DoubleBufferedGroupBox _groupBoxMasterSlaveList;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <inheritdoc />
        public event EventHandler ValueChanged = delegate { };
        /// <inheritdoc />
        public event EventHandler TabControlManaging = delegate { };
        /// <inheritdoc />
        public event EventHandler MasterSlaveInfoNeeded = delegate { };

        /// <summary>
        /// InitializeComponent must run first because it creates every control touched below. The
        /// resource texts are trimmed before they are shown. SetLanControl runs last so that its
        /// English texts replace the resource ones.
        /// </summary>
        public MasterSlaveView()
        {
            InitializeComponent();
            _groupBoxMslMode.Text = Properties.Resources.ALL_RH0_MSL_MODE;
            var text = Properties.Resources.PLC_TIME_NOUSE;
            _rbMslModeNone.Text = text.Trim();
            text = Properties.Resources.MSL_MULTIDROP;
            _rbMslModeMultiDrop.Text = text.Trim();
            text = Properties.Resources.MSL_MULTIHEAD;
            _rbMslModeMultiHead.Text = text.Trim();
            text = Properties.Resources.ALL_RH0_MSL_GROUP;
            _groupBoxMslGroupName.Text = text.Trim();
            _tbMslGroupName.ImeMode = ImeMode.Disable;
            text = Properties.Resources.ALL_RH0_MSL_ID;
            _groupBoxMslId.Text = text.Trim();
            _numericTextBoxbMslIdSlave.AppName = Program.ApplicationName;
            text = Properties.Resources.MSL_MULTIHEAD;
            _groupBoxMslMultiHead.Text = text.Trim();
            _numericTextMslMultiHead.AppName = Program.ApplicationName;
            _lbMslMultiHeadRange.Text = "(1-8)";
            SetLanControl();
        }

        /// <summary>
        /// Acts only when the configured language is "en"; in any other case the resource texts set
        /// by the constructor stay.
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                // The font is set only on the top-level children. Nested controls that the
                // designer left with an ambient (null) Font inherit it from their group box.
                foreach (Control control in this.Controls)
                {
                    control.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }

                _groupBoxMslMode.Text = "Operation Setting";
                var text = "Not used";
                _rbMslModeNone.Text = text.Trim();
                text = "Multi Drop";
                _rbMslModeMultiDrop.Text = text.Trim();
                text = "Multi Head";
                _rbMslModeMultiHead.Text = text.Trim();
                text = "Group Name";
                _groupBoxMslGroupName.Text = text.Trim();
                text = "Unit ID";
                _groupBoxMslId.Text = text.Trim();
                text = "Multi Head";
                _groupBoxMslMultiHead.Text = text.Trim();
                _cbMslIdMaster.Text = "Use as Master";
                _lbMslIdSlave.Text = "Slave ID";
                _lbMslMultiHead.Text = "Number of codes read";
                _groupBoxMslDataAdd.Text = "Append Information";
                _cbMslAddGroupName.Text = "Add group name";
                _cbMslAddId.Text = "Add Master/Slave ID";
                _groupBoxMasterSlaveList.Text = "Master/Slave Reader View";
                // The columns are rebuilt with English headers in the same order and with the same
                // data property names as the designer's, so rows added by position in the
                // FoundGroup handler still line up. The widths and fill mode the designer gave the
                // old columns are not applied to these new columns.
                _masterSlaveDataGridView.Columns.Clear();
                _masterSlaveDataGridView.AddColumn(@"ID", "RowIndex", 100, DataGridViewContentAlignment.MiddleCenter, true);
                _masterSlaveDataGridView.Columns[0].Visible = false;
                _masterSlaveDataGridView.AddColumn(@"IP Address", "IPAddr", 100, DataGridViewContentAlignment.MiddleCenter, true);
                _masterSlaveDataGridView.AddColumn(@"Model", "ProductName", 100, DataGridViewContentAlignment.MiddleCenter, true);
                _masterSlaveDataGridView.AddColumn(@"Group Name", "GroupName", 100, DataGridViewContentAlignment.MiddleCenter, true);
                _masterSlaveDataGridView.AddColumn(@"Unit ID", "SlaveID", 100, DataGridViewContentAlignment.MiddleCenter, true);
                _masterSlaveDataGridView.AddColumn(@"Operation", "StationType", 100, DataGridViewContentAlignment.MiddleCenter, true);
            }
        }
        /// <inheritdoc />
        public override void Initialize(IDManager.DAL.Reader setting)
        {
            // After the base setup, this narrows the designer limits. The group name becomes
            // alphabetic and at most 64 characters. The slave ID and the multi-head count become 1
            // to 64 instead of the designer's maximum of 100000.
            base.Initialize(setting);
            _tbMslGroupName.MaxLength = 64;
            _tbMslGroupName.Limit = LimitType.Alpha;
            _numericTextBoxbMslIdSlave.Maximum = 64;
            _numericTextBoxbMslIdSlave.Minimum = 1;
            _numericTextMslMultiHead.Maximum = 64;
            _numericTextMslMultiHead.Minimum = 1;
        }
        /// <inheritdoc />
        public override void OnLoadSucc()
        {
            // Returns early, leaving the controls unchanged, when there is no reader or no options
            // object.
            _MasterSlaveOpt = GroupingOpt();
            if (Reader == null || _MasterSlaveOpt == null)
            {
                return;
            }
            try
            {
                // Exactly one radio button matches the mode. Setting Checked raises
                // MslMode_CheckedChanged, so loading already writes the mode back and fires the
                // change notifications.
                _rbMslModeNone.Checked = (_MasterSlaveOpt.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable);
                _rbMslModeMultiDrop.Checked = (_MasterSlaveOpt.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiDrop);
                _rbMslModeMultiHead.Checked = (_MasterSlaveOpt.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiHead);
                // A null group name is shown as an empty box.
                _tbMslGroupName.Text = _MasterSlaveOpt.GrpName == null ? "" : _MasterSlaveOpt.GrpName;
                // The master-only values are copied only for a master; otherwise these controls
                // keep whatever they last held.
                if (_MasterSlaveOpt.BMaster.Value)
                {
                    _numericTextMslMultiHead.Value = _MasterSlaveOpt.MasterOpt.NMultiHeadCodeCnt.Value;
                    _cbMslAddGroupName.Checked = _MasterSlaveOpt.MasterOpt.BAppendGroupName.Value;
                    _cbMslAddId.Checked = _MasterSlaveOpt.MasterOpt.BAppendSlaveID.Value;
                }

                // This must be set before UpdateEnableControls, which reads the checkbox rather
                // than the model for the master flag.
                _cbMslIdMaster.Checked = _MasterSlaveOpt.BMaster.Value;
                _numericTextBoxbMslIdSlave.Value = _MasterSlaveOpt.SlaveOpt.NSlaveId.Value;
                UpdateEnableControls(_MasterSlaveOpt);
                MasterSlaveInfoNeeded.Invoke(this, EventArgs.Empty);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The mode comes from the options object, but the master flag comes from the checkbox. For
        /// example, multi-head with master checked enables the multi-head box and disables the
        /// slave ID. Multi-drop with master checked disables both. Disable mode turns off
        /// everything except the mode group.
        /// </summary>
        private void UpdateEnableControls(GroupingOpt setting)
        {
            _groupBoxMslGroupName.Enabled = setting.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
            _groupBoxMslId.Enabled = setting.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
            _groupBoxMasterSlaveList.Enabled = setting.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
            _groupBoxMslMultiHead.Enabled = (setting.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiHead)
                && _cbMslIdMaster.Checked;
            _groupBoxMslDataAdd.Enabled = setting.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
            _numericTextBoxbMslIdSlave.Enabled = setting.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable
                && !_cbMslIdMaster.Checked;
        }

        /// <inheritdoc />
        public void EndEdit()
        {
        }

        /// <summary>
        /// Both notifications are null-checked, so the handler and ValueChanged need no subscriber.
        /// </summary>
        private void OnValueChanged()
        {
            UploadMasterSlaveHandler?.Invoke(true);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns true only when the box is non-null and BinaryConverter.ValidateInput accepts its
        /// text under the allowFF flag.
        /// </summary>
        private static bool ValidateInput(TextBoxBase textBox, bool showError, bool allowFF)
        {
            if (textBox == null)
            {
                return false;
            }
            if (!BinaryConverter.ValidateInput(textBox, allowFF))
            {
                if (showError)
                {
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// A switch between radio buttons raises this once for the button being unchecked and once
        /// for the one being checked. The rb.Checked guard lets only the checked button write the
        /// mode, but the notifications and the enable update run on both calls.
        /// </summary>
        private void MslMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb.Checked)
            {
                if (_rbMslModeNone.Checked)
                {
                    _MasterSlaveOpt.GrpMode = Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
                }
                else if (_rbMslModeMultiDrop.Checked)
                {
                    _MasterSlaveOpt.GrpMode = Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiDrop;
                }
                else if (_rbMslModeMultiHead.Checked)
                {
                    _MasterSlaveOpt.GrpMode = Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiHead;
                }
            }
            OnValueChanged();
            MasterSlaveInfoNeeded.Invoke(this, EventArgs.Empty);
            UpdateEnableControls(_MasterSlaveOpt);
        }

        /// <summary>
        /// An empty text is not written, so clearing the box leaves the last non-empty name in the
        /// model. MasterSlaveInfoNeeded is still raised either way.
        /// </summary>
        private void _tbMslGroupName_TextChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (!string.IsNullOrEmpty(_tbMslGroupName.Text))
                {
                    _MasterSlaveOpt.GrpName = _tbMslGroupName.Text;
                    OnValueChanged();
                }
                MasterSlaveInfoNeeded.Invoke(this, EventArgs.Empty);
            }
        }

        private void _tbMslGroupName_Validating(object sender, CancelEventArgs e)
        {
            // An empty name cancels validation and keeps focus in the box. Undo restores the
            // previous text, which fires TextChanged again. ClearUndo stops a second Undo from
            // bringing the empty text back. TabControlManaging tells the owner that focus is held
            // here.
            e.Cancel = string.IsNullOrEmpty(_tbMslGroupName.Text);
            if (e.Cancel)
            {
                _tbMslGroupName.Undo();
                _tbMslGroupName.ClearUndo();
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _cbMslIdMaster_CheckedChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Re-running UpdateEnableControls after this switches the slave ID and multi-head
                // inputs between master and slave use.
                _MasterSlaveOpt.BMaster = _cbMslIdMaster.Checked;
                OnValueChanged();
                MasterSlaveInfoNeeded.Invoke(this, EventArgs.Empty);
                UpdateEnableControls(_MasterSlaveOpt);
            }
        }

        private void _numericTextBoxbMslIdSlave_ValueChanged(object sender, EventArgs e)
        {
            // Changes made before the window handle exists are skipped. These include limit
            // changes during setup, before the options object is loaded.
            if (!DesignMode && IsHandleCreated)
            {
                ZTools.Logger.Debug("_numericTextBoxbMslIdSlave_ValueChanged " + _numericTextBoxbMslIdSlave.Value.ToString());
                // The decimal value is cast to int; DecimalPlaces is 0, so it holds a whole
                // number.
                _MasterSlaveOpt.SlaveOpt.NSlaveId = (int)_numericTextBoxbMslIdSlave.Value;
                OnValueChanged();
            }
        }

        private void _numericTextBoxbMslIdSlave_Validating(object sender, CancelEventArgs e)
        {
            // Acts only when an earlier Validating handler has already cancelled; this one never
            // cancels by itself.
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _numericTextMslMultiHead_ValueChanged(object sender, EventArgs e)
        {
            if (!DesignMode && IsHandleCreated)
            {
                // Written to MasterOpt whatever the master flag is, and guarded the same way as
                // the slave ID handler.
                _MasterSlaveOpt.MasterOpt.NMultiHeadCodeCnt = (int)_numericTextMslMultiHead.Value;
                OnValueChanged();
            }
        }

        private void _numericTextMslMultiHead_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
            {
                TabControlManaging(sender, EventArgs.Empty);
            }
        }

        private void _cbMslAddGroupName_CheckedChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Like the append-ID flag below, this is stored in MasterOpt even while the reader
                // is a slave.
                _MasterSlaveOpt.MasterOpt.BAppendGroupName = _cbMslAddGroupName.Checked;
                OnValueChanged();
            }
        }

        private void _cbMslAddId_CheckedChanged(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                _MasterSlaveOpt.MasterOpt.BAppendSlaveID = _cbMslAddId.Checked;
                OnValueChanged();
            }
        }

        #region Designer Stuff
        /// <summary>
        /// Builds the controls and wires the handlers. The grid is created last, and its handler on
        /// CoreUIManager's FoundGroup event clears the rows. For each response that has grouping
        /// options, it then builds a row showing a fixed master label or the slave ID, plus a fixed
        /// label for multi-drop, for multi-head or for any other mode. Each row is added through
        /// BeginInvoke on the grid's UI thread, and only when the handle exists. Responses without
        /// options are skipped.
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = System.Drawing.SystemColors.Control;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterSlaveView));
            this._groupBoxMslMode = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbMslModeMultiHead = new System.Windows.Forms.RadioButton();
            this._rbMslModeMultiDrop = new System.Windows.Forms.RadioButton();
            this._rbMslModeNone = new System.Windows.Forms.RadioButton();
            this._groupBoxMslGroupName = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._tbMslGroupName = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxMslId = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._numericTextBoxbMslIdSlave = new IDManager.ZComponent.NumericTextBox();
            this._lbMslIdSlaveRange = new System.Windows.Forms.Label();
            this._lbMslIdSlave = new System.Windows.Forms.Label();
            this._cbMslIdMaster = new System.Windows.Forms.CheckBox();
            this._groupBoxMslMultiHead = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._numericTextMslMultiHead = new IDManager.ZComponent.NumericTextBox();
            this._lbMslMultiHeadRange = new System.Windows.Forms.Label();
            this._lbMslMultiHead = new System.Windows.Forms.Label();
            this._groupBoxMslDataAdd = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._cbMslAddId = new System.Windows.Forms.CheckBox();
            this._cbMslAddGroupName = new System.Windows.Forms.CheckBox();
            this._groupBoxMasterSlaveList = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._groupBoxMslMode.SuspendLayout();
            this._groupBoxMslGroupName.SuspendLayout();
            this._groupBoxMslId.SuspendLayout();
            this._groupBoxMslMultiHead.SuspendLayout();
            this._groupBoxMslDataAdd.SuspendLayout();
            this._groupBoxMasterSlaveList.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxMslMode
            // 
            this._groupBoxMslMode.AccessibleDescription = null;
            this._groupBoxMslMode.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMslMode, "_groupBoxMslMode");
            this._groupBoxMslMode.BackgroundImage = null;
            this._groupBoxMslMode.Controls.Add(this._rbMslModeMultiHead);
            this._groupBoxMslMode.Controls.Add(this._rbMslModeMultiDrop);
            this._groupBoxMslMode.Controls.Add(this._rbMslModeNone);
            this._groupBoxMslMode.Font = null;
            this._groupBoxMslMode.Name = "_groupBoxMslMode";
            this._groupBoxMslMode.TabStop = false;
            // 
            // _rbMslModeMultiHead
            // 
            this._rbMslModeMultiHead.AccessibleDescription = null;
            this._rbMslModeMultiHead.AccessibleName = null;
            resources.ApplyResources(this._rbMslModeMultiHead, "_rbMslModeMultiHead");
            this._rbMslModeMultiHead.BackgroundImage = null;
            this._rbMslModeMultiHead.Font = null;
            this._rbMslModeMultiHead.Name = "_rbMslModeMultiHead";
            this._rbMslModeMultiHead.TabStop = true;
            this._rbMslModeMultiHead.UseVisualStyleBackColor = true;
            this._rbMslModeMultiHead.CheckedChanged += new System.EventHandler(this.MslMode_CheckedChanged);
            // 
            // _rbMslModeMultiDrop
            // 
            this._rbMslModeMultiDrop.AccessibleDescription = null;
            this._rbMslModeMultiDrop.AccessibleName = null;
            resources.ApplyResources(this._rbMslModeMultiDrop, "_rbMslModeMultiDrop");
            this._rbMslModeMultiDrop.BackgroundImage = null;
            this._rbMslModeMultiDrop.Font = null;
            this._rbMslModeMultiDrop.Name = "_rbMslModeMultiDrop";
            this._rbMslModeMultiDrop.TabStop = true;
            this._rbMslModeMultiDrop.UseVisualStyleBackColor = true;
            this._rbMslModeMultiDrop.CheckedChanged += new System.EventHandler(this.MslMode_CheckedChanged);
            // 
            // _rbMslModeNone
            // 
            this._rbMslModeNone.AccessibleDescription = null;
            this._rbMslModeNone.AccessibleName = null;
            resources.ApplyResources(this._rbMslModeNone, "_rbMslModeNone");
            this._rbMslModeNone.BackgroundImage = null;
            this._rbMslModeNone.Font = null;
            this._rbMslModeNone.Name = "_rbMslModeNone";
            this._rbMslModeNone.TabStop = true;
            this._rbMslModeNone.UseVisualStyleBackColor = true;
            this._rbMslModeNone.CheckedChanged += new System.EventHandler(this.MslMode_CheckedChanged);
            // 
            // _groupBoxMslGroupName
            // 
            this._groupBoxMslGroupName.AccessibleDescription = null;
            this._groupBoxMslGroupName.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMslGroupName, "_groupBoxMslGroupName");
            this._groupBoxMslGroupName.BackgroundImage = null;
            this._groupBoxMslGroupName.Controls.Add(this._tbMslGroupName);
            this._groupBoxMslGroupName.Font = null;
            this._groupBoxMslGroupName.Name = "_groupBoxMslGroupName";
            this._groupBoxMslGroupName.TabStop = false;
            // 
            // _tbMslGroupName
            // 
            this._tbMslGroupName.AccessibleDescription = null;
            this._tbMslGroupName.AccessibleName = null;
            this._tbMslGroupName.AllowMinus = true;
            resources.ApplyResources(this._tbMslGroupName, "_tbMslGroupName");
            this._tbMslGroupName.BackgroundImage = null;
            this._tbMslGroupName.Font = null;
            this._tbMslGroupName.Limit = IDManager.ZComponent.LimitType.None;
            this._tbMslGroupName.Name = "_tbMslGroupName";
            this._tbMslGroupName.TextChanged += new System.EventHandler(this._tbMslGroupName_TextChanged);
            this._tbMslGroupName.Validating += new System.ComponentModel.CancelEventHandler(this._tbMslGroupName_Validating);
            // 
            // _groupBoxMslId
            // 
            this._groupBoxMslId.AccessibleDescription = null;
            this._groupBoxMslId.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMslId, "_groupBoxMslId");
            this._groupBoxMslId.BackgroundImage = null;
            this._groupBoxMslId.Controls.Add(this._numericTextBoxbMslIdSlave);
            this._groupBoxMslId.Controls.Add(this._lbMslIdSlaveRange);
            this._groupBoxMslId.Controls.Add(this._lbMslIdSlave);
            this._groupBoxMslId.Controls.Add(this._cbMslIdMaster);
            this._groupBoxMslId.Font = null;
            this._groupBoxMslId.Name = "_groupBoxMslId";
            this._groupBoxMslId.TabStop = false;
            // 
            // _numericTextBoxbMslIdSlave
            // 
            this._numericTextBoxbMslIdSlave.AccessibleDescription = null;
            this._numericTextBoxbMslIdSlave.AccessibleName = null;
            this._numericTextBoxbMslIdSlave.AllowMinus = true;
            resources.ApplyResources(this._numericTextBoxbMslIdSlave, "_numericTextBoxbMslIdSlave");
            this._numericTextBoxbMslIdSlave.AppName = " ";
            this._numericTextBoxbMslIdSlave.BackgroundImage = null;
            this._numericTextBoxbMslIdSlave.DecimalPlaces = 0;
            this._numericTextBoxbMslIdSlave.Font = null;
            this._numericTextBoxbMslIdSlave.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericTextBoxbMslIdSlave.Limit = IDManager.ZComponent.LimitType.Numeric;
            this._numericTextBoxbMslIdSlave.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._numericTextBoxbMslIdSlave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericTextBoxbMslIdSlave.Name = "_numericTextBoxbMslIdSlave";
            this._numericTextBoxbMslIdSlave.Validating += new System.ComponentModel.CancelEventHandler(this._numericTextBoxbMslIdSlave_Validating);
            this._numericTextBoxbMslIdSlave.ValueChanged += new System.EventHandler(this._numericTextBoxbMslIdSlave_ValueChanged);
            // 
            // _lbMslIdSlaveRange
            // 
            this._lbMslIdSlaveRange.AccessibleDescription = null;
            this._lbMslIdSlaveRange.AccessibleName = null;
            resources.ApplyResources(this._lbMslIdSlaveRange, "_lbMslIdSlaveRange");
            this._lbMslIdSlaveRange.Font = null;
            this._lbMslIdSlaveRange.Name = "_lbMslIdSlaveRange";
            // 
            // _lbMslIdSlave
            // 
            this._lbMslIdSlave.AccessibleDescription = null;
            this._lbMslIdSlave.AccessibleName = null;
            resources.ApplyResources(this._lbMslIdSlave, "_lbMslIdSlave");
            this._lbMslIdSlave.Font = null;
            this._lbMslIdSlave.Name = "_lbMslIdSlave";
            // 
            // _cbMslIdMaster
            // 
            this._cbMslIdMaster.AccessibleDescription = null;
            this._cbMslIdMaster.AccessibleName = null;
            resources.ApplyResources(this._cbMslIdMaster, "_cbMslIdMaster");
            this._cbMslIdMaster.BackgroundImage = null;
            this._cbMslIdMaster.Font = null;
            this._cbMslIdMaster.Name = "_cbMslIdMaster";
            this._cbMslIdMaster.UseVisualStyleBackColor = true;
            this._cbMslIdMaster.CheckedChanged += new System.EventHandler(this._cbMslIdMaster_CheckedChanged);
            // 
            // _groupBoxMslMultiHead
            // 
            this._groupBoxMslMultiHead.AccessibleDescription = null;
            this._groupBoxMslMultiHead.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMslMultiHead, "_groupBoxMslMultiHead");
            this._groupBoxMslMultiHead.BackgroundImage = null;
            this._groupBoxMslMultiHead.Controls.Add(this._numericTextMslMultiHead);
            this._groupBoxMslMultiHead.Controls.Add(this._lbMslMultiHeadRange);
            this._groupBoxMslMultiHead.Controls.Add(this._lbMslMultiHead);
            this._groupBoxMslMultiHead.Font = null;
            this._groupBoxMslMultiHead.Name = "_groupBoxMslMultiHead";
            this._groupBoxMslMultiHead.TabStop = false;
            // 
            // _numericTextMslMultiHead
            // 
            this._numericTextMslMultiHead.AccessibleDescription = null;
            this._numericTextMslMultiHead.AccessibleName = null;
            this._numericTextMslMultiHead.AllowMinus = true;
            resources.ApplyResources(this._numericTextMslMultiHead, "_numericTextMslMultiHead");
            this._numericTextMslMultiHead.AppName = " ";
            this._numericTextMslMultiHead.BackgroundImage = null;
            this._numericTextMslMultiHead.DecimalPlaces = 0;
            this._numericTextMslMultiHead.Font = null;
            this._numericTextMslMultiHead.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericTextMslMultiHead.Limit = IDManager.ZComponent.LimitType.Numeric;
            this._numericTextMslMultiHead.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._numericTextMslMultiHead.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericTextMslMultiHead.Name = "_numericTextMslMultiHead";
            this._numericTextMslMultiHead.Validating += new System.ComponentModel.CancelEventHandler(this._numericTextMslMultiHead_Validating);
            this._numericTextMslMultiHead.ValueChanged += new System.EventHandler(this._numericTextMslMultiHead_ValueChanged);
            // 
            // _lbMslMultiHeadRange
            // 
            this._lbMslMultiHeadRange.AccessibleDescription = null;
            this._lbMslMultiHeadRange.AccessibleName = null;
            resources.ApplyResources(this._lbMslMultiHeadRange, "_lbMslMultiHeadRange");
            this._lbMslMultiHeadRange.Font = null;
            this._lbMslMultiHeadRange.Name = "_lbMslMultiHeadRange";
            // 
            // _lbMslMultiHead
            // 
            this._lbMslMultiHead.AccessibleDescription = null;
            this._lbMslMultiHead.AccessibleName = null;
            resources.ApplyResources(this._lbMslMultiHead, "_lbMslMultiHead");
            this._lbMslMultiHead.Font = null;
            this._lbMslMultiHead.Name = "_lbMslMultiHead";
            // 
            // _groupBoxMslDataAdd
            // 
            this._groupBoxMslDataAdd.AccessibleDescription = null;
            this._groupBoxMslDataAdd.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMslDataAdd, "_groupBoxMslDataAdd");
            this._groupBoxMslDataAdd.BackgroundImage = null;
            this._groupBoxMslDataAdd.Controls.Add(this._cbMslAddId);
            this._groupBoxMslDataAdd.Controls.Add(this._cbMslAddGroupName);
            this._groupBoxMslDataAdd.Font = null;
            this._groupBoxMslDataAdd.Name = "_groupBoxMslDataAdd";
            this._groupBoxMslDataAdd.TabStop = false;
            // 
            // _cbMslAddId
            // 
            this._cbMslAddId.AccessibleDescription = null;
            this._cbMslAddId.AccessibleName = null;
            resources.ApplyResources(this._cbMslAddId, "_cbMslAddId");
            this._cbMslAddId.BackgroundImage = null;
            this._cbMslAddId.Font = null;
            this._cbMslAddId.Name = "_cbMslAddId";
            this._cbMslAddId.UseVisualStyleBackColor = true;
            this._cbMslAddId.CheckedChanged += new System.EventHandler(this._cbMslAddId_CheckedChanged);
            // 
            // _cbMslAddGroupName
            // 
            this._cbMslAddGroupName.AccessibleDescription = null;
            this._cbMslAddGroupName.AccessibleName = null;
            resources.ApplyResources(this._cbMslAddGroupName, "_cbMslAddGroupName");
            this._cbMslAddGroupName.BackgroundImage = null;
            this._cbMslAddGroupName.Font = null;
            this._cbMslAddGroupName.Name = "_cbMslAddGroupName";
            this._cbMslAddGroupName.UseVisualStyleBackColor = true;
            this._cbMslAddGroupName.CheckedChanged += new System.EventHandler(this._cbMslAddGroupName_CheckedChanged);
            // 
            // _groupBoxMasterSlaveList
            // 
            this._groupBoxMasterSlaveList.AccessibleDescription = null;
            this._groupBoxMasterSlaveList.AccessibleName = null;
            resources.ApplyResources(this._groupBoxMasterSlaveList, "_groupBoxMasterSlaveList");
            this._groupBoxMasterSlaveList.BackgroundImage = null;
            this._groupBoxMasterSlaveList.Font = null;
            this._groupBoxMasterSlaveList.Name = "_groupBoxMasterSlaveList";
            this._groupBoxMasterSlaveList.TabStop = false;
            // 
            // MasterSlaveView
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this._groupBoxMasterSlaveList);
            this.Controls.Add(this._groupBoxMslDataAdd);
            this.Controls.Add(this._groupBoxMslMultiHead);
            this.Controls.Add(this._groupBoxMslId);
            this.Controls.Add(this._groupBoxMslGroupName);
            this.Controls.Add(this._groupBoxMslMode);
            this.DoubleBuffered = true;
            this.Name = "MasterSlaveView";
            this._groupBoxMslMode.ResumeLayout(false);
            this._groupBoxMslMode.PerformLayout();
            this._groupBoxMslGroupName.ResumeLayout(false);
            this._groupBoxMslGroupName.PerformLayout();
            this._groupBoxMslId.ResumeLayout(false);
            this._groupBoxMslId.PerformLayout();
            this._groupBoxMslMultiHead.ResumeLayout(false);
            this._groupBoxMslMultiHead.PerformLayout();
            this._groupBoxMslDataAdd.ResumeLayout(false);
            this._groupBoxMslDataAdd.PerformLayout();
            this._masterSlaveDataGridView = new iVision.UI.UIDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._masterSlaveDataGridView)).BeginInit();
            // 
            // _masterSlaveDataGridView
            // 
            this._masterSlaveDataGridView.AccessibleDescription = null;
            this._masterSlaveDataGridView.AccessibleName = null;
            resources.ApplyResources(this._masterSlaveDataGridView, "_masterSlaveDataGridView");
            this._masterSlaveDataGridView.BackgroundImage = null;
            this._masterSlaveDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._masterSlaveDataGridView.Font = null;
            this._masterSlaveDataGridView.Name = "_masterSlaveDataGridView";
            this._masterSlaveDataGridView.RowTemplate.Height = 21;
            this._masterSlaveDataGridView.RowHeadersVisible = false;
            this._masterSlaveDataGridView.AddColumn(@"ID", "RowIndex", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.Columns[0].Visible = false;
            this._masterSlaveDataGridView.AddColumn(@"IP地址", "IPAddr", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.AddColumn(@"格式", "ProductName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.AddColumn(@"组名", "GroupName", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.AddColumn(@"站ID", "SlaveID", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.AddColumn(@"动作", "StationType", 100, DataGridViewContentAlignment.MiddleCenter, true);
            this._masterSlaveDataGridView.ReadOnly = true;
            this._masterSlaveDataGridView.Columns[1].Width = 150;
            this._masterSlaveDataGridView.Columns[2].Width = 150;
            this._masterSlaveDataGridView.Columns[3].Width = 150;
            this._masterSlaveDataGridView.Columns[4].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._masterSlaveDataGridView.Columns[4].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._masterSlaveDataGridView.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this._masterSlaveDataGridView.Enabled = true;
            this._masterSlaveDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._masterSlaveDataGridView.AllowUserToAddRows = false;
            this._masterSlaveDataGridView.RowHeight = 25;
            CoreUIManager.Instance.Events.FoundGroup += (object sender, DAL.Communicate.FindGroupEventArgs args) =>
            {
                this._masterSlaveDataGridView.ClearRows();
                foreach (var p in args.GroupResps)
                {
                    string ip;
                    string devname;
                    string groupname;
                    string slaveid;
                    string stationtype;
                    if (p.GroupOpt != null)
                    {
                        ip = p.IpAddress;
                        devname = p.DevName;
                        groupname = p.GroupOpt.GrpName;
                        if (p.GroupOpt.BMaster == true)
                            slaveid = System.Convert.ToString("主站");
                        else
                            slaveid = System.Convert.ToString(p.GroupOpt.SlaveOpt.NSlaveId);
                        if (p.GroupOpt.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiDrop)
                            stationtype = System.Convert.ToString("多站通讯网络");
                        else if (p.GroupOpt.GrpMode == Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeMultiHead)
                            stationtype = System.Convert.ToString("多个读取头");
                        else
                            stationtype = System.Convert.ToString("异常");
                        if (IsHandleCreated)
                        {
                            this._masterSlaveDataGridView.BeginInvoke(new System.Windows.Forms.MethodInvoker(
                                () => {
                                    this._masterSlaveDataGridView.AddRow(new object[] {
                                            0,
                                            ip,
                                            devname,
                                            groupname,
                                            slaveid,
                                            stationtype});
                                    ZTools.Logger.Debug("AddRow masterslave: " + ip);
                                }));
                        }
                    }
                }
            };
            this._masterSlaveDataGridView.AllowUserToResizeColumns = false;
            this._masterSlaveDataGridView.AllowUserToResizeRows = false;
            this._masterSlaveDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this._masterSlaveDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._groupBoxMasterSlaveList.Controls.Add(this._masterSlaveDataGridView);
            ((System.ComponentModel.ISupportInitialize)(this._masterSlaveDataGridView)).EndInit();
            this._groupBoxMasterSlaveList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /**
         * Find group, call <see cref="DAL.CoreUIManager.FindGroup(string)"/>.
         */
        public void FindGroup()
        {
            // Clears the grid and starts a search only when grouping is enabled; the results
            // arrive through the FoundGroup handler. With grouping disabled, the grid simply stays
            // empty.
            this._masterSlaveDataGridView.ClearRows();
            if (_MasterSlaveOpt.GrpMode != Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable)
                CoreUIManager.Instance.FindGroup(_MasterSlaveOpt.GrpName);
        }

        #endregion Designer Stuff
        /// <summary>
        /// Explicit IBindingView members that forward to the control's own Name and TabIndex.
        /// </summary>
        string IBindingView.Name
        {
            get => Name;
            set => Name = value;
        }
        int IBindingView.TabIndex
        {
            get => TabIndex;
            set => TabIndex = value;
        }
    }
}
