using IDManager.Common;
using IDManager.ZComponent;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.Midware.UImageViewer
{
    /// <summary>
    /// Grid region setting form.
    /// </summary>
    internal partial class FrmGridROISetting : Form
    {
        #region Fields
        /// <summary>
        /// Region setting state update flag
        /// </summary>
        private bool _updateing=false;

        /// <summary>
        ///Region size setting error message
        /// </summary>
        private string _regionSizeErrorMessage = "";

        /// <summary>
        /// Displays parameters for defining the grid.
        /// </summary>
        public IGridParam GridRegionParam;

        /// <summary>
        /// Camera output image size
        /// </summary>
        private Size _sensorSize;

        /// <summary>
        /// OK button enable
        /// </summary>
        private bool EnableCommit
        {
            // Recomputed on every read from the current grid values, so it tracks edits made
            // through the numeric controls.
            get
            {
                if (GridRegionParam.IsValidAllRegionSize(_sensorSize)) return true;
                else return false;
            }
        }

        /// <summary>
        /// Set at the end of Dispose so that a second Dispose call returns early and does not run
        /// the unsubscribe or base disposal again.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Copied from the keep-all-regions check box only when OK is clicked, so it holds its
        /// previous value after a cancel.
        /// </summary>
        public bool _isKeep;
        #endregion

        #region Events
        /// <summary>
        /// Event that occurs when OK button is clicked
        /// </summary>
        public event EventHandler OnOKClick;

        /// <summary>
        ///Event that occurs when Cancel button is clicked
        /// </summary>
        public event EventHandler OnCancelClick;

        /// <summary>
        ///An event that occurs when the grid parameters change
        /// </summary>
        public event EventHandler GridParameterUpdated;
        #endregion

        #region Private methods

        /// <summary>
        /// Resets the Region validation warnings in the property grid.
        /// </summary>
        private void GridRegionParam_RegioniSizeValidationUpdated(object sender, EventArgs e)
        {
            // Raised by the grid parameter object, so the error icon and OK button follow
            // validation changes made outside this form.
            this.UpdateRegionState();
        }
        /// <summary>
        /// Guards the OK handler against re-entry while Close and the OK event are still running.
        /// </summary>
        public bool IsOperating { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmGridROISetting(IGridParam gridRegionParam, Size sensorSize)
        {
            InitializeComponent();
            // The limits are applied before the values, so the values are checked against the
            // parameter object's own range and not the designer defaults.
            IsOperating = false;
            _sensorSize = sensorSize;
            GridRegionParam = gridRegionParam;

            if (GridRegionParam != null)
            {
                GridRegionParam.RegioniSizeValidationUpdated += GridRegionParam_RegioniSizeValidationUpdated;
            }
            // GridRegionParam must not be null from here on; only the subscription above checks
            // for null.
            UpdateLimit();
            UpdateCalculatorControl();

        }

        /// <summary>
        /// Detaching the handler matters because the parameter object outlives the form and would
        /// otherwise keep it referenced.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (GridRegionParam != null)
                {
                    GridRegionParam.RegioniSizeValidationUpdated -= GridRegionParam_RegioniSizeValidationUpdated;
                    GridRegionParam = null;
                }
            }

            base.Dispose(disposing);
            _disposed = true;
        }

        private void UpdateLimit()
        {
            this._numericUpDownDivH.Maximum = GridRegionParam.MaxDivision;
            this._numericUpDownDivH.Minimum = GridRegionParam.MinDivision;
            this._numericUpDownDivV.Maximum = GridRegionParam.MaxDivision;
            this._numericUpDownDivV.Minimum = GridRegionParam.MinDivision;
            this._numericUpDownIntervalH.Maximum = GridRegionParam.MaxInterval;
            this._numericUpDownIntervalH.Minimum = GridRegionParam.MinInterval;
            this._numericUpDownIntervalV.Maximum = GridRegionParam.MaxInterval;
            this._numericUpDownIntervalV.Minimum = GridRegionParam.MinInterval;
        }

        private void UpdateUiState()
        {
            this._buttonOK.Enabled = this.EnableCommit;
        }
        #endregion
        #region Private Event Handlers

        /// <summary>
        /// Called when a change is made on the grid splitter.
        /// </summary>
        private void UpdateCalculator()
        {
            // No updates.
            if (this._updateing)
                return;

            GridRegionParam.DivH = (int)this._numericUpDownDivH.Value;
            GridRegionParam.DivV = (int)this._numericUpDownDivV.Value;
            GridRegionParam.IntervalH = (int)this._numericUpDownIntervalH.Value;
            GridRegionParam.IntervalV = (int)this._numericUpDownIntervalV.Value;

            // Notifies the display window to redraw.
            NotifyGridParameterUpdated();
        }

        /// <summary>
        /// Run "GridParameterUpdated" event
        /// </summary>
        private void NotifyGridParameterUpdated()
        {
            GridParameterUpdated?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Centres the form on its owner; this throws if the form is shown without an owner.
            this.Location = new Point(this.Owner.Location.X + (this.Owner.Width - this.Width) / 2,
                                      this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            this.UpdateCalculatorControl();
        }

        /// <summary>
        /// Updates the divider control.
        /// </summary>
        private void UpdateCalculatorControl()
        {
            // Setting Value raises ValueChanged, and without this flag each assignment would write
            // half-updated values back to the parameter object and raise a redraw.
            this._updateing = true;

            // Each value must lie inside the Minimum and Maximum set by UpdateLimit, otherwise the
            // NumericUpDown throws.
            this._numericUpDownDivH.Value = GridRegionParam.DivH;
            this._numericUpDownDivV.Value = GridRegionParam.DivV;
            this._numericUpDownIntervalH.Value = GridRegionParam.IntervalH;
            this._numericUpDownIntervalV.Value = GridRegionParam.IntervalV;
            // Validation runs here instead of in UpdateCalculator, so edits made through the
            // controls refresh the error icon only when the parameter object raises its validation
            // event.
            this.UpdateRegionState();
            this._updateing = false;
        }

        /// <summary>
        /// Handles changes to the Horizontal Dividend control.
        /// </summary>
        private void _numericUpDownDivH_ValueChanged(object sender, EventArgs e)
        {
            // Update Parameter
            UpdateCalculator();
        }

        /// <summary>
        /// Handles changes to the Vertical divider control.
        /// </summary>
        private void _numericUpDownDivV_ValueChanged(object sender, EventArgs e)
        {
            // Update Parameter
            UpdateCalculator();
        }

        /// <summary>
        /// Handles changes to the horizontal seam (left right) control.
        /// </summary>
        private void _numericUpDownIntervalH_ValueChanged(object sender, EventArgs e)
        {
            UpdateCalculator();
        }

        /// <summary>
        /// Handles changes to the vertical margin (top and bottom) control.
        /// </summary>
        private void _numericUpDownIntervalV_ValueChanged(object sender, EventArgs e)
        {
            // Update Parameter
            UpdateCalculator();
        }

        /// <summary>
        /// Function when the OK button is pressed
        /// </summary>
        private void _buttonOK_Click(object sender, EventArgs e)
        {
            if (IsOperating)
                return;
            IsOperating = true;
            try
            {
                // Updated before OK event and then updated
                UpdateCalculator();
                // The keep flag is taken before the validity check, so it is stored even when the
                // dialog stays open.
                _isKeep = _chkAllRoi.Checked;
                // When the grid does not fit, the dialog stays open and the OK event is not
                // raised.
                if (EnableCommit)
                {
                    this.DialogResult = DialogResult.OK;
                    // FormClosing runs inside Close and leaves DialogResult as OK, so OnCancelClick
                    // is not raised before OnOKClick below.
                    this.Close();

                    // Do if there is an OK event
                    OnOKClick?.Invoke(this, EventArgs.Empty);
                }
            }
            finally
            {
                IsOperating = false;
            }
        }

        /// <summary>
        /// Function when the Cancel button is pressed
        /// </summary>
        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            // Close also raises FormClosing, which raises OnCancelClick again, so subscribers can
            // receive it twice for one click.
            this.DialogResult = DialogResult.Cancel;
            this.Close();

            // Do if there is a cancel event
            OnCancelClick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Updates the region state in the UI
        /// </summary>
        private void UpdateRegionState()
        {
            // An empty string clears the error icon on the OK button.
            if (GridRegionParam.IsValidAllRegionSize(_sensorSize))
                this._errorProviderRegionSize.SetError(this._buttonOK, "");
            else
                this._errorProviderRegionSize.SetError(this._buttonOK, this._regionSizeErrorMessage);

            this.UpdateUiState();
        }

        /// <summary>
        /// When closing (canceling)
        /// </summary>
        private void FrmGridROISetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close except the one started by OK.
            if (this.DialogResult == DialogResult.OK)
                return;
            this.DialogResult = DialogResult.Cancel;

            // Do if there is a cancel event
            OnCancelClick?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
