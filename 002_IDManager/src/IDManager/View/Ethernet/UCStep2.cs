/*
 * Wizard page 1, where the user picks PLC/field network or PC as the destination for the read
 * data. FrmWizard reads IsSelectPlc to choose between the PLC and PC variants of steps 3 and 4.
 */
using System.Windows.Forms;
using IDManager.CommonUtility;

namespace IDManager.View.Ethernet
{
    internal partial class UCStep2 : UserControl
    {
        /// <summary>
        /// Plc選択
        /// </summary>
        public bool IsSelectPlc
        {
            get
            {
                // If neither radio button is checked, this returns false, the same as choosing PC.
                return _radioPLC.Checked;
            }

            set
            {
                // The two buttons are always set to opposite states.
                _radioPLC.Checked = value;
                _radioPC.Checked = (!value);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public UCStep2()
        {
            InitializeComponent();
            SetLanControl();
        }
        private void SetLanControl()
        {
            // Same English switch as page 0: Arial fonts for the direct children and translated
            // texts.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                ControlCollection controls = this.Controls;
                foreach (Control ctrl in controls)
                {
                    ctrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                _radioPC.Text = "Computer";
                _radioPLC.Text = "Field/PLC";
                _labelSelTimingHelp.Text = "Select the destination for the read data.";
            }
        }
    }
}
