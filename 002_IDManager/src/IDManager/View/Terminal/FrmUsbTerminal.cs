/*
 * A debug terminal window that sends typed text to a USB device and logs each exchange in a
 * three-column grid of time, sent command and response. The Send button encodes the text and
 * routes it by the connection type given at construction, either as HID or as serial data.
 * Responses arrive through the global TerminalResp event, which the constructor subscribes to, and
 * are written into the newest grid row on the UI thread. SendCommand is a second sending path: it
 * wraps the text in a terminal command, sets a shared connection flag and then blocks briefly on
 * the static autoEvent.
 */
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using iVision.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Terminal
{
    /// <summary>
    /// USB调试界面
    /// </summary>
    public class FrmUsbTerminal : Form
    {

        private struct HistoryItem
        {
            public string Time;
            public string CmdSend;
            public string Response;
            public int CommandIndex;
        }
        private List<HistoryItem> _historyItems = new List<HistoryItem>();

        private IDManager.DAL.Reader _reader;
        private DAL.Communicate.DeviceConnections.USBType_E USBType;

        private GroupBox groupBox1;
        private UIDataGridView _datagridCmdHistory;
        private Button btnSend;
        private TextBox txtCmdString;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// SendCommand waits on this event for at most 200 ms. Because it is static, every open
        /// terminal window shares the same signal.
        /// </summary>
        public static AutoResetEvent autoEvent = new AutoResetEvent(false);

        public FrmUsbTerminal(IDManager.DAL.Reader reader, DAL.Communicate.DeviceConnections.USBType_E type)
        {
            InitializeComponent();
            // Centering is deferred to Load, when the form's final position relative to its parent
            // can be applied.
            this.Load += (a, c) => { this.CenterToParent(); };

            _reader = reader;
            USBType = type;



            _datagridCmdHistory.RowHeadersVisible = false;


            _datagridCmdHistory.AddColumn("时间", "SendTime", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("发送命令", "CmdSent", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.AddColumn("接收响应", "Response", 100, DataGridViewContentAlignment.MiddleCenter, true);
            _datagridCmdHistory.ReadOnly = true;
            // The time column narrows from the 100 set by AddColumn to 80. The command and
            // response columns fill the remaining width and wrap long text.
            _datagridCmdHistory.Columns[0].Width = 80;
            _datagridCmdHistory.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _datagridCmdHistory.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _datagridCmdHistory.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            _datagridCmdHistory.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _datagridCmdHistory.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _datagridCmdHistory.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            _datagridCmdHistory.Enabled = true;
            _datagridCmdHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _datagridCmdHistory.AllowUserToAddRows = false;
            _datagridCmdHistory.AllowUserToResizeColumns = true;
            _datagridCmdHistory.AllowUserToResizeRows = true;
            _datagridCmdHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _datagridCmdHistory.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            int fontSize = 9;
            _datagridCmdHistory.RowsDefaultCellStyle.Font = new Font("宋体", fontSize, FontStyle.Regular);
            _datagridCmdHistory.RowHeadersDefaultCellStyle.Font = new Font("宋体", fontSize, FontStyle.Regular);
            _datagridCmdHistory.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", fontSize, FontStyle.Regular);


            GlobalEvents.Instance.TerminalResp += (object sender, GlobalEvents.TerminalEventArgs e) =>
            {
                // BeginInvoke needs a window handle, so events that arrive before the handle
                // exists are dropped. With an empty grid there is no row to fill.
                if (IsHandleCreated)
                    if (_datagridCmdHistory.Rows.Count > 0)
                    {
                        this._datagridCmdHistory.BeginInvoke(new MethodInvoker(delegate ()
                        {
                            // New rows are added with an empty response, so they get filled. A row
                            // whose response is a single space is left unchanged.
                            if (_datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[2].Value.ToString() != " ")
                            {
                                _datagridCmdHistory.Rows[_datagridCmdHistory.Rows.Count - 1].Cells[2].Value = StringTool.GetDisplayTextOfBuffer(e.Data);
                            }

                        }));
                    }
            };

        }

        /// <summary>
        /// The command is built from the trimmed text, but the grid logs the text as typed. The row
        /// is added before execution so that the response handler finds it as the last row.
        /// </summary>
        private void SendCommand(string content,int index = 0)
        {
            string cust = content.Trim();
            this._datagridCmdHistory.AddRow(new object[]{
                DateTime.Now.ToString("HH:mm:ss"),
                content,
                ""
            });

            CoreUIManager.Instance.ExecCommand(CommandBank.TerminalCommand1(cust, index));
            DAL.Communicate.Connection.terminal = 1;

            // This call blocks the calling thread for up to 200 ms, or until autoEvent is set.
            autoEvent.WaitOne(200);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is rejected, so whitespace-only input is still sent.
            if (txtCmdString.Text == "")
            {
                MessageBox.Show("请输入命令");
                return;
            }
            byte[] bt = Encoding.UTF8.GetBytes(txtCmdString.Text);
            // The row is logged before the write so that a fast response updates this row rather
            // than the previous one.
            this._datagridCmdHistory.AddRow(new object[]{
                DateTime.Now.ToString("HH:mm:ss"),
                txtCmdString.Text,
                ""
            });

            // For any USBType other than Keyboard or Com, the row is logged but nothing is
            // written.
            switch (USBType)
            {
                case DAL.Communicate.DeviceConnections.USBType_E.Keyboard:
                    CoreUIManager.Instance.WriteHidData(bt);
                    break;
                case DAL.Communicate.DeviceConnections.USBType_E.Com:
                    CoreUIManager.Instance.WriteComData(bt, true);
                    break;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added before groupBox1, so the group box docks to the top first and the grid
        /// fills the remaining area below it.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.btnSend = new Button();
            this.txtCmdString = new TextBox();
            this._datagridCmdHistory = new UIDataGridView();
            this.label1 = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this._datagridCmdHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnSend);
            this.groupBox1.Controls.Add(this.txtCmdString);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(823, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "终端";
            // 
            // btnSend
            // 
            this.btnSend.ImeMode = ImeMode.NoControl;
            this.btnSend.Location = new Point(612, 21);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(51, 25);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // txtCmdString
            // 
            this.txtCmdString.Location = new Point(90, 20);
            this.txtCmdString.Name = "txtCmdString";
            this.txtCmdString.Size = new Size(507, 21);
            this.txtCmdString.TabIndex = 0;
            // 
            // _datagridCmdHistory
            // 
            dataGridViewCellStyle1.BackColor = Color.FromArgb(235, 243, 255);
            this._datagridCmdHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._datagridCmdHistory.BackgroundColor = Color.White;
            this._datagridCmdHistory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this._datagridCmdHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._datagridCmdHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._datagridCmdHistory.Dock = DockStyle.Fill;
            this._datagridCmdHistory.EnableHeadersVisualStyles = false;
            this._datagridCmdHistory.Font = new Font("微软雅黑", 12F);
            this._datagridCmdHistory.GridColor = Color.FromArgb(80, 160, 255);
            this._datagridCmdHistory.Location = new Point(0, 60);
            this._datagridCmdHistory.Name = "_datagridCmdHistory";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this._datagridCmdHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = Color.White;
            this._datagridCmdHistory.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this._datagridCmdHistory.RowTemplate.Height = 23;
            this._datagridCmdHistory.SelectedIndex = -1;
            this._datagridCmdHistory.ShowGridLine = true;
            this._datagridCmdHistory.Size = new Size(823, 473);
            this._datagridCmdHistory.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(31, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "输入命令";
            // 
            // FrmUsbTerminal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(823, 533);
            this.Controls.Add(this._datagridCmdHistory);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmUsbTerminal";
            this.Text = "终端调试";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this._datagridCmdHistory)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
