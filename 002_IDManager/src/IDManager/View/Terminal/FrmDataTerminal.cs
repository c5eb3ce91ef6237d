using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using ZTools;

namespace IDManager.View.Terminal
{
    /// <summary>
    /// Terminal for an Ethernet reader: each command typed is sent to the reader and its reply is
    /// shown beside it. Binary readers get a SendTermCmd and answer with a terminal response; text
    /// readers get the command line with CRLF and answer with a text line.
    /// </summary>
    public class FrmDataTerminal : Form
    {
        private readonly Reader _reader;
        private DataGridView _gridHistory;
        private TextBox _txtCmdString;
        private Button _btnSend;

        public FrmDataTerminal(Reader reader)
        {
            _reader = reader;
            InitializeComponent();
            Load += (s, e) => CenterToParent();
        }

        /// <summary>Same test as DeviceConnections uses to choose the text protocol.</summary>
        private bool IsTextReader
        {
            get
            {
                string ver = _reader._DeviceVer;
                return ver != null && (ver.Contains("V090100FBS") || ver.Contains("DPM") || ver.Contains("V300") || ver.Contains("V400"));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _reader.Events.TerminalResponse += Events_TerminalResponse;
            _reader.Events.DataRecvResponse += Events_DataRecvResponse;
            GlobalEvents.Instance.TerminalResp += Global_TerminalResp;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _reader.Events.TerminalResponse -= Events_TerminalResponse;
            _reader.Events.DataRecvResponse -= Events_DataRecvResponse;
            GlobalEvents.Instance.TerminalResp -= Global_TerminalResp;
            base.OnFormClosed(e);
        }

        public void SendCommand(string content)
        {
            string cmd = content.Trim();
            if (cmd.Length == 0) return;
            _gridHistory.Rows.Add(DateTime.Now.ToString("HH:mm:ss"), cmd, "");
            if (IsTextReader)
            {
                DAL.Communicate.Connection.terminal = 1;   // its reply comes back as GlobalEvents.TerminalResp
                CoreUIManager.Instance.ExecCommand(CommandBank.TerminalCommand(cmd, true));
            }
            else
                CoreUIManager.Instance.ExecCommand(CommandBank.TerminalCommand(cmd));
        }

        private void Events_TerminalResponse(object sender, ReaderEvents.TerminalRespEventArgs e)
        {
            ShowResponse(StringTool.GetDisplayTextOfBuffer(e.Content));
        }

        private void Global_TerminalResp(object sender, GlobalEvents.TerminalEventArgs e)
        {
            ShowResponse(StringTool.GetDisplayTextOfBuffer(e.Data));
        }

        private void Events_DataRecvResponse(object sender, ReaderEvents.DataRespEventArgs e)
        {
            ShowResponse(e.content);
        }

        /// <summary>The reply goes to the newest command still waiting for one.</summary>
        private void ShowResponse(string text)
        {
            this.InvokeIfRequired(f =>
            {
                for (int i = _gridHistory.Rows.Count - 1; i >= 0; i--)
                {
                    var cell = _gridHistory.Rows[i].Cells[2];
                    if (string.IsNullOrEmpty(cell.Value as string))
                    {
                        cell.Value = text;
                        return;
                    }
                }
            });
        }

        private void InitializeComponent()
        {
            var label = new Label { Text = "Command", AutoSize = true, Location = new Point(10, 15) };
            _txtCmdString = new TextBox { Location = new Point(80, 11), Size = new Size(520, 23), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _btnSend = new Button { Text = "Send", Location = new Point(610, 9), Size = new Size(80, 27), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            _gridHistory = new DataGridView
            {
                Location = new Point(10, 45), Size = new Size(680, 400), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = Color.White,
            };
            _gridHistory.Columns.Add("SendTime", "Time");
            _gridHistory.Columns.Add("CmdSent", "Command");
            _gridHistory.Columns.Add("Response", "Response");
            _gridHistory.Columns[0].Width = 80;
            _gridHistory.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _gridHistory.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _gridHistory.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _btnSend.Click += (s, e) => SendCommand(_txtCmdString.Text);
            AcceptButton = _btnSend;
            // Set before the anchored controls are added: they keep their distances to this size.
            ClientSize = new Size(700, 455);
            Controls.AddRange(new Control[] { label, _txtCmdString, _btnSend, _gridHistory });
            Text = "Terminal";
            ShowInTaskbar = false;
        }
    }
}
