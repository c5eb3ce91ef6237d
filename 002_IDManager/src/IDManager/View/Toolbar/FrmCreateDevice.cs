using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using Ixtelin.Reader.Dev;

namespace IDManager.View.Toolbar
{
    /// <summary>
    /// Picks a reader model for a new, offline configuration; SelectedDevice holds the model
    /// chosen with OK.
    /// </summary>
    public class FrmCreateDevice : Form
    {
        public DeviceType_E SelectedDevice { get; private set; } = DeviceType_E.DtypeUnknown;
        private readonly ComboBox _comboType = new ComboBox();

        public FrmCreateDevice()
        {
            bool en = AppConfig.Instance.Lan == "en";
            Text = en ? "New configuration" : "新建配置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 100);
            Controls.Add(new Label { Text = en ? "Model" : "型号", Location = new Point(12, 18), Size = new Size(60, 20) });
            _comboType.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboType.Location = new Point(80, 15);
            _comboType.Size = new Size(200, 22);
            _comboType.Items.AddRange(Enum.GetValues(typeof(DeviceType_E)).Cast<object>().Where(t => (DeviceType_E)t != DeviceType_E.DtypeUnknown).ToArray());
            _comboType.SelectedIndex = 0;
            Controls.Add(_comboType);
            Main.Menu.ConfirmButtons.Add(this, en ? "OK" : "确定", en ? "Cancel" : "取消");
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    SelectedDevice = (DeviceType_E)_comboType.SelectedItem;
            };
        }
    }
}
