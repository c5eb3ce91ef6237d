using System.Linq;
using System.Windows.Forms;
using IDManager.View.ConfigTable;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The config table builds each row's cell from its ConfigItem and accepts an edit only when
    // the item's range does, showing the item's message otherwise.
    public class TableRulesTests
    {
        [Fact]
        public void ItemsCheckTheirRangeAndExplainARefusal()
        {
            var prefix = ConfigItemHelper.CreateHexCtrl(ConfigItem_E.Data_Prefix, "Prefix", 1, 8);
            Assert.True(prefix.IsValidValue("0D0A", out string msg));
            Assert.Null(msg);
            // Limits are bytes; the message counts the hex characters typed for them.
            Assert.False(prefix.IsValidValue("0D0A0D0A0D0A0D0A0D", out msg));
            Assert.Equal("请输入2到16个十六进制字符", msg);

            var port = ConfigItemHelper.CreatePortCtrl(ConfigItem_E.NwkSvr_TCPPort, "Port");
            Assert.False(port.IsValidValue("0", out msg));
            Assert.Equal("请输入1到65535之间的整数", msg);
            Assert.False(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP").IsValidValue("127.0.0", out msg));
            Assert.Equal("请输入正确的IP地址", msg);
        }

        [Fact]
        public void ListItemsGetComboCellsAndOthersTextCells()
        {
            var factory = new DataGridViewCellFactory();
            var baud = ConfigItemHelper.ComboBoxList(ConfigItem_E.RS232_Baud, "Baud", new[] { "9600", "19200" });
            var combo = (DataGridViewComboBoxCell)factory.CreateDataGridViewCell(baud);
            Assert.Equal(new object[] { "9600", "19200" }, combo.Items.Cast<object>());
            Assert.Same(baud, combo.Tag);
            var ip = factory.CreateDataGridViewCell(ConfigItemHelper.CreateIPCtrl(ConfigItem_E.Nwk_IP, "IP"));
            Assert.IsType<DataGridViewTextBoxCell>(ip);
            Assert.Same(ip, factory.AllCells[ConfigItem_E.Nwk_IP]);
        }
    }
}
