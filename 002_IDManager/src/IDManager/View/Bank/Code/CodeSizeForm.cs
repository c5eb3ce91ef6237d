/*
 * Modal dialog that edits a DataMatrix size bitmask as 30 check boxes, one per symbol size, where
 * list index i corresponds to bit i. OnLoad builds the list from the mask passed to the
 * constructor and sets the "all" box to checked, unchecked or indeterminate. The "all" box then
 * checks or clears every entry. After ShowDialog the caller reads DMCodeSize, which rebuilds the
 * mask from the current check states.
 */
using System;
using System.Windows.Forms;
using IDManager.Common;

namespace IDManager.View.Bank.Code
{
    internal partial class CodeSizeForm : Form
    {
        private const int DM_MIN = 1;
        private const int DM_MAX = 30;

        /// <summary>
        /// Holds the constructor's mask until OnLoad has seeded the list from it; each read of
        /// DMCodeSize overwrites it.
        /// </summary>
        private uint _dm = 0;
        /// <summary>
        /// True while OnLoad sets the "all" box, so its CheckedChanged handler does not overwrite
        /// the item states just loaded from the mask.
        /// </summary>
        private bool _setup = false;

        public uint DMCodeSize
        {
            get
            {
                // Reset first because SetDMVersion only ORs bits in. Without it, sizes unchecked
                // in the dialog would survive from the initial mask: with an initial 0x3 and 12x12
                // unchecked, the result would be 0x3 instead of 0x1.
                this._dm = 0;
                this.SetDMVersion();

                return this._dm;
            }
        }

        public CodeSizeForm(uint dm)
        {
            this.InitializeComponent();

            this._checkedListBox.ImeMode = System.Windows.Forms.ImeMode.Disable;

            this._dm = dm;
        }

        protected override void OnLoad(EventArgs e)
        {
            this._setup = true;

            // The list must be filled before the scan below reads its check states.
            this.CreateDataMatrixListBox();

            this.Text = IDManager.Properties.Resources.FG_TITLE_DM;

            // Both flags start true and each item can clear one of them. Example: mask 0x3 checks
            // item 0 and leaves item 2 unchecked, so both flags end false and the box becomes
            // Indeterminate.
            bool isAll = true;
            bool isNone = true;
            for (int i = 0; i < this._checkedListBox.Items.Count; i++)
            {
                bool isChecked = this._checkedListBox.GetItemChecked(i);
                isAll &= isChecked;
                isNone &= !isChecked;
            }

            if (isAll)
            {
                this._checkBoxAll.Checked = true;
            }
            else if (isNone)
            {
                this._checkBoxAll.Checked = false;
            }
            else
            {
                this._checkBoxAll.CheckState = CheckState.Indeterminate;
            }

            // Cleared before base.OnLoad, so user clicks on the "all" box reach every item from
            // here on.
            this._setup = false;

            base.OnLoad(e);
        }

        /// <summary>
        /// ORs bit i into _dm for each checked item i. Items 0 to 29 map to bits 0 to 29, so bits
        /// 30 and 31 are never set. Example: 10x10 and 16x16 checked gives 0x1 | 0x8 = 0x9.
        /// </summary>
        private void SetDMVersion()
        {
            for (int i = 0; i < this._checkedListBox.Items.Count; i++)
            {
                if (this._checkedListBox.GetItemChecked(i))
                {
                    this._dm = this._dm | ((uint)1 << i);
                }
            }
        }

        /// <summary>
        /// Item order must match the bit order SetDMVersion uses, because an item's position is its
        /// bit number. The 24 square sizes take bits 0 to 23 and the 6 rectangular sizes take bits
        /// 24 to 29.
        /// </summary>
        private void CreateDataMatrixListBox()
        {
            //基本symbol 大小 24 组
            this._checkedListBox.Items.Add("10x10", (this._dm & 0x00000001) == 0x00000001);
            this._checkedListBox.Items.Add("12x12", (this._dm & 0x00000002) == 0x00000002);
            this._checkedListBox.Items.Add("14x14", (this._dm & 0x00000004) == 0x00000004);
            this._checkedListBox.Items.Add("16x16", (this._dm & 0x00000008) == 0x00000008);
            this._checkedListBox.Items.Add("18x18", (this._dm & 0x00000010) == 0x00000010);
            this._checkedListBox.Items.Add("20x20", (this._dm & 0x00000020) == 0x00000020);
            this._checkedListBox.Items.Add("22x22", (this._dm & 0x00000040) == 0x00000040);
            this._checkedListBox.Items.Add("24x24", (this._dm & 0x00000080) == 0x00000080);
            this._checkedListBox.Items.Add("26x26", (this._dm & 0x00000100) == 0x00000100);
            this._checkedListBox.Items.Add("32x32", (this._dm & 0x00000200) == 0x00000200);
            this._checkedListBox.Items.Add("36x36", (this._dm & 0x00000400) == 0x00000400);
            this._checkedListBox.Items.Add("40x40", (this._dm & 0x00000800) == 0x00000800);
            this._checkedListBox.Items.Add("44x44", (this._dm & 0x00001000) == 0x00001000);
            this._checkedListBox.Items.Add("48x48", (this._dm & 0x00002000) == 0x00002000);
            this._checkedListBox.Items.Add("52x52", (this._dm & 0x00004000) == 0x00004000);
            this._checkedListBox.Items.Add("64x64", (this._dm & 0x00008000) == 0x00008000);
            this._checkedListBox.Items.Add("72x72", (this._dm & 0x00010000) == 0x00010000);
            this._checkedListBox.Items.Add("80x80", (this._dm & 0x00020000) == 0x00020000);
            this._checkedListBox.Items.Add("88x88", (this._dm & 0x00040000) == 0x00040000);
            this._checkedListBox.Items.Add("96x96", (this._dm & 0x00080000) == 0x00080000);
            this._checkedListBox.Items.Add("104x104", (this._dm & 0x00100000) == 0x00100000);
            this._checkedListBox.Items.Add("120x120", (this._dm & 0x00200000) == 0x00200000);
            this._checkedListBox.Items.Add("132x132", (this._dm & 0x00400000) == 0x00400000);
            this._checkedListBox.Items.Add("144x144", (this._dm & 0x00800000) == 0x00800000);

            //矩形 symbol 大小 6 组
            this._checkedListBox.Items.Add("8x18", (this._dm & 0x01000000) == 0x01000000);
            this._checkedListBox.Items.Add("8x32", (this._dm & 0x02000000) == 0x02000000);
            this._checkedListBox.Items.Add("12x26", (this._dm & 0x04000000) == 0x04000000);
            this._checkedListBox.Items.Add("12x36", (this._dm & 0x08000000) == 0x08000000);
            this._checkedListBox.Items.Add("16x36", (this._dm & 0x10000000) == 0x10000000);
            this._checkedListBox.Items.Add("16x48", (this._dm & 0x20000000) == 0x20000000);
        }

        /// <summary>
        /// Skipped during OnLoad so the initial "all" state does not reset the items. After that,
        /// every item copies the box's new Checked value.
        /// </summary>
        private void _checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!this._setup)
            {
                int count = this._checkedListBox.Items.Count;
                bool isChecked = this._checkBoxAll.Checked;
                for (int i = 0; i < count; i++)
                {
                    this._checkedListBox.SetItemChecked(i, isChecked);
                }
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            // An OK result tells CodeDetailDMView to read DMCodeSize.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // On Cancel the caller keeps its own mask, because it reads DMCodeSize only on OK.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
