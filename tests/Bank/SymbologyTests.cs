using System.Linq;
using System.Windows.Forms;
using Google.Protobuf.WellKnownTypes;
using IDManager.View.Bank;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The bank tab's code-detail cell opens FrmSymbology on the bank's CodeOpt, which lives in the
    // reader's changing configuration; a code's detail button opens CodeDetailForm on that code.
    public class SymbologyTests
    {
        private static CodeItemOpt Code39() => new CodeItemOpt
        {
            CodeTypeE = CodeType_E.Code39, Enable = false, MinLen = 1, MaxLen = 32,
            DetailOpt = Any.Pack(new DetailOptCode39
            {
                Redundance = 1, QZoneRatio = 5, BTransmitStartStopChar = false, BEnValidation = false,
                BAsciiConvert = false, BTransmitValidChar = false, BTrioptic = false,
            }),
        };

        private static void Ok(Form form)
        {
            form.Show();
            ((Button)form.AcceptButton).PerformClick();
        }

        [Fact]
        public void EnablingACodeAndItsLengthsReachTheBankOnlyOnOk()
        {
            var codes = new CodeOpt();
            codes.Codes.Add(new CodeItemOpt { CodeTypeE = CodeType_E.CodeQr, Enable = true, MinLen = 1, MaxLen = 100 });
            codes.Codes.Add(Code39());

            using (var frm = new FrmSymbology(1, codes))
            {
                var grid = frm.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new object[] { "QR", "Code39" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                grid.Rows[1].Cells[1].Value = true;
                grid.Rows[1].Cells[3].Value = 20;
                Assert.False(codes.Codes[1].Enable);
                Ok(frm);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            Assert.True(codes.Codes[1].Enable);
            Assert.Equal(20, codes.Codes[1].MaxLen);
            Assert.True(codes.Codes[0].Enable);
        }

        [Fact]
        public void DetailOptionsArePackedBackIntoTheCode()
        {
            CodeItemOpt code = Code39();
            using (var frm = new CodeDetailForm(code.CodeTypeE, code, 1))
            {
                ((CheckBox)frm.Controls.Find("_chk39_EnValidation", true).Single()).Checked = true;
                Ok(frm);
            }
            DetailOptCode39 opt = code.DetailOpt.Unpack<DetailOptCode39>();
            Assert.True(opt.BEnValidation);
            Assert.Equal(5, opt.QZoneRatio);
        }
    }
}
