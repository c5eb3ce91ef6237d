using Xunit;
using ZTools.UI.DataGrid;

namespace IDManager.Tests.ZTools
{
    // The config tables accept an edited value only when its ValueRange does; the bank tables
    // write a numeric cell's CurrentValue into the device config.
    public class DataGridTests
    {
        [Fact]
        public void RangesCheckTheirKindAndLimits()
        {
            var port = new ValueRange { ValueType = ValueType_E.Int, Minimum = 1, Maximum = 65535 };
            Assert.True(port.IsValidValue("65535"));
            Assert.False(port.IsValidValue("0"));
            Assert.False(port.IsValidValue("80a"));

            var hex = new ValueRange { ValueType = ValueType_E.Hex, Minimum = 0, Maximum = 2 };
            Assert.True(hex.IsValidValue("0D0A"));
            Assert.False(hex.IsValidValue("0D0A0D"));
            Assert.False(hex.IsValidValue("0G"));
            Assert.False(hex.IsValidValue("0D0"));

            var ip = new ValueRange { ValueType = ValueType_E.Ip };
            Assert.True(ip.IsValidValue("127.0.0.2"));
            Assert.False(ip.IsValidValue("127.0.0.256"));
            Assert.False(ip.IsValidValue("127.0.0"));

            var name = new ValueRange { ValueType = ValueType_E.String, Minimum = 0, Maximum = 4 };
            Assert.True(name.IsValidValue("abcd"));
            Assert.False(name.IsValidValue("abcde"));
        }

        [Fact]
        public void NumericCellKeepsItsValueInRange()
        {
            var cell = new ZDataGridViewTextBoxNumericCell(1, 16);
            cell.Value = 8;
            Assert.Equal(8, cell.CurrentValue);
            cell.Value = "40";
            Assert.Equal(16, cell.CurrentValue);
            cell.Value = "";
            Assert.Equal(1, cell.CurrentValue);
            Assert.Equal("16", cell.ParseFormattedValue("99", cell.Style, null, null));
        }
    }
}
