using System.Linq;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.View.ConfigTable;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The Table tab as UCMainReader joins it: SetReader, OnLoadSucc each time the tab is entered,
    // and a cell edit written into the reader's changing configuration.
    [Collection("Dal")]
    public class TableTabTests
    {
        private static DataGridViewCell Cell(DataGridView grid, ConfigItem_E item) => grid.Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells[1]).Single(c => (c.Tag as ConfigItem)?.ConfigItem_E == item);

        [Fact]
        public void EditedServerPortReachesTheChangingConfigAndMarksIt()
        {
            Reader reader = ReaderConfigs.Register("TABLETEST01", DeviceType_E.DtypeVs110);
            var server = reader.ChangingConfig().GlobalCfg.EthernetOpt.EthernetServerOpt.TcpServerOpt;
            server.Port = 9004;
            using (var form = new Form())
            {
                var table = new View.ConfigTable.VS110.ConfigTableView { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                table.SetReader(reader);
                bool marked = false;
                table.UploadConfigHandler += freeze => marked = true;
                form.Show();
                table.OnLoadSucc();

                DataGridViewCell port = Cell(table, ConfigItem_E.NwkSvr_TCPPort);
                Assert.Equal("9004", port.FormattedValue);
                table.CurrentCell = port;
                table.BeginEdit(true);
                table.EditingControl.Text = "2001";
                table.EndEdit();
                Assert.Equal(2001u, server.Port);
                Assert.NotEqual(2001u, CoreUIManager.Instance.DeviceManager.CurrentConfig("TABLETEST01").GlobalCfg.EthernetOpt.EthernetServerOpt.TcpServerOpt.Port);
                Assert.True(marked);
            }
        }
    }
}
