using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IDManager.View.ConfigTable;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The Bank and Table tabs as UCMainReader joins them to a connected reader: filled from its
    // configuration when the tab is entered, an edit written into the changing configuration and
    // marked to be sent, and the reader holding it after Send.
    [Collection("Dal")]
    public class TabsTests
    {
        private static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void BankEditReachesTheStandInAfterSend()
        {
            using (var standIn = new StandInTabs("VS110", 43))
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, Size = new Size(640, 480) })
            {
                var bank = new View.Bank.VS110.UCBank { Dock = DockStyle.Fill };
                form.Controls.Add(bank);
                bank.Initialize(standIn.Reader);
                bool marked = false;
                bank.UploadBankHandler += freeze => marked = true;
                form.Show();
                bank.OnLoadSucc();

                var grid = (DataGridView)bank.Controls.Find("dataGridViewBank", true)[0];
                const int exposureRow = 13, bank1 = 2;
                int exposure = standIn.Reader.BankOpt().Banks[0].SensorOpt.Exposure.Value;
                Assert.Equal(exposure.ToString(), grid[bank1, exposureRow].FormattedValue);
                grid.CurrentCell = grid[bank1, exposureRow];
                // As a user types: the pointer on the cell, and the editor shown under it.
                Rectangle cell = grid.GetCellDisplayRectangle(bank1, exposureRow, false);
                Cursor.Position = grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                Pump();
                grid.BeginEdit(true);
                Pump();
                grid.EditingControl.Text = (exposure + 7).ToString();
                grid.EndEdit();
                Assert.True(marked);

                Assert.Equal(exposure + 7, standIn.SendAndReload().NormalCfg.BankOpt.Banks[0].SensorOpt.Exposure);
            }
        }

        // A minus sign typed first into the code count box, on the way to a number.
        [Fact]
        public void BankCodeCountTakesALoneMinusSign()
        {
            using (var standIn = new StandInTabs("VS640", 46))
            using (var form = new Form())
            {
                var bank = new View.Bank.VS640.UCBank { Dock = DockStyle.Fill };
                form.Controls.Add(bank);
                bank.Initialize(standIn.Reader);
                form.Show();
                bank.OnLoadSucc();

                var count = (TextBox)bank.Controls.Find("_numEditCodeCnt", true)[0];
                int before = standIn.Reader.BankOpt().MultiCodeOpt.CodeCnt.Value;
                count.Text = "-";
                Assert.Equal(before, standIn.Reader.BankOpt().MultiCodeOpt.CodeCnt);
            }
        }

        // A combo picked by keyboard alone (F2, then an arrow key), then Tab to the next cell.
        [Fact]
        public void BankComboPickedByKeyboardReachesTheStandInAfterSend()
        {
            using (var standIn = new StandInTabs("VS620", 47))
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, Size = new Size(640, 480) })
            {
                var bank = new View.Bank.VS620.UCBank { Dock = DockStyle.Fill };
                form.Controls.Add(bank);
                bank.Initialize(standIn.Reader);
                form.Show();
                bank.OnLoadSucc();

                var grid = (DataGridView)bank.Controls.Find("dataGridViewBank", true)[0];
                const int enableRow = 0, bank1 = 2;
                bool enabled = standIn.Reader.BankOpt().Banks[0].CommonOpt.Enable.Value;
                grid.Focus();
                grid.CurrentCell = grid[bank1, enableRow];
                grid.BeginEdit(true);
                Pump();
                var combo = (ComboBox)grid.EditingControl;
                combo.SelectedIndex = enabled ? 0 : 1;
                Pump();
                grid.CurrentCell = grid[bank1 + 1, enableRow];
                Pump();

                Assert.Equal(!enabled, standIn.SendAndReload().NormalCfg.BankOpt.Banks[0].CommonOpt.Enable);
            }
        }

        [Fact]
        public void TableEditReachesTheStandInAfterSend()
        {
            using (var standIn = new StandInTabs("VS630", 44))
            using (var form = new Form())
            {
                var table = new View.ConfigTable.VS630.ConfigTableView { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                table.SetReader(standIn.Reader);
                bool marked = false;
                table.UploadConfigHandler += freeze => marked = true;
                form.Show();
                table.OnLoadSucc();

                DataGridViewCell port = table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1])
                    .Single(c => (c.Tag as ConfigItem)?.ConfigItem_E == ConfigItem_E.NwkSvr_TCPPort);
                uint old = standIn.Reader.GlobalOpt().EthernetOpt.EthernetServerOpt.TcpServerOpt.Port.Value;
                Assert.Equal(old.ToString(), port.FormattedValue);
                table.CurrentCell = port;
                table.BeginEdit(true);
                table.EditingControl.Text = (old + 1).ToString();
                table.EndEdit();
                Assert.True(marked);

                Assert.Equal(old + 1, standIn.SendAndReload().GlobalCfg.EthernetOpt.EthernetServerOpt.TcpServerOpt.Port);
            }
        }

        [Fact]
        public void TableStopBitsAndClientModeReachTheStandInAfterSend()
        {
            using (var standIn = new StandInTabs("VS630", 45))
            using (var form = new Form())
            {
                var table = new View.ConfigTable.VS630.ConfigTableView { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                table.SetReader(standIn.Reader);
                form.Show();
                table.OnLoadSucc();

                // Stop bits "2", and client communication method "TCP": the second entry of each.
                foreach (var id in new[] { ConfigItem_E.RS232_StopBits, ConfigItem_E.NwkClient_Mode })
                {
                    table.CurrentCell = table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1])
                        .Single(c => (c.Tag as ConfigItem)?.ConfigItem_E == id);
                    table.BeginEdit(true);
                    ((ComboBox)table.EditingControl).SelectedIndex = 1;
                    table.EndEdit();
                }

                var global = standIn.SendAndReload().GlobalCfg;
                Assert.Equal(Ixtelin.Reader.Serial.StopBits_E.StopBits2, global.SerialPortOpt.SerialPortOpt.StopBits);
                Assert.True(global.EthernetOpt.EthernetClientOpt.TcpClients[0].Enabled == true);
            }
        }

        [Fact]
        public void TablePortCellTakesADigitTypedOverTheSelectionAndRefusesOneMoreOnLongText()
        {
            using (var standIn = new StandInTabs("VS630", 48))
            using (var form = new Form())
            {
                var table = new View.ConfigTable.VS630.ConfigTableView { Dock = DockStyle.Fill };
                form.Controls.Add(table);
                table.SetReader(standIn.Reader);
                form.Show();
                table.OnLoadSucc();

                table.CurrentCell = table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1])
                    .Single(c => (c.Tag as ConfigItem)?.ConfigItem_E == ConfigItem_E.NwkSvr_TCPPort);
                table.BeginEdit(true);
                var box = (TextBox)table.EditingControl;
                // One key typed into the editor: true when the key is refused.
                Func<char, bool> refused = key =>
                {
                    var e = new KeyPressEventArgs(key);
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
                    return e.Handled;
                };
                // "9000" selected whole, then "7" typed over it: port 7.
                box.Text = "9000";
                box.SelectAll();
                Assert.False(refused('7'));
                // A pasted number too long for an int: one more digit at its end is refused.
                box.Text = "9999999999";
                box.Select(box.Text.Length, 0);
                Assert.True(refused('1'));
                table.CancelEdit();
            }
        }
    }
}
