using System;
using System.Windows.Forms;

namespace IDManager.View.ImageSaving
{
    partial class UCImageSaving
    {
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxImageSave;
        private System.Windows.Forms.Label _lbSaveCount;
        private System.Windows.Forms.Label _lbSaveMode;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxCaptureImage;
        private System.Windows.Forms.RadioButton _rbCaptureFtp;
        private System.Windows.Forms.RadioButton _rbCaptureRam;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxErrorImage;
        private System.Windows.Forms.RadioButton _rbErrorImageFtp;
        private System.Windows.Forms.RadioButton _rbErrorImageNone;
        private System.Windows.Forms.RadioButton _rbErrorImageRam;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxNgImage;
        private System.Windows.Forms.RadioButton _rbNgImageFtp;
        private System.Windows.Forms.RadioButton _rbNgImageNone;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxOkImage;
        private System.Windows.Forms.RadioButton _rbOkImageFtp;
        private System.Windows.Forms.RadioButton _rbOkImageNone;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxFtpClient;
        private System.Windows.Forms.CheckBox _checkBoxPasv;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxFtpPass;
        private IDManager.ZComponent.LimitedTextBox _tbFtpPass;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxFtpUser;
        private IDManager.ZComponent.LimitedTextBox _tbFtpUser;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxFtpAddress;
        private IDManager.Midware.UITools.IPAddressInputView _ftpAddress;
        private IDManager.ZComponent.CustomComboBox _comboBoxSaveMode;
        private IDManager.ZComponent.CustomComboBox _cmbFormat;
        private IDManager.ZComponent.CustomComboBox _cmbBining;
        private IDManager.ZComponent.CustomComboBox _cmbSaveCount;
        private IDManager.ZComponent.CustomComboBox _cmbJpegQuality;
        private System.Windows.Forms.GroupBox _groupBoxImageNameEdit;
        private System.Windows.Forms.CheckBox _checkBoxUseScript;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxUnstableImage;
        private System.Windows.Forms.RadioButton _rbUnstableFtp;
        private System.Windows.Forms.RadioButton _rbUnstableNone;
        private System.Windows.Forms.RadioButton _rbUnstableRam;
        private System.Windows.Forms.RadioButton _rbNgImageRam;
        private System.Windows.Forms.RadioButton _rbOkImageRam;
        private System.Windows.Forms.GroupBox _groupBoxImageQuality;
        private System.Windows.Forms.Label _lbBining;
        private System.Windows.Forms.Label _lbJpegQuality;
        private System.Windows.Forms.Button _btnEditJS;
        private System.Windows.Forms.Label _lbFormat;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCImageSaving));
            this._groupBoxImageNameEdit = new System.Windows.Forms.GroupBox();
            this._btnEditJS = new System.Windows.Forms.Button();
            this._checkBoxUseScript = new System.Windows.Forms.CheckBox();
            this._groupBoxFtpClient = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._checkBoxPasv = new System.Windows.Forms.CheckBox();
            this._groupBoxFtpPass = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._tbFtpPass = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxFtpUser = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._tbFtpUser = new IDManager.ZComponent.LimitedTextBox();
            this._groupBoxFtpAddress = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._groupBoxImageSave = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._groupBoxImageQuality = new System.Windows.Forms.GroupBox();
            this._lbBining = new System.Windows.Forms.Label();
            this._lbJpegQuality = new System.Windows.Forms.Label();
            this._lbFormat = new System.Windows.Forms.Label();
            this._cmbBining = new IDManager.ZComponent.CustomComboBox();
            this._cmbJpegQuality = new IDManager.ZComponent.CustomComboBox();
            this._cmbFormat = new IDManager.ZComponent.CustomComboBox();
            this._groupBoxUnstableImage = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbUnstableRam = new System.Windows.Forms.RadioButton();
            this._rbUnstableFtp = new System.Windows.Forms.RadioButton();
            this._rbUnstableNone = new System.Windows.Forms.RadioButton();
            this._cmbSaveCount = new IDManager.ZComponent.CustomComboBox();
            this._comboBoxSaveMode = new IDManager.ZComponent.CustomComboBox();
            this._lbSaveCount = new System.Windows.Forms.Label();
            this._lbSaveMode = new System.Windows.Forms.Label();
            this._groupBoxCaptureImage = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbCaptureFtp = new System.Windows.Forms.RadioButton();
            this._rbCaptureRam = new System.Windows.Forms.RadioButton();
            this._groupBoxErrorImage = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbErrorImageFtp = new System.Windows.Forms.RadioButton();
            this._rbErrorImageNone = new System.Windows.Forms.RadioButton();
            this._rbErrorImageRam = new System.Windows.Forms.RadioButton();
            this._groupBoxNgImage = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbNgImageRam = new System.Windows.Forms.RadioButton();
            this._rbNgImageFtp = new System.Windows.Forms.RadioButton();
            this._rbNgImageNone = new System.Windows.Forms.RadioButton();
            this._groupBoxOkImage = new IDManager.ZComponent.DoubleBufferedGroupBox();
            this._rbOkImageRam = new System.Windows.Forms.RadioButton();
            this._rbOkImageFtp = new System.Windows.Forms.RadioButton();
            this._rbOkImageNone = new System.Windows.Forms.RadioButton();
            this._ftpAddress = new IDManager.Midware.UITools.IPAddressInputView();
            this._groupBoxImageNameEdit.SuspendLayout();
            this._groupBoxFtpClient.SuspendLayout();
            this._groupBoxFtpPass.SuspendLayout();
            this._groupBoxFtpUser.SuspendLayout();
            this._groupBoxFtpAddress.SuspendLayout();
            this._groupBoxImageSave.SuspendLayout();
            this._groupBoxImageQuality.SuspendLayout();
            this._groupBoxUnstableImage.SuspendLayout();
            this._groupBoxCaptureImage.SuspendLayout();
            this._groupBoxErrorImage.SuspendLayout();
            this._groupBoxNgImage.SuspendLayout();
            this._groupBoxOkImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupBoxImageNameEdit
            // 
            this._groupBoxImageNameEdit.Controls.Add(this._btnEditJS);
            this._groupBoxImageNameEdit.Controls.Add(this._checkBoxUseScript);
            this._groupBoxImageNameEdit.Enabled = false;
            this._groupBoxImageNameEdit.Location = new System.Drawing.Point(3, 357);
            this._groupBoxImageNameEdit.Name = "_groupBoxImageNameEdit";
            this._groupBoxImageNameEdit.Size = new System.Drawing.Size(208, 42);
            this._groupBoxImageNameEdit.TabIndex = 2;
            this._groupBoxImageNameEdit.TabStop = false;
            this._groupBoxImageNameEdit.Text = "数据文件名编辑";
            // 
            // _btnEditJS
            // 
            this._btnEditJS.Location = new System.Drawing.Point(119, 14);
            this._btnEditJS.Name = "_btnEditJS";
            this._btnEditJS.Size = new System.Drawing.Size(75, 23);
            this._btnEditJS.TabIndex = 1;
            this._btnEditJS.Text = "编辑脚本";
            this._btnEditJS.UseVisualStyleBackColor = true;
            this._btnEditJS.Click += new System.EventHandler(this._btnEditJS_Click);
            // 
            // _checkBoxUseScript
            // 
            this._checkBoxUseScript.AutoSize = true;
            this._checkBoxUseScript.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._checkBoxUseScript.Location = new System.Drawing.Point(15, 18);
            this._checkBoxUseScript.Name = "_checkBoxUseScript";
            this._checkBoxUseScript.Size = new System.Drawing.Size(72, 16);
            this._checkBoxUseScript.TabIndex = 0;
            this._checkBoxUseScript.Text = "使用脚本";
            this._checkBoxUseScript.UseVisualStyleBackColor = true;
            this._checkBoxUseScript.CheckedChanged += new System.EventHandler(this._checkBoxUseScript_CheckedChanged);
            // 
            // _groupBoxFtpClient
            // 
            this._groupBoxFtpClient.Controls.Add(this._checkBoxPasv);
            this._groupBoxFtpClient.Controls.Add(this._groupBoxFtpPass);
            this._groupBoxFtpClient.Controls.Add(this._groupBoxFtpUser);
            this._groupBoxFtpClient.Controls.Add(this._groupBoxFtpAddress);
            this._groupBoxFtpClient.Location = new System.Drawing.Point(3, 257);
            this._groupBoxFtpClient.Name = "_groupBoxFtpClient";
            this._groupBoxFtpClient.Size = new System.Drawing.Size(678, 92);
            this._groupBoxFtpClient.TabIndex = 1;
            this._groupBoxFtpClient.TabStop = false;
            this._groupBoxFtpClient.Text = "FTP发送设置";
            // 
            // _checkBoxPasv
            // 
            this._checkBoxPasv.AutoSize = true;
            this._checkBoxPasv.Enabled = false;
            this._checkBoxPasv.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._checkBoxPasv.Location = new System.Drawing.Point(15, 70);
            this._checkBoxPasv.Name = "_checkBoxPasv";
            this._checkBoxPasv.Size = new System.Drawing.Size(72, 16);
            this._checkBoxPasv.TabIndex = 3;
            this._checkBoxPasv.Text = "被动模式";
            this._checkBoxPasv.UseVisualStyleBackColor = true;
            this._checkBoxPasv.CheckedChanged += new System.EventHandler(this._checkBoxPasv_CheckedChanged);
            // 
            // _groupBoxFtpPass
            // 
            this._groupBoxFtpPass.Controls.Add(this._tbFtpPass);
            this._groupBoxFtpPass.Location = new System.Drawing.Point(444, 18);
            this._groupBoxFtpPass.Name = "_groupBoxFtpPass";
            this._groupBoxFtpPass.Size = new System.Drawing.Size(224, 46);
            this._groupBoxFtpPass.TabIndex = 2;
            this._groupBoxFtpPass.TabStop = false;
            this._groupBoxFtpPass.Text = "密码(最多16个字符)";
            // 
            // _tbFtpPass
            // 
            this._tbFtpPass.AllowMinus = true;
            this._tbFtpPass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbFtpPass.Limit = IDManager.ZComponent.LimitType.AllowString;
            this._tbFtpPass.Location = new System.Drawing.Point(15, 18);
            this._tbFtpPass.Name = "_tbFtpPass";
            this._tbFtpPass.Size = new System.Drawing.Size(195, 19);
            this._tbFtpPass.TabIndex = 0;
            this._tbFtpPass.TextChanged += new System.EventHandler(this._tbFtpPass_TextChanged);
            // 
            // _groupBoxFtpUser
            // 
            this._groupBoxFtpUser.Controls.Add(this._tbFtpUser);
            this._groupBoxFtpUser.Location = new System.Drawing.Point(214, 18);
            this._groupBoxFtpUser.Name = "_groupBoxFtpUser";
            this._groupBoxFtpUser.Size = new System.Drawing.Size(224, 46);
            this._groupBoxFtpUser.TabIndex = 1;
            this._groupBoxFtpUser.TabStop = false;
            this._groupBoxFtpUser.Text = "用户名(最多16个字符)";
            // 
            // _tbFtpUser
            // 
            this._tbFtpUser.AllowMinus = true;
            this._tbFtpUser.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this._tbFtpUser.Limit = IDManager.ZComponent.LimitType.AllowString;
            this._tbFtpUser.Location = new System.Drawing.Point(15, 18);
            this._tbFtpUser.Name = "_tbFtpUser";
            this._tbFtpUser.Size = new System.Drawing.Size(195, 19);
            this._tbFtpUser.TabIndex = 0;
            this._tbFtpUser.TextChanged += new System.EventHandler(this._tbFtpUser_TextChanged);
            // 
            // _groupBoxFtpAddress
            // 
            this._groupBoxFtpAddress.Controls.Add(this._ftpAddress);
            this._groupBoxFtpAddress.Location = new System.Drawing.Point(6, 18);
            this._groupBoxFtpAddress.Name = "_groupBoxFtpAddress";
            this._groupBoxFtpAddress.Size = new System.Drawing.Size(202, 46);
            this._groupBoxFtpAddress.TabIndex = 0;
            this._groupBoxFtpAddress.TabStop = false;
            this._groupBoxFtpAddress.Text = "IP地址(FTP服务器)";
            // 
            // _groupBoxImageSave
            // 
            this._groupBoxImageSave.Controls.Add(this._groupBoxImageQuality);
            this._groupBoxImageSave.Controls.Add(this._groupBoxUnstableImage);
            this._groupBoxImageSave.Controls.Add(this._cmbSaveCount);
            this._groupBoxImageSave.Controls.Add(this._comboBoxSaveMode);
            this._groupBoxImageSave.Controls.Add(this._lbSaveCount);
            this._groupBoxImageSave.Controls.Add(this._lbSaveMode);
            this._groupBoxImageSave.Controls.Add(this._groupBoxCaptureImage);
            this._groupBoxImageSave.Controls.Add(this._groupBoxErrorImage);
            this._groupBoxImageSave.Controls.Add(this._groupBoxNgImage);
            this._groupBoxImageSave.Controls.Add(this._groupBoxOkImage);
            this._groupBoxImageSave.Location = new System.Drawing.Point(3, 3);
            this._groupBoxImageSave.Name = "_groupBoxImageSave";
            this._groupBoxImageSave.Size = new System.Drawing.Size(678, 245);
            this._groupBoxImageSave.TabIndex = 0;
            this._groupBoxImageSave.TabStop = false;
            this._groupBoxImageSave.Text = "保存图像";
            // 
            // _groupBoxImageQuality
            // 
            this._groupBoxImageQuality.Controls.Add(this._lbBining);
            this._groupBoxImageQuality.Controls.Add(this._lbJpegQuality);
            this._groupBoxImageQuality.Controls.Add(this._lbFormat);
            this._groupBoxImageQuality.Controls.Add(this._cmbBining);
            this._groupBoxImageQuality.Controls.Add(this._cmbJpegQuality);
            this._groupBoxImageQuality.Controls.Add(this._cmbFormat);
            this._groupBoxImageQuality.Location = new System.Drawing.Point(6, 122);
            this._groupBoxImageQuality.Name = "_groupBoxImageQuality";
            this._groupBoxImageQuality.Size = new System.Drawing.Size(457, 66);
            this._groupBoxImageQuality.TabIndex = 5;
            this._groupBoxImageQuality.TabStop = false;
            this._groupBoxImageQuality.Text = "画质设置";
            // 
            // _lbBining
            // 
            this._lbBining.AutoSize = true;
            this._lbBining.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbBining.Location = new System.Drawing.Point(321, 18);
            this._lbBining.Name = "_lbBining";
            this._lbBining.Size = new System.Drawing.Size(65, 12);
            this._lbBining.TabIndex = 4;
            this._lbBining.Text = "指定binning";
            this._lbBining.Visible = false;
            // 
            // _lbJpegQuality
            // 
            this._lbJpegQuality.AutoSize = true;
            this._lbJpegQuality.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbJpegQuality.Location = new System.Drawing.Point(165, 18);
            this._lbJpegQuality.Name = "_lbJpegQuality";
            this._lbJpegQuality.Size = new System.Drawing.Size(58, 12);
            this._lbJpegQuality.TabIndex = 2;
            this._lbJpegQuality.Text = "JPEG画质";
            this._lbJpegQuality.Visible = false;
            // 
            // _lbFormat
            // 
            this._lbFormat.AutoSize = true;
            this._lbFormat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbFormat.Location = new System.Drawing.Point(9, 18);
            this._lbFormat.Name = "_lbFormat";
            this._lbFormat.Size = new System.Drawing.Size(53, 12);
            this._lbFormat.TabIndex = 0;
            this._lbFormat.Text = "指定格式";
            // 
            // _cmbBining
            // 
            this._cmbBining.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbBining.FormattingEnabled = true;
            this._cmbBining.Location = new System.Drawing.Point(326, 33);
            this._cmbBining.Name = "_cmbBining";
            this._cmbBining.ReadOnly = false;
            this._cmbBining.Size = new System.Drawing.Size(119, 20);
            this._cmbBining.TabIndex = 5;
            this._cmbBining.Visible = false;
            this._cmbBining.SelectedIndexChanged += new System.EventHandler(this._cmbBining_SelectedIndexChanged);
            // 
            // _cmbJpegQuality
            // 
            this._cmbJpegQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbJpegQuality.FormattingEnabled = true;
            this._cmbJpegQuality.Location = new System.Drawing.Point(170, 33);
            this._cmbJpegQuality.Name = "_cmbJpegQuality";
            this._cmbJpegQuality.ReadOnly = false;
            this._cmbJpegQuality.Size = new System.Drawing.Size(118, 20);
            this._cmbJpegQuality.TabIndex = 3;
            this._cmbJpegQuality.Visible = false;
            this._cmbJpegQuality.SelectedIndexChanged += new System.EventHandler(this._cmbJpegQuality_SelectedIndexChanged);
            // 
            // _cmbFormat
            // 
            this._cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbFormat.FormattingEnabled = true;
            this._cmbFormat.Location = new System.Drawing.Point(14, 33);
            this._cmbFormat.Name = "_cmbFormat";
            this._cmbFormat.ReadOnly = false;
            this._cmbFormat.Size = new System.Drawing.Size(118, 20);
            this._cmbFormat.TabIndex = 1;
            this._cmbFormat.SelectedIndexChanged += new System.EventHandler(this._cmbFormat_SelectedIndexChanged);
            // 
            // _groupBoxUnstableImage
            // 
            this._groupBoxUnstableImage.Controls.Add(this._rbUnstableRam);
            this._groupBoxUnstableImage.Controls.Add(this._rbUnstableFtp);
            this._groupBoxUnstableImage.Controls.Add(this._rbUnstableNone);
            this._groupBoxUnstableImage.Enabled = false;
            this._groupBoxUnstableImage.Location = new System.Drawing.Point(384, 18);
            this._groupBoxUnstableImage.Name = "_groupBoxUnstableImage";
            this._groupBoxUnstableImage.Size = new System.Drawing.Size(120, 96);
            this._groupBoxUnstableImage.TabIndex = 3;
            this._groupBoxUnstableImage.TabStop = false;
            this._groupBoxUnstableImage.Text = "读取抖动图像";
            // 
            // _rbUnstableRam
            // 
            this._rbUnstableRam.AutoSize = true;
            this._rbUnstableRam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbUnstableRam.Location = new System.Drawing.Point(6, 44);
            this._rbUnstableRam.Name = "_rbUnstableRam";
            this._rbUnstableRam.Size = new System.Drawing.Size(14, 13);
            this._rbUnstableRam.TabIndex = 1;
            this._rbUnstableRam.TabStop = true;
            this._rbUnstableRam.UseVisualStyleBackColor = true;
            this._rbUnstableRam.CheckedChanged += new System.EventHandler(this.UnstableImage_CheckedChanged);
            // 
            // _rbUnstableFtp
            // 
            this._rbUnstableFtp.AutoSize = true;
            this._rbUnstableFtp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbUnstableFtp.Location = new System.Drawing.Point(6, 66);
            this._rbUnstableFtp.Name = "_rbUnstableFtp";
            this._rbUnstableFtp.Size = new System.Drawing.Size(14, 13);
            this._rbUnstableFtp.TabIndex = 2;
            this._rbUnstableFtp.TabStop = true;
            this._rbUnstableFtp.UseVisualStyleBackColor = true;
            this._rbUnstableFtp.CheckedChanged += new System.EventHandler(this.UnstableImage_CheckedChanged);
            // 
            // _rbUnstableNone
            // 
            this._rbUnstableNone.AutoSize = true;
            this._rbUnstableNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbUnstableNone.Location = new System.Drawing.Point(6, 22);
            this._rbUnstableNone.Name = "_rbUnstableNone";
            this._rbUnstableNone.Size = new System.Drawing.Size(14, 13);
            this._rbUnstableNone.TabIndex = 0;
            this._rbUnstableNone.TabStop = true;
            this._rbUnstableNone.UseVisualStyleBackColor = true;
            this._rbUnstableNone.CheckedChanged += new System.EventHandler(this.UnstableImage_CheckedChanged);
            // 
            // _cmbSaveCount
            // 
            this._cmbSaveCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbSaveCount.FormattingEnabled = true;
            this._cmbSaveCount.Location = new System.Drawing.Point(280, 213);
            this._cmbSaveCount.Name = "_cmbSaveCount";
            this._cmbSaveCount.ReadOnly = false;
            this._cmbSaveCount.Size = new System.Drawing.Size(100, 20);
            this._cmbSaveCount.TabIndex = 9;
            this._cmbSaveCount.SelectedIndexChanged += new System.EventHandler(this._cmbSaveCount_SelectedIndexChanged);
            // 
            // _comboBoxSaveMode
            // 
            this._comboBoxSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxSaveMode.FormattingEnabled = true;
            this._comboBoxSaveMode.Location = new System.Drawing.Point(12, 213);
            this._comboBoxSaveMode.Name = "_comboBoxSaveMode";
            this._comboBoxSaveMode.ReadOnly = false;
            this._comboBoxSaveMode.Size = new System.Drawing.Size(216, 20);
            this._comboBoxSaveMode.TabIndex = 7;
            this._comboBoxSaveMode.SelectedIndexChanged += new System.EventHandler(this._comboBoxSaveMode_SelectedIndexChanged);
            // 
            // _lbSaveCount
            // 
            this._lbSaveCount.AutoSize = true;
            this._lbSaveCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbSaveCount.Location = new System.Drawing.Point(278, 199);
            this._lbSaveCount.Name = "_lbSaveCount";
            this._lbSaveCount.Size = new System.Drawing.Size(77, 12);
            this._lbSaveCount.TabIndex = 8;
            this._lbSaveCount.Text = "图像保存数量";
            // 
            // _lbSaveMode
            // 
            this._lbSaveMode.AutoSize = true;
            this._lbSaveMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._lbSaveMode.Location = new System.Drawing.Point(10, 198);
            this._lbSaveMode.Name = "_lbSaveMode";
            this._lbSaveMode.Size = new System.Drawing.Size(77, 12);
            this._lbSaveMode.TabIndex = 6;
            this._lbSaveMode.Text = "图像保存模式";
            // 
            // _groupBoxCaptureImage
            // 
            this._groupBoxCaptureImage.Controls.Add(this._rbCaptureFtp);
            this._groupBoxCaptureImage.Controls.Add(this._rbCaptureRam);
            this._groupBoxCaptureImage.Location = new System.Drawing.Point(510, 18);
            this._groupBoxCaptureImage.Name = "_groupBoxCaptureImage";
            this._groupBoxCaptureImage.Size = new System.Drawing.Size(120, 96);
            this._groupBoxCaptureImage.TabIndex = 4;
            this._groupBoxCaptureImage.TabStop = false;
            this._groupBoxCaptureImage.Text = "捕获图像";
            this._groupBoxCaptureImage.Visible = false;
            // 
            // _rbCaptureFtp
            // 
            this._rbCaptureFtp.AutoSize = true;
            this._rbCaptureFtp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbCaptureFtp.Location = new System.Drawing.Point(6, 58);
            this._rbCaptureFtp.Name = "_rbCaptureFtp";
            this._rbCaptureFtp.Size = new System.Drawing.Size(14, 13);
            this._rbCaptureFtp.TabIndex = 1;
            this._rbCaptureFtp.TabStop = true;
            this._rbCaptureFtp.UseVisualStyleBackColor = true;
            this._rbCaptureFtp.CheckedChanged += new System.EventHandler(this.CaptureImage_CheckedChanged);
            // 
            // _rbCaptureRam
            // 
            this._rbCaptureRam.AutoSize = true;
            this._rbCaptureRam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbCaptureRam.Location = new System.Drawing.Point(6, 30);
            this._rbCaptureRam.Name = "_rbCaptureRam";
            this._rbCaptureRam.Size = new System.Drawing.Size(14, 13);
            this._rbCaptureRam.TabIndex = 0;
            this._rbCaptureRam.TabStop = true;
            this._rbCaptureRam.UseVisualStyleBackColor = true;
            this._rbCaptureRam.CheckedChanged += new System.EventHandler(this.CaptureImage_CheckedChanged);
            // 
            // _groupBoxErrorImage
            // 
            this._groupBoxErrorImage.Controls.Add(this._rbErrorImageFtp);
            this._groupBoxErrorImage.Controls.Add(this._rbErrorImageNone);
            this._groupBoxErrorImage.Controls.Add(this._rbErrorImageRam);
            this._groupBoxErrorImage.Location = new System.Drawing.Point(258, 18);
            this._groupBoxErrorImage.Name = "_groupBoxErrorImage";
            this._groupBoxErrorImage.Size = new System.Drawing.Size(120, 96);
            this._groupBoxErrorImage.TabIndex = 2;
            this._groupBoxErrorImage.TabStop = false;
            this._groupBoxErrorImage.Text = "读取错误图像";
            // 
            // _rbErrorImageFtp
            // 
            this._rbErrorImageFtp.AutoSize = true;
            this._rbErrorImageFtp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbErrorImageFtp.Location = new System.Drawing.Point(6, 66);
            this._rbErrorImageFtp.Name = "_rbErrorImageFtp";
            this._rbErrorImageFtp.Size = new System.Drawing.Size(14, 13);
            this._rbErrorImageFtp.TabIndex = 2;
            this._rbErrorImageFtp.TabStop = true;
            this._rbErrorImageFtp.UseVisualStyleBackColor = true;
            this._rbErrorImageFtp.CheckedChanged += new System.EventHandler(this.ErrorImage_CheckedChanged);
            // 
            // _rbErrorImageNone
            // 
            this._rbErrorImageNone.AutoSize = true;
            this._rbErrorImageNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbErrorImageNone.Location = new System.Drawing.Point(6, 22);
            this._rbErrorImageNone.Name = "_rbErrorImageNone";
            this._rbErrorImageNone.Size = new System.Drawing.Size(14, 13);
            this._rbErrorImageNone.TabIndex = 0;
            this._rbErrorImageNone.TabStop = true;
            this._rbErrorImageNone.UseVisualStyleBackColor = true;
            this._rbErrorImageNone.CheckedChanged += new System.EventHandler(this.ErrorImage_CheckedChanged);
            // 
            // _rbErrorImageRam
            // 
            this._rbErrorImageRam.AutoSize = true;
            this._rbErrorImageRam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbErrorImageRam.Location = new System.Drawing.Point(6, 44);
            this._rbErrorImageRam.Name = "_rbErrorImageRam";
            this._rbErrorImageRam.Size = new System.Drawing.Size(14, 13);
            this._rbErrorImageRam.TabIndex = 1;
            this._rbErrorImageRam.TabStop = true;
            this._rbErrorImageRam.UseVisualStyleBackColor = true;
            this._rbErrorImageRam.CheckedChanged += new System.EventHandler(this.ErrorImage_CheckedChanged);
            // 
            // _groupBoxNgImage
            // 
            this._groupBoxNgImage.Controls.Add(this._rbNgImageRam);
            this._groupBoxNgImage.Controls.Add(this._rbNgImageFtp);
            this._groupBoxNgImage.Controls.Add(this._rbNgImageNone);
            this._groupBoxNgImage.Enabled = false;
            this._groupBoxNgImage.Location = new System.Drawing.Point(132, 18);
            this._groupBoxNgImage.Name = "_groupBoxNgImage";
            this._groupBoxNgImage.Size = new System.Drawing.Size(120, 96);
            this._groupBoxNgImage.TabIndex = 1;
            this._groupBoxNgImage.TabStop = false;
            this._groupBoxNgImage.Text = "对比失败图像";
            // 
            // _rbNgImageRam
            // 
            this._rbNgImageRam.AutoSize = true;
            this._rbNgImageRam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbNgImageRam.Location = new System.Drawing.Point(6, 44);
            this._rbNgImageRam.Name = "_rbNgImageRam";
            this._rbNgImageRam.Size = new System.Drawing.Size(14, 13);
            this._rbNgImageRam.TabIndex = 1;
            this._rbNgImageRam.TabStop = true;
            this._rbNgImageRam.UseVisualStyleBackColor = true;
            this._rbNgImageRam.CheckedChanged += new System.EventHandler(this.NgImage_CheckedChanged);
            // 
            // _rbNgImageFtp
            // 
            this._rbNgImageFtp.AutoSize = true;
            this._rbNgImageFtp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbNgImageFtp.Location = new System.Drawing.Point(6, 66);
            this._rbNgImageFtp.Name = "_rbNgImageFtp";
            this._rbNgImageFtp.Size = new System.Drawing.Size(14, 13);
            this._rbNgImageFtp.TabIndex = 2;
            this._rbNgImageFtp.TabStop = true;
            this._rbNgImageFtp.UseVisualStyleBackColor = true;
            this._rbNgImageFtp.CheckedChanged += new System.EventHandler(this.NgImage_CheckedChanged);
            // 
            // _rbNgImageNone
            // 
            this._rbNgImageNone.AutoSize = true;
            this._rbNgImageNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbNgImageNone.Location = new System.Drawing.Point(6, 22);
            this._rbNgImageNone.Name = "_rbNgImageNone";
            this._rbNgImageNone.Size = new System.Drawing.Size(14, 13);
            this._rbNgImageNone.TabIndex = 0;
            this._rbNgImageNone.TabStop = true;
            this._rbNgImageNone.UseVisualStyleBackColor = true;
            this._rbNgImageNone.CheckedChanged += new System.EventHandler(this.NgImage_CheckedChanged);
            // 
            // _groupBoxOkImage
            // 
            this._groupBoxOkImage.Controls.Add(this._rbOkImageRam);
            this._groupBoxOkImage.Controls.Add(this._rbOkImageFtp);
            this._groupBoxOkImage.Controls.Add(this._rbOkImageNone);
            this._groupBoxOkImage.Location = new System.Drawing.Point(6, 18);
            this._groupBoxOkImage.Name = "_groupBoxOkImage";
            this._groupBoxOkImage.Size = new System.Drawing.Size(120, 96);
            this._groupBoxOkImage.TabIndex = 0;
            this._groupBoxOkImage.TabStop = false;
            this._groupBoxOkImage.Text = "读取成功图像";
            // 
            // _rbOkImageRam
            // 
            this._rbOkImageRam.AutoSize = true;
            this._rbOkImageRam.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbOkImageRam.Location = new System.Drawing.Point(6, 44);
            this._rbOkImageRam.Name = "_rbOkImageRam";
            this._rbOkImageRam.Size = new System.Drawing.Size(14, 13);
            this._rbOkImageRam.TabIndex = 1;
            this._rbOkImageRam.TabStop = true;
            this._rbOkImageRam.UseVisualStyleBackColor = true;
            this._rbOkImageRam.CheckedChanged += new System.EventHandler(this.OkImage_CheckedChanged);
            // 
            // _rbOkImageFtp
            // 
            this._rbOkImageFtp.AutoSize = true;
            this._rbOkImageFtp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbOkImageFtp.Location = new System.Drawing.Point(6, 66);
            this._rbOkImageFtp.Name = "_rbOkImageFtp";
            this._rbOkImageFtp.Size = new System.Drawing.Size(14, 13);
            this._rbOkImageFtp.TabIndex = 2;
            this._rbOkImageFtp.TabStop = true;
            this._rbOkImageFtp.UseVisualStyleBackColor = true;
            this._rbOkImageFtp.CheckedChanged += new System.EventHandler(this.OkImage_CheckedChanged);
            // 
            // _rbOkImageNone
            // 
            this._rbOkImageNone.AutoSize = true;
            this._rbOkImageNone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbOkImageNone.Location = new System.Drawing.Point(6, 22);
            this._rbOkImageNone.Name = "_rbOkImageNone";
            this._rbOkImageNone.Size = new System.Drawing.Size(14, 13);
            this._rbOkImageNone.TabIndex = 0;
            this._rbOkImageNone.TabStop = true;
            this._rbOkImageNone.UseVisualStyleBackColor = true;
            this._rbOkImageNone.CheckedChanged += new System.EventHandler(this.OkImage_CheckedChanged);
            // 
            // _ftpAddress
            // 
            this._ftpAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this._ftpAddress.IPAddress = ((System.Net.IPAddress)(resources.GetObject("_ftpAddress.IPAddress")));
            this._ftpAddress.Location = new System.Drawing.Point(17, 14);
            this._ftpAddress.Name = "_ftpAddress";
            this._ftpAddress.ReadOnly = false;
            this._ftpAddress.Size = new System.Drawing.Size(168, 26);
            this._ftpAddress.TabIndex = 0;
            this._ftpAddress.ValueChanged += new System.EventHandler(this._ftpAddress_ValueChanged);
            // 
            // UCImageSaving
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._groupBoxImageNameEdit);
            this.Controls.Add(this._groupBoxFtpClient);
            this.Controls.Add(this._groupBoxImageSave);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "UCImageSaving";
            this.Size = new System.Drawing.Size(700, 409);
            this._groupBoxImageNameEdit.ResumeLayout(false);
            this._groupBoxImageNameEdit.PerformLayout();
            this._groupBoxFtpClient.ResumeLayout(false);
            this._groupBoxFtpClient.PerformLayout();
            this._groupBoxFtpPass.ResumeLayout(false);
            this._groupBoxFtpPass.PerformLayout();
            this._groupBoxFtpUser.ResumeLayout(false);
            this._groupBoxFtpUser.PerformLayout();
            this._groupBoxFtpAddress.ResumeLayout(false);
            this._groupBoxImageSave.ResumeLayout(false);
            this._groupBoxImageSave.PerformLayout();
            this._groupBoxImageQuality.ResumeLayout(false);
            this._groupBoxImageQuality.PerformLayout();
            this._groupBoxUnstableImage.ResumeLayout(false);
            this._groupBoxUnstableImage.PerformLayout();
            this._groupBoxCaptureImage.ResumeLayout(false);
            this._groupBoxCaptureImage.PerformLayout();
            this._groupBoxErrorImage.ResumeLayout(false);
            this._groupBoxErrorImage.PerformLayout();
            this._groupBoxNgImage.ResumeLayout(false);
            this._groupBoxNgImage.PerformLayout();
            this._groupBoxOkImage.ResumeLayout(false);
            this._groupBoxOkImage.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Js编辑窗体控件 脚本是图像保存数据文件名编辑的重要组成部分:通过javascript编辑保存文件名
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnEditJS_Click(object sender, EventArgs e)
        {
            Javascript.FrmJavascript editorScript = new Javascript.FrmJavascript(Javascript.FrmJavascript.JSFileType.JsImageSaving, _ImageSavingOpt?.Script?.ToStringUtf8());
            if (editorScript.ShowDialog() == DialogResult.OK)
            {
                _ImageSavingOpt.Script = Google.Protobuf.ByteString.CopyFromUtf8(editorScript.Script);
            }
        }

        #region
        string IBindingView.Name { get => this.Name; set => this.Name = value; }

        int IBindingView.TabIndex { get => this.TabIndex; set => this.TabIndex = value; }
        #endregion
    }
}
