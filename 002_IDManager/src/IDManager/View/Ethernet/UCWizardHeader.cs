/*
 * Shows a disabled four-item wizard step bar, swaps its labels to English when the configured
 * language is "en", and highlights the item for the current step on request.
 */
using System.Windows.Forms;
using iVision.UI;
using IDManager.Common;

namespace IDManager.View.Ethernet
{
    internal partial class UCWizardHeader : UserControl
    {
        public UCWizardHeader()
        {
            InitializeComponent();
            // Disabled so users cannot pick a step; only UpdateStep moves the highlight.
            uiStep.Enabled = false;
            this.SetLanControl();
        }
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                // Clearing first matters because the designer already added four labels; otherwise
                // there would be eight.
                this.uiStep.Items.Clear();
                this.uiStep.Items.AddRange(new object[] {
            "Step 1",
            "Step 2",
            "Step 3",
            "Step 4"});
                this.uiStep.Text = "Step 1";
            }
        }

        public void UpdateStep(StepType_E nowStep)
        {
            uiStep.ItemIndex = EthernetPanelUtility.GetNowStep(nowStep);
        }
    }
}
