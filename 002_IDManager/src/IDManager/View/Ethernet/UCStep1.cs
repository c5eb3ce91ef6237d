/*
 * Wizard page 0, where the user picks between IO-terminal and command triggering with two radio
 * buttons. FrmWizard reads IsSelectIO to choose the step-3 page, the back target from Step4 pages
 * and the command flag for page 3.
 */
using System.Windows.Forms;

namespace IDManager.View.Ethernet
{
    internal partial class UCStep1 : UserControl
    {
        /// <summary>
        /// IO選択
        /// </summary>
        public bool IsSelectIO
        {
            get
            {
                // Only _radioIO is read, so if neither button is checked the result is false,
                // which means command triggering.
                return _radioIO.Checked;
            }

            set
            {
                // Both branches set the two buttons to opposite states, so only one is checked
                // after any assignment.
                if (value == true)
                {
                    _radioIO.Checked = value;
                    _radioTimingON.Checked = (!value);
                }
                else
                {
                    _radioIO.Checked = value;
                    _radioTimingON.Checked = (!value);
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public UCStep1()
        {
            InitializeComponent();
            // For English, direct child fonts and all three texts are replaced. Runs after
            // InitializeComponent so the controls exist.
            SetLanControl();
        }
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                ControlCollection controls = this.Controls;
                foreach (Control ctrl in controls)
                {
                    ctrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                _labelSelTimingHelp.Text = "Select the trigger method";
                _radioIO.Text = "IO terminal input";
                _radioTimingON.Text = "Command input";
            }
        }
    }
}
