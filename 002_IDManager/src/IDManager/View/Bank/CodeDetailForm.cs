/*
 * Dialog for editing the type-specific detail options of one barcode item in a bank. The
 * constructor shows the bank number and type name, and InitializeCodeType shows one matching
 * sub-view and sizes the form to it. On OK the values are written back into the same CodeItemOpt
 * instance the caller passed in. Cancel only sets the dialog result and closes.
 */
using System;
using System.Windows.Forms;
using Ixtelin.Reader.Bank.Code;
using IDManager.DAL;
using Google.Protobuf.WellKnownTypes;
using System.Globalization;
using IDManager.View.Bank.Code;

namespace IDManager.View.Bank
{
    internal partial class CodeDetailForm : Form
    {
        CodeType_E _codeType;
        CodeItemOpt _codeItem;

        public CodeDetailForm(CodeType_E codeType, CodeItemOpt codeItem, int bankNum)
        {
            InitializeComponent();

            this.Load += (a, c) =>
            {
                this.CenterToParent();
            };

            _codeType = codeType;
            _codeItem = codeItem;
            // A missing DetailOpt only triggers a warning and construction goes on; the OK handler
            // then builds a fresh detail message instead of unpacking one.
            if(_codeItem.DetailOpt == null)
            {
                MessageBox.Show("设备条码详细设置未赋值！");
            }

            _textBoxBank.Text = bankNum.ToString(CultureInfo.CurrentCulture);
            this.InitializeCodeType(_codeType);
        }

        private void InitializeCodeType(CodeType_E codeType)
        {
            _textBoxCodeType.Text = BarcodeHelper.BarcodeName(codeType);

            // One view is visible at a time: QR for CodeQr, DM for CodeDm, and the generic control
            // for every other type.
            this._viewQR.Visible = codeType == CodeType_E.CodeQr;
            this._viewDM.Visible = codeType == CodeType_E.CodeDm;
            this.ucCodeDetail1.Visible = (codeType != CodeType_E.CodeDm) && (codeType != CodeType_E.CodeQr);

            switch (codeType)
            {
                case CodeType_E.CodeQr:
                    // Height is 250 plus the visible view's height, so a 200-pixel QR view gives
                    // 450; other types use a fixed 350.
                    this.Height = 250 + _viewQR.Height;
                    _viewQR.Initialize(_codeItem);
                    break;
                case CodeType_E.CodeDm:
                    this.Height = 250 + _viewDM.Height;
                    _viewDM.Initialize(_codeItem);
                    break;
                default:
                    this.Height = 350;
                    this.ucCodeDetail1.Init(_codeType, _codeItem);
                    break;
            }
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            switch (_codeType)
            {
                case CodeType_E.CodeQr:
                    // DetailOpt is a protobuf Any, so it is unpacked as DetailOptQR, edited, and
                    // repacked below to replace the stored Any; fields not set here keep their
                    // unpacked values.
                    DetailOptQR qr = _codeItem.DetailOpt == null ? new DetailOptQR() : _codeItem.DetailOpt.Unpack<DetailOptQR>();
                    qr.Model1Verions = Convert.ToUInt32(_viewQR.QRVersion1, CultureInfo.CurrentCulture);
                    // The Model 2 value is built from two halves: Low fills bits 0–31 and High is
                    // shifted into bits 32–63. For example, Low 5 and High 1 give 0x100000005.
                    qr.Model2Verions = Convert.ToUInt32(_viewQR.QRVersion2Low, CultureInfo.CurrentCulture) | Convert.ToInt64(_viewQR.QRVersion2High, CultureInfo.CurrentCulture) << 32;
                    qr.MicroQRVerions = Convert.ToUInt32(_viewQR.MicroQRVersion, CultureInfo.CurrentCulture);

                    _codeItem.DetailOpt = Any.Pack(qr);
                    break;
                case CodeType_E.CodeDm:
                    DetailOptDM dm = _codeItem.DetailOpt == null ? new DetailOptDM() : _codeItem.DetailOpt.Unpack<DetailOptDM>();
                    dm.EnSymSizes = this._viewDM.DMSize;

                    _codeItem.DetailOpt = Any.Pack(dm);
                    break;
                default:
                    // For other types the generic control writes its own values into the item.
                    ucCodeDetail1.UpdateData();
                    break;
            }

            DialogResult = DialogResult.OK;

            Close();
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }
    }
}
