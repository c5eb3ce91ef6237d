/*
 * Holds four QR version bitmasks for one code item: model 1, model 2 split into a low and a high
 * word, and Micro QR. Initialize unpacks them from the item's detail options. The edit button
 * passes all four into QRCodeVersionForm and copies them back only when the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using IDManager.Common;
using Ixtelin.Reader.Bank.Code;
using ZTools;

namespace IDManager.View.Bank.Code
{
    internal partial class CodeDetailQRView : UserControl
    {
        /// <summary>
        /// Set only when Initialize gets an item with non-null detail options.
        /// </summary>
        private CodeItemOpt _codeItemOpt = null;
        public uint QRVersion1 { get; set; }
        public uint QRVersion2Low { get; set; }
        public uint QRVersion2High { get; set; }
        public uint MicroQRVersion { get; set; }

        /// <summary>
        /// Starts as an empty delegate, so raising it needs no null check when nothing subscribes.
        /// </summary>
        public event EventHandler ReadLinkQR_CheckChanged = delegate { };

        public CodeDetailQRView()
        {
            this.InitializeComponent();

            if (AppConfig.Instance.Lan == "en")
            {
                _lbCodeVersion.Text = "Code version";

                _btnChangeCodeVersion.Text = "Change";
            }
        }

        public void Initialize(CodeItemOpt codeItemOpt)
        {
            if (codeItemOpt == null || codeItemOpt.DetailOpt == null)
                return;

            this._codeItemOpt = codeItemOpt;

            try
            {
                DetailOptQR detailOptQR = codeItemOpt.DetailOpt.Unpack<DetailOptQR>();
                this.QRVersion1 = (uint)detailOptQR.Model1Verions.Value;
                this.QRVersion2Low = (uint)detailOptQR.Model2Verions.Value;
                // The high word takes the model 2 value shifted right by 32; QRCodeVersionForm
                // reads bit 0 of this word as model 2 version 21.
                this.QRVersion2High = (uint)(detailOptQR.Model2Verions.Value >> 32);
                this.MicroQRVersion = (uint)detailOptQR.MicroQRVerions.Value;
            }
            catch (Exception)
            {
                // On a parse failure the four properties keep their previous values.
                Logger.Error("DetailOptQR parse failed.");
            }
        }

        private void _cbLink_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the original sender and arguments unchanged to subscribers.
            this.ReadLinkQR_CheckChanged(sender, e);
        }

        private void _btnChangeCodeVersion_Click(object sender, EventArgs e)
        {
            // The dialog gets copies of the four masks; the properties change only in the OK
            // branch below.
            using (QRCodeVersionForm cvForm = new QRCodeVersionForm(this.QRVersion1, this.QRVersion2Low, this.QRVersion2High, this.MicroQRVersion))
            {
                if (cvForm.ShowDialog() == DialogResult.OK)
                {
                    this.QRVersion1 = cvForm.QRVersion1;
                    this.QRVersion2Low = cvForm.QRVersion2Low;
                    this.QRVersion2High = cvForm.QRVersion2High;
                    this.MicroQRVersion = cvForm.MicroQR;
                }
            }
        }
    }
}
