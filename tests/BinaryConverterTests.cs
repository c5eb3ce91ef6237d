using System.Windows.Forms;
using IDManager.CommonUtility;
using Xunit;

namespace IDManager.Tests
{
    // The trigger and error-message boxes of the Operation panel turn hex text into the
    // reader's bytes and back through BinaryConverter.
    public class BinaryConverterTests
    {
        [Fact]
        public void HexTextRoundTripsThroughBytes()
        {
            byte[] bytes = BinaryConverter.HexStringToBinary("0d0A7e");
            Assert.Equal(new byte[] { 0x0D, 0x0A, 0x7E }, bytes);
            Assert.Equal("0D0A7E", BinaryConverter.BinaryToHexString(bytes));
        }

        [Fact]
        public void OddLengthIsPaddedOnTheLeftAndBadPairsBecomeZero()
        {
            Assert.Equal(new byte[] { 0x0A, 0xBC }, BinaryConverter.HexStringToBinary("ABC"));
            Assert.Equal(new byte[] { 0x00, 0x41 }, BinaryConverter.HexStringToBinary("zz41"));
        }

        [Fact]
        public void EditingTheTextKeepsTheHexOfAHighByteShownAsADot()
        {
            var converter = new BinaryConverter();
            using (var hex = new TextBox { Text = "41A042" })
            using (var ascii = new TextBox())
            {
                converter.HexToAsciiControl(hex, ascii);
                // The user types C over the last character.
                ascii.Text = ascii.Text.Substring(0, 2) + "C";
                ascii.SelectionStart = 3;
                converter.AsciiToHexControl(hex, ascii);
                Assert.Equal("41A043", hex.Text);
            }
        }
    }
}
