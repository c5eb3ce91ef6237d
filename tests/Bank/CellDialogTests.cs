using System.Linq;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.View.Common.View;
using iVision.UI;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The config tables edit IP and hex cells only through these dialogs: the cell text goes in,
    // and on OK the dialog's value is written back to the cell and the reader's configuration.
    public class CellDialogTests
    {
        private static bool OkEnabled(Form dlg, string text)
        {
            dlg.Controls.OfType<TextBox>().Single().Text = text;
            return ((Button)dlg.AcceptButton).Enabled;
        }

        [Fact]
        public void IpCellTakesOnlyDottedAddresses()
        {
            using (var dlg = new DlgInputIPAddress())
            {
                dlg.IPAddress = "127.0.0.10";
                Assert.True(((Button)dlg.AcceptButton).Enabled);
                Assert.False(OkEnabled(dlg, "127.0.0.256"));
                Assert.False(OkEnabled(dlg, "127.0.0"));
                Assert.False(OkEnabled(dlg, "127.0.0.a"));
                Assert.True(OkEnabled(dlg, "127.0.0.2 "));
                Assert.Equal("127.0.0.2", dlg.IPAddress);
            }
        }

        [Fact]
        public void HexCellRoundTripsBytesWithinItsLength()
        {
            using (var dlg = new DlgInputHexString(2))
            {
                // As the table does: the cell's hex text in, the bytes back out as hex text.
                dlg.HexString = BinaryConverter.HexStringToBinary("0D0A");
                Assert.Equal("0D 0A", dlg.Controls.OfType<TextBox>().Single().Text);
                Assert.True(((Button)dlg.AcceptButton).Enabled);
                Assert.False(OkEnabled(dlg, "0D 0A 0D"));
                Assert.False(OkEnabled(dlg, "0G"));
                Assert.False(OkEnabled(dlg, "0D0"));
                Assert.True(OkEnabled(dlg, "7e 03"));
                Assert.Equal("7E03", dlg.HexString.ToHexString(""));
            }
        }
    }
}
