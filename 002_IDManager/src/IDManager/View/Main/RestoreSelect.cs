/*
 * Lets the user choose which parts of a device reset apply: IP address, bank, and other settings.
 * The choices are written into the DevReset object passed to the constructor. OK copies all three
 * check states into it, logs them, and returns DialogResult.OK. Cancel returns
 * DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.View.Communication;
using Ixtelin.Reader.Ctrl;

namespace IDManager.View.Main
{
    public partial class RestoreSelect : Form
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811", Justification = "Pending Review")]
        public RestoreSelect( DevReset devReset)
        {
            // Assigned before InitializeComponent so _devReset is set before any handler wired
            // there can run.
            _devReset = devReset;
            this.InitializeComponent();
            SetLanControl();

        }

        /// <summary>
        /// Set up the language control
        /// 设置语言选项
        /// </summary>
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                Control.ControlCollection controls = this.Controls;
                foreach (Control c in controls)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }

        }

        private DevReset _devReset = null;
        /// <summary>
        /// Overwrites all three flags from the current check states, so the values after OK match
        /// the boxes whatever earlier handlers wrote.
        /// </summary>
        private void _btnResetOk_Click(object sender, EventArgs e)
        {
            this._devReset.ResetIP = this._cbIPaddrSelect.Checked;
            this._devReset.ResetBank = this._cbBankSelect.Checked;
            this._devReset.ResetOther = this._cbOtherSelect.Checked;
            // Logs the three flags in IP, bank, other order, for example "Reset: False True True".
            ZTools.Logger.Debug("Reset: " + _devReset.ResetIP.ToString() + " " + _devReset.ResetBank.ToString() + " " + _devReset.ResetOther.ToString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _btnRebootCancel_Click(object sender, EventArgs e)
        {
            // Nothing is rolled back; a flag already written to _devReset by the CheckedChanged
            // handler keeps its new value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Writes the toggled box's state straight into the shared DevReset as soon as it changes,
        /// before OK or Cancel.
        /// </summary>
        private void _cbIPaddrSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The sender decides which field is updated; each box maps to one DevReset flag.
            if (sender.Equals(this._cbIPaddrSelect))
            {
                this._devReset.ResetIP = this._cbIPaddrSelect.Checked;
            }

            if (sender.Equals(this._cbBankSelect))
            {
                this._devReset.ResetBank = this._cbBankSelect.Checked;
            }

            if (sender.Equals(this._cbOtherSelect))
            {
                this._devReset.ResetOther = this._cbOtherSelect.Checked;
            }
        }
    }
}
