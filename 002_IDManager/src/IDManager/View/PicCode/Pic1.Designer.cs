namespace IDManager.View.PicCode
{
    partial class Pic1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this._datagridCmdHistory = new iVision.UI.UIDataGridView();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this._btnRemove = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this._btnSendFile = new System.Windows.Forms.Button();
            this._btnSendRoi = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zDataGridView1 = new IDManager.View.Common.View.ZDataGridView();
            this.ucLiveViewer1 = new IDManager.Midware.UImageViewer.UCLiveViewer();
            ((System.ComponentModel.ISupportInitialize)(this._datagridCmdHistory)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // _datagridCmdHistory
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            this._datagridCmdHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._datagridCmdHistory.BackgroundColor = System.Drawing.Color.White;
            this._datagridCmdHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._datagridCmdHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._datagridCmdHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._datagridCmdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this._datagridCmdHistory.EnableHeadersVisualStyles = false;
            this._datagridCmdHistory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._datagridCmdHistory.GridColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this._datagridCmdHistory.Location = new System.Drawing.Point(0, 0);
            this._datagridCmdHistory.Name = "_datagridCmdHistory";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._datagridCmdHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this._datagridCmdHistory.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this._datagridCmdHistory.RowTemplate.Height = 23;
            this._datagridCmdHistory.SelectedIndex = -1;
            this._datagridCmdHistory.ShowGridLine = true;
            this._datagridCmdHistory.Size = new System.Drawing.Size(433, 559);
            this._datagridCmdHistory.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(41, 12);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(56, 28);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Visible = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(29, 87);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(56, 26);
            this.btnBrowse.TabIndex = 7;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(11, 45);
            this.txtFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(301, 21);
            this.txtFilePath.TabIndex = 6;
            // 
            // _btnRemove
            // 
            this._btnRemove.Location = new System.Drawing.Point(169, 87);
            this._btnRemove.Name = "_btnRemove";
            this._btnRemove.Size = new System.Drawing.Size(56, 25);
            this._btnRemove.TabIndex = 11;
            this._btnRemove.Text = "删除";
            this._btnRemove.UseVisualStyleBackColor = true;
            this._btnRemove.Click += new System.EventHandler(this._btnRemove_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(417, 419);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 28);
            this.button1.TabIndex = 13;
            this.button1.Text = "打开命令终端";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _btnSendFile
            // 
            this._btnSendFile.Location = new System.Drawing.Point(197, 14);
            this._btnSendFile.Name = "_btnSendFile";
            this._btnSendFile.Size = new System.Drawing.Size(73, 25);
            this._btnSendFile.TabIndex = 14;
            this._btnSendFile.Text = "发送文件";
            this._btnSendFile.UseVisualStyleBackColor = true;
            this._btnSendFile.Click += new System.EventHandler(this._btnSendFile_Click);
            // 
            // _btnSendRoi
            // 
            this._btnSendRoi.Location = new System.Drawing.Point(667, 425);
            this._btnSendRoi.Name = "_btnSendRoi";
            this._btnSendRoi.Size = new System.Drawing.Size(64, 22);
            this._btnSendRoi.TabIndex = 15;
            this._btnSendRoi.Text = "发送";
            this._btnSendRoi.UseVisualStyleBackColor = true;
            this._btnSendRoi.Click += new System.EventHandler(this._btnSendRoi_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._datagridCmdHistory);
            this.panel1.Location = new System.Drawing.Point(1013, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 559);
            this.panel1.TabIndex = 16;
            // 
            // zDataGridView1
            // 
            this.zDataGridView1.AllowUserToAddRows = false;
            this.zDataGridView1.AllowUserToDeleteRows = false;
            this.zDataGridView1.AllowUserToResizeColumns = false;
            this.zDataGridView1.AllowUserToResizeRows = false;
            this.zDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.zDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.zDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.zDataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.zDataGridView1.Location = new System.Drawing.Point(8, 128);
            this.zDataGridView1.Name = "zDataGridView1";
            this.zDataGridView1.ReadOnly = true;
            this.zDataGridView1.RowHeadersVisible = false;
            this.zDataGridView1.RowTemplate.Height = 23;
            this.zDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zDataGridView1.Size = new System.Drawing.Size(324, 364);
            this.zDataGridView1.TabIndex = 10;
            this.zDataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.zDataGridView1_CellMouseDoubleClick);
            this.zDataGridView1.SelectionChanged += new System.EventHandler(this.zDataGridView1_SelectionChanged);
            // 
            // ucLiveViewer1
            // 
            this.ucLiveViewer1.DrawMask = false;
            this.ucLiveViewer1.IsFit = false;
            this.ucLiveViewer1.IsScale = false;
            this.ucLiveViewer1.Location = new System.Drawing.Point(338, 21);
            this.ucLiveViewer1.Name = "ucLiveViewer1";
            this.ucLiveViewer1.SensorSize = new System.Drawing.Size(0, 0);
            this.ucLiveViewer1.ShowCodeIdx = false;
            this.ucLiveViewer1.ShowROI = true;
            this.ucLiveViewer1.ShowROIId = false;
            this.ucLiveViewer1.Size = new System.Drawing.Size(617, 359);
            this.ucLiveViewer1.TabIndex = 9;
            this.ucLiveViewer1.TabStop = false;
            // 
            // Pic1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1486, 592);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._btnSendRoi);
            this.Controls.Add(this._btnSendFile);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._btnRemove);
            this.Controls.Add(this.zDataGridView1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.ucLiveViewer1);
            this.Name = "Pic1";
            this.Text = "FrmPicCode";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Pic1_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._datagridCmdHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucLiveViewer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private iVision.UI.UIDataGridView _datagridCmdHistory;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnBrowse;
        private IDManager.Midware.UImageViewer.UCLiveViewer ucLiveViewer1;
        private IDManager.View.Common.View.ZDataGridView zDataGridView1;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button _btnRemove;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button _btnSendFile;
        private System.Windows.Forms.Button _btnSendRoi;
        private System.Windows.Forms.Panel panel1;
    }
}
