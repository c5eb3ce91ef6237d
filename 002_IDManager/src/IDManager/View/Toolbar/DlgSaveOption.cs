using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.CommonUtility;
using IDManager.DAL;
using static IDManager.DAL.Storage.Configuration.ConfigFileHelper;

namespace IDManager.View.Toolbar
{
    /// <summary>
    /// Saves the selected reader's configuration to a .idmcfg file. DlgSave_file saves a binary
    /// reader's whole configuration, DlgSave_File a text reader's parameter table (JSON), and the
    /// dialog itself (File > Save As) lets the user choose which parts of a binary configuration
    /// go into the file.
    /// </summary>
    public class DlgSaveOption : Form
    {
        public const string Filter = "配置文件 (*.idmcfg)|*.idmcfg";
        private readonly bool _en = AppConfig.Instance.Lan == "en";
        public readonly CheckBox chkNormal = new CheckBox();
        public readonly CheckBox chkGlobal = new CheckBox();

        public DlgSaveOption()
        {
            Text = _en ? "Save configuration" : "保存配置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 130);
            chkNormal.Text = _en ? "Reading settings (banks, codes, I/O, output)" : "读取设置（Bank、码制、IO、输出）";
            chkGlobal.Text = _en ? "Device settings (network, serial port, name)" : "设备设置（网络、串口、名称）";
            chkNormal.Checked = chkGlobal.Checked = true;
            chkNormal.Location = new Point(16, 15);
            chkGlobal.Location = new Point(16, 45);
            chkNormal.Size = chkGlobal.Size = new Size(290, 22);
            Controls.Add(chkNormal);
            Controls.Add(chkGlobal);
            var btnSave = new Button { Text = _en ? "Save" : "保存", Size = new Size(80, 26), Location = new Point(144, 92) };
            var btnCancel = new Button { Text = _en ? "Cancel" : "取消", DialogResult = DialogResult.Cancel, Size = new Size(80, 26), Location = new Point(230, 92) };
            btnSave.Click += (s, e) =>
            {
                int items = (chkNormal.Checked ? (int)SaveItem_E.SaveItem_NormalConfigOpt : 0)
                          | (chkGlobal.Checked ? (int)SaveItem_E.SaveItem_GlobalOpt : 0);
                if (Save(items))
                    DialogResult = DialogResult.OK;
            };
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
        }

        /// <summary>Saves the whole configuration of a binary (protobuf) reader.</summary>
        public void DlgSave_file()
        {
            Save((int)SaveItem_E.SaveItem_NormalConfigOpt | (int)SaveItem_E.SaveItem_GlobalOpt);
        }

        /// <summary>Saves the parameter table of a text (VS95) reader.</summary>
        public void DlgSave_File()
        {
            string path = AskPath();
            if (path == null)
                return;
            Report(CoreUIManager.Instance.SaveConfig1(path, out string msg), msg);
        }

        private bool Save(int items)
        {
            string path = AskPath();
            if (path == null)
                return false;
            bool ok = CoreUIManager.Instance.SaveConfig(items, path, out string msg);
            Report(ok, msg);
            return ok;
        }

        private string AskPath()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Filter;
                sfd.Title = _en ? "Save configuration" : "保存配置文件";
                return sfd.ShowDialog() == DialogResult.OK ? sfd.FileName : null;
            }
        }

        private static void Report(bool ok, string msg)
        {
            if (ok)
                ShowMessage.Information(msg, "保存配置");
            else
                ShowMessage.Error(msg, "保存配置");
        }
    }
}
