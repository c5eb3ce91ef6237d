using System.Drawing;
using System.Windows.Forms;
using ZTools.UI.DataGrid;

namespace IDManager.View.Common.View
{
    /// <summary>
    /// Asks for a dotted IPv4 address for a config table cell. OK is enabled only while the text
    /// is four numbers of 0 to 255 (the table's NetIP rule); the address is then in IPAddress.
    /// </summary>
    public class DlgInputIPAddress : Form
    {
        private static readonly ValueRange Rule = new ValueRange { ValueType = ValueType_E.NetIP };
        private readonly TextBox _textBox = new TextBox();

        public DlgInputIPAddress()
        {
            Text = "IP Address";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(260, 80);

            _textBox.SetBounds(12, 12, 236, 23);
            _textBox.MaxLength = 15;
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(92, 45, 75, 25), DialogResult = DialogResult.OK, Enabled = false };
            Button cancel = new Button { Text = "Cancel", Bounds = new Rectangle(173, 45, 75, 25), DialogResult = DialogResult.Cancel };
            _textBox.TextChanged += (s, e) => ok.Enabled = Rule.IsValidValue(_textBox.Text);
            Controls.AddRange(new Control[] { _textBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string IPAddress
        {
            get { return _textBox.Text.Trim(); }
            set { _textBox.Text = value; }
        }
    }
}
