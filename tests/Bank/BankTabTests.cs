using System.Windows.Forms;
using IDManager.DAL;
using Ixtelin.Reader.Dev;
using Xunit;

namespace IDManager.Tests.Bank
{
    // The Bank tab as UCMainReader joins it: Initialize with the reader, OnLoadSucc when the tab
    // is entered, and edits written into the reader's changing configuration.
    [Collection("Dal")]
    public class BankTabTests
    {
        [Fact]
        public void EditedExposureReachesTheChangingConfigAndMarksIt()
        {
            Reader reader = ReaderConfigs.Register("BANKTEST01", DeviceType_E.DtypeVs110);
            var changing = reader.ChangingConfig().NormalCfg.BankOpt.Banks[0];
            changing.SensorOpt.Exposure = 1500;
            using (var form = new Form())
            {
                var bank = new View.Bank.VS110.UCBank { Dock = DockStyle.Fill };
                form.Controls.Add(bank);
                bank.Initialize(reader);
                bool marked = false;
                bank.UploadBankHandler += freeze => marked = true;
                form.Show();
                bank.OnLoadSucc();

                var grid = (DataGridView)bank.Controls.Find("dataGridViewBank", true)[0];
                const int exposureRow = 13, bank1 = 2;
                Assert.Equal("1500", grid[bank1, exposureRow].FormattedValue);
                grid.CurrentCell = grid[bank1, exposureRow];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "2000";
                grid.EndEdit();
                Assert.Equal(2000, changing.SensorOpt.Exposure);
                Assert.NotEqual(2000, CoreUIManager.Instance.DeviceManager.CurrentConfig("BANKTEST01").NormalCfg.BankOpt.Banks[0].SensorOpt.Exposure);
                Assert.True(marked);
            }
        }
    }
}
