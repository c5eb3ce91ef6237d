/*
 * Modal dialog that edits three QR version bitmasks through checked lists: model 1 versions 1 to
 * 14, model 2 versions 1 to 40 and Micro QR versions 1 to 4. Version v maps to bit v−1 of a low
 * word for v up to 20, and to bit v−21 of a high word for versions 21 to 40, which only the model
 * 2 list reaches. OnLoad builds the lists from the constructor's masks and sets each "all" box. OK
 * rebuilds the masks from the check states into the fields that the caller reads.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using IDManager.Common;

namespace IDManager.View.Bank.Code
{
    internal partial class QRCodeVersionForm : Form
    {
        private const int QR_VERSION1_MIN = 1;
        private const int QR_VERSION1_MAX = 14;

        private const int QR_VERSION2_MIN = 1;
        private const int QR_VERSION2_MAX = 40;

        /// <summary>
        /// Versions 1 to 20 live in the low word and versions 21 to 40 in the high word.
        /// </summary>
        private const int QR_LOW_BIT_MAX = 20;
        private const int QR_HIGH_BIT_MAX = 40;

        private const int QR_MICRO_MIN = 1;
        private const int QR_MICRO_MAX = 4;


        private uint _ver1 = 0;
        private uint _ver2Low = 0;
        private uint _ver2High = 0;
        private uint _micro = 0;

        /// <summary>
        /// True while OnLoad sets the "all" boxes, so CheckBoxAll_CheckedChanged does not overwrite
        /// item states loaded from the masks.
        /// </summary>
        private bool _setup = false;

        public uint QRVersion1
        {
            get { return this._ver1; }
        }

        public uint QRVersion2Low
        {
            get { return this._ver2Low; }
        }

        public uint QRVersion2High
        {
            get { return this._ver2High; }
        }

        public uint MicroQR
        {
            get { return this._micro; }
        }

        /// <summary>
        /// Masks are stored as given. Bits outside a list's version range are not shown and are
        /// dropped when OK rebuilds the masks from the lists.
        /// </summary>
        public QRCodeVersionForm(uint ver1, uint ver2Low, uint ver2High, uint micro)
        {
            this.InitializeComponent();

            this._ver1 = ver1;
            this._ver2Low = ver2Low;
            this._ver2High = ver2High;
            this._micro = micro;
        }

        protected override void OnLoad(EventArgs e)
        {
            this._setup = true;

            this.CreateQRVersionListBox(CodeVersionType.Version1, this._checkedListBoxVer1, QR_VERSION1_MIN, QR_VERSION1_MAX);
            this.CreateQRVersionListBox(CodeVersionType.Version2, this._checkedListBoxVer2, QR_VERSION2_MIN, QR_VERSION2_MAX);
            this.CreateQRVersionListBox(CodeVersionType.MicroQR, this._checkedListBoxMicro, QR_MICRO_MIN, QR_MICRO_MAX);

            // Set all checkbox
            SetAllCheckBox(this._checkBoxAllVer1, this._checkedListBoxVer1);
            SetAllCheckBox(this._checkBoxAllVer2, this._checkedListBoxVer2);
            SetAllCheckBox(this._checkBoxAllMicro, this._checkedListBoxMicro);

            this._setup = false;

            base.OnLoad(e);
        }

        private void CreateQRVersionListBox(CodeVersionType type, CheckedListBox checkedListBox, int versionMin, int versionMax)
        {
            for (int i = versionMin; i <= versionMax; i++)
            {
                // Labels read like "Version7", with no space. Item index is i − versionMin, which
                // is i − 1 here, matching the bit positions SetQRVersion uses.
                checkedListBox.Items.Add(string.Format(CultureInfo.CurrentCulture, "{0}{1}", "Version", i), this.IsQRChecked(type, i));
            }
        }

        /// <summary>
        /// Example: model 2 version 23 tests bit 2 of the high word, and version 5 tests bit 4 of
        /// the low word. For model 1 and Micro QR, highVersion stays 0.
        /// </summary>
        private bool IsQRChecked(CodeVersionType tyep, int index)
        {
            uint checkVersion = 0;
            uint highVersion = 0;

            switch (tyep)
            {
                case CodeVersionType.Version1:
                    checkVersion = this._ver1;
                    break;
                case CodeVersionType.Version2:
                    checkVersion = this._ver2Low;
                    highVersion = this._ver2High;
                    break;
                case CodeVersionType.MicroQR:
                    checkVersion = this._micro;
                    break;
            }

            if (index >= QR_VERSION1_MIN && index <= QR_LOW_BIT_MAX)
            {
                return (checkVersion & ((uint)1 << (index - 1))) == ((uint)1 << (index - 1));
            }
            else if (index > QR_LOW_BIT_MAX && index <= QR_HIGH_BIT_MAX)
            {
                return (highVersion & ((uint)1 << (index - QR_LOW_BIT_MAX - 1))) == ((uint)1 << (index - QR_LOW_BIT_MAX - 1));
            }

            // Versions below 1 or above 40 always read as unchecked.
            return false;
        }

        /// <summary>
        /// Checks the box if every item is checked, clears it if none is, and otherwise shows
        /// Indeterminate. An empty list would leave both flags true and check the box.
        /// </summary>
        private static void SetAllCheckBox(CheckBox checkBoxAll, CheckedListBox checkedListBox)
        {
            bool isAll = true;
            bool isNone = true;

            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                bool isChecked = checkedListBox.GetItemChecked(i);
                isAll &= isChecked;
                isNone &= !isChecked;
            }

            if (isAll)
            {
                checkBoxAll.Checked = true;
            }
            else if (isNone)
            {
                checkBoxAll.Checked = false;
            }
            else
            {
                checkBoxAll.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// One handler serves all three "all" boxes, and the sender picks which list to change. An
        /// unknown sender changes nothing.
        /// </summary>
        private void CheckBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this._setup)
                return;

            CheckBox sendCheckBox = (CheckBox)sender;

            CheckedListBox checkListBox = null;
            if (this._checkBoxAllVer1.Equals(sendCheckBox))
            {

                checkListBox = this._checkedListBoxVer1;
            }
            else if (this._checkBoxAllVer2.Equals(sendCheckBox))
            {
                checkListBox = this._checkedListBoxVer2;
            }
            else if (this._checkBoxAllMicro.Equals(sendCheckBox))
            {
                checkListBox = this._checkedListBoxMicro;
            }
            else
            {
                return;
            }

            int count = checkListBox.Items.Count;
            bool isChecked = sendCheckBox.Checked;
            for (int i = 0; i < count; i++)
            {
                checkListBox.SetItemChecked(i, isChecked);
            }
        }

        /// <summary>
        /// Inverse of IsQRChecked: item i (version i+1) sets bit i of low for i &lt; 20, and bit i
        /// − 20 of high for 20 ≤ i &lt; 40. Items past index 39 are ignored. Example: Version1 and
        /// Version22 checked gives low 0x1 and high 0x2.
        /// </summary>
        private static void SetQRVersion(CheckedListBox checkedListBox, out uint low, out uint high)
        {
            low = 0;
            high = 0;

            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                if (i < QR_LOW_BIT_MAX)
                {
                    if (checkedListBox.GetItemChecked(i))
                    {
                        low = low | ((uint)1 << i);
                    }
                }
                else if (i < QR_HIGH_BIT_MAX)
                {
                    if (checkedListBox.GetItemChecked(i))
                    {
                        high = high | ((uint)1 << (i - QR_LOW_BIT_MAX));
                    }
                }
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            uint high;

            // The model 1 and Micro QR lists have at most 14 and 4 items, so their high output
            // stays 0 and goes into a discarded local.
            SetQRVersion(this._checkedListBoxVer1, out this._ver1, out high);
            SetQRVersion(this._checkedListBoxVer2, out this._ver2Low, out this._ver2High);
            SetQRVersion(this._checkedListBoxMicro, out this._micro, out high);

            // The caller copies the four properties back only on this result.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // The fields keep their constructor values, and the caller ignores them on Cancel.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
