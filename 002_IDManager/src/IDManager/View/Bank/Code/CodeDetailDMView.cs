/*
 * Holds a DataMatrix size bitmask for one code item and lets the user edit it in a modal dialog.
 * Initialize reads the mask from the item's packed detail options. The button opens CodeSizeForm
 * seeded with the current mask and, on OK, stores the mask the dialog rebuilds from its checked
 * sizes.
 */
using System;
using System.Windows.Forms;
using Ixtelin.Reader.Bank.Code;
using ZTools;

namespace IDManager.View.Bank.Code
{
    internal partial class CodeDetailDMView : UserControl
    {
        /// <summary>
        /// Bitmask of selected sizes; it stays 0 until Initialize parses successfully or the dialog
        /// returns OK.
        /// </summary>
        public uint DMSize { get; set; }

        public CodeDetailDMView()
        {
            this.InitializeComponent();

            SetLanControl();
        }

        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                _lbCodeSize.Text = "Code size";

                _btnChangeCodeSize.Text = "Change(&C)";
            }
        }

        public void Initialize(CodeItemOpt codeItemOpt)
        {
            if (codeItemOpt == null || codeItemOpt.DetailOpt == null)
                return;

            // A failed unpack leaves DMSize at its previous value and only logs an error.
            try
            {
                DetailOptDM detailOptDM = codeItemOpt.DetailOpt.Unpack<DetailOptDM>();
                this.DMSize = (uint)detailOptDM.EnSymSizes.Value;
            }
            catch
            {
                Logger.Error("DetailOptDM CodeInfo Format Error");
            }
        }

        private void _btnChangeCodeSize_Click(object sender, EventArgs e)
        {
            using (CodeSizeForm dmvForm = new CodeSizeForm(this.DMSize))
            {
                // DMCodeSize is read only on OK, so a cancelled dialog keeps the current mask.
                if (dmvForm.ShowDialog() == DialogResult.OK)
                {
                    this.DMSize = dmvForm.DMCodeSize;
                }
            }
        }
    }
}
