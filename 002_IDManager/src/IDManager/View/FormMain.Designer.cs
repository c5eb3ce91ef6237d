namespace IDManager.View {
    partial class FormMain {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCfgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seperator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchCfgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDeviceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tempIPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.fwVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.读取率测试推图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._readTestPic = new System.Windows.Forms.ToolStripComboBox();
            this.transferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.liveviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AiPicMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectNwkAdaptorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rs232SettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Devloper = new System.Windows.Forms.ToolStripMenuItem();
            this.LanguageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._comboLanguage = new System.Windows.Forms.ToolStripComboBox();
            this.devloperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageSaveButton = new System.Windows.Forms.ToolStripSplitButton();
            this.saveModeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucDeviceList1 = new UCDeviceList();
            this.tbLayoutToolBar = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolBtnSendCfg = new System.Windows.Forms.ToolStripButton();
            this.toolBtnRetrive = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.tsBtnLiveview = new System.Windows.Forms.ToolStripButton();
            this.tsBtnViewPicture = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDeviceFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnTerminal = new System.Windows.Forms.ToolStripButton();
            this.toolBtnDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._picLogo = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tbLayoutToolBar.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.systemToolStripMenuItem,
            this.transferToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.devloperToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCfgMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.seperator1,
            this.exitMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openCfgMenuItem
            // 
            this.openCfgMenuItem.Name = "openCfgMenuItem";
            resources.ApplyResources(this.openCfgMenuItem, "openCfgMenuItem");
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            resources.ApplyResources(this.saveMenuItem, "saveMenuItem");
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            resources.ApplyResources(this.saveAsMenuItem, "saveAsMenuItem");
            // 
            // seperator1
            // 
            this.seperator1.Name = "seperator1";
            resources.ApplyResources(this.seperator1, "seperator1");
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            resources.ApplyResources(this.exitMenuItem, "exitMenuItem");
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerMenuItem,
            this.switchCfgMenuItem,
            this.deleteDeviceMenuItem,
            this.toolStripSeparator5,
            this.tempIPMenuItem,
            this.toolStripSeparator6,
            this.fwVersionMenuItem,
            this.upgradeMenuItem,
            this.toolStripSeparator2,
            this.configMenuItem});
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            resources.ApplyResources(this.systemToolStripMenuItem, "systemToolStripMenuItem");
            // 
            // registerMenuItem
            // 
            this.registerMenuItem.Name = "registerMenuItem";
            resources.ApplyResources(this.registerMenuItem, "registerMenuItem");
            // 
            // switchCfgMenuItem
            // 
            this.switchCfgMenuItem.Name = "switchCfgMenuItem";
            resources.ApplyResources(this.switchCfgMenuItem, "switchCfgMenuItem");
            // 
            // deleteDeviceMenuItem
            // 
            this.deleteDeviceMenuItem.Name = "deleteDeviceMenuItem";
            resources.ApplyResources(this.deleteDeviceMenuItem, "deleteDeviceMenuItem");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tempIPMenuItem
            // 
            this.tempIPMenuItem.Name = "tempIPMenuItem";
            resources.ApplyResources(this.tempIPMenuItem, "tempIPMenuItem");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // fwVersionMenuItem
            // 
            this.fwVersionMenuItem.Name = "fwVersionMenuItem";
            resources.ApplyResources(this.fwVersionMenuItem, "fwVersionMenuItem");
            // 
            // upgradeMenuItem
            // 
            this.upgradeMenuItem.Name = "upgradeMenuItem";
            resources.ApplyResources(this.upgradeMenuItem, "upgradeMenuItem");
            this.upgradeMenuItem.Click += new System.EventHandler(this.UpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // configMenuItem
            // 
            this.configMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.读取率测试推图ToolStripMenuItem});
            this.configMenuItem.Name = "configMenuItem";
            resources.ApplyResources(this.configMenuItem, "configMenuItem");
            // 
            // 读取率测试推图ToolStripMenuItem
            // 
            this.读取率测试推图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._readTestPic});
            this.读取率测试推图ToolStripMenuItem.Name = "读取率测试推图ToolStripMenuItem";
            resources.ApplyResources(this.读取率测试推图ToolStripMenuItem, "读取率测试推图ToolStripMenuItem");
            // 
            // _readTestPic
            // 
            this._readTestPic.Items.AddRange(new object[] {
            resources.GetString("_readTestPic.Items"),
            resources.GetString("_readTestPic.Items1")});
            this._readTestPic.Name = "_readTestPic";
            resources.ApplyResources(this._readTestPic, "_readTestPic");
            this._readTestPic.SelectedIndexChanged += new System.EventHandler(this._readTestPic_SelectedIndexChanged);
            // 
            // transferToolStripMenuItem
            // 
            this.transferToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadConfigMenuItem,
            this.sendConfigMenuItem});
            this.transferToolStripMenuItem.Name = "transferToolStripMenuItem";
            resources.ApplyResources(this.transferToolStripMenuItem, "transferToolStripMenuItem");
            // 
            // loadConfigMenuItem
            // 
            this.loadConfigMenuItem.Name = "loadConfigMenuItem";
            resources.ApplyResources(this.loadConfigMenuItem, "loadConfigMenuItem");
            // 
            // sendConfigMenuItem
            // 
            this.sendConfigMenuItem.Name = "sendConfigMenuItem";
            resources.ApplyResources(this.sendConfigMenuItem, "sendConfigMenuItem");
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.liveviewMenuItem,
            this.imageViewMenuItem,
            this.fileViewMenuItem,
            this.terminalMenuItem,
            this.AiPicMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // liveviewMenuItem
            // 
            this.liveviewMenuItem.Name = "liveviewMenuItem";
            resources.ApplyResources(this.liveviewMenuItem, "liveviewMenuItem");
            // 
            // imageViewMenuItem
            // 
            this.imageViewMenuItem.Name = "imageViewMenuItem";
            resources.ApplyResources(this.imageViewMenuItem, "imageViewMenuItem");
            // 
            // fileViewMenuItem
            // 
            this.fileViewMenuItem.Name = "fileViewMenuItem";
            resources.ApplyResources(this.fileViewMenuItem, "fileViewMenuItem");
            // 
            // terminalMenuItem
            // 
            this.terminalMenuItem.Name = "terminalMenuItem";
            resources.ApplyResources(this.terminalMenuItem, "terminalMenuItem");
            // 
            // AiPicMenuItem
            // 
            this.AiPicMenuItem.Name = "AiPicMenuItem";
            resources.ApplyResources(this.AiPicMenuItem, "AiPicMenuItem");
            this.AiPicMenuItem.Click += new System.EventHandler(this.AiPicMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectNwkAdaptorMenuItem,
            this.rs232SettingMenuItem,
            this.optionMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            // 
            // selectNwkAdaptorMenuItem
            // 
            this.selectNwkAdaptorMenuItem.Name = "selectNwkAdaptorMenuItem";
            resources.ApplyResources(this.selectNwkAdaptorMenuItem, "selectNwkAdaptorMenuItem");
            this.selectNwkAdaptorMenuItem.Click += new System.EventHandler(this.SelAdaptorToolStripMenuItem_Click);
            // 
            // rs232SettingMenuItem
            // 
            this.rs232SettingMenuItem.Name = "rs232SettingMenuItem";
            resources.ApplyResources(this.rs232SettingMenuItem, "rs232SettingMenuItem");
            // 
            // optionMenuItem
            // 
            this.optionMenuItem.Name = "optionMenuItem";
            resources.ApplyResources(this.optionMenuItem, "optionMenuItem");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.Devloper,
            this.LanguageMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
            // 
            // Devloper
            // 
            this.Devloper.Name = "Devloper";
            resources.ApplyResources(this.Devloper, "Devloper");
            // 
            // LanguageMenuItem
            // 
            this.LanguageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._comboLanguage});
            this.LanguageMenuItem.Name = "LanguageMenuItem";
            resources.ApplyResources(this.LanguageMenuItem, "LanguageMenuItem");
            // 
            // _comboLanguage
            // 
            this._comboLanguage.Items.AddRange(new object[] {
            resources.GetString("_comboLanguage.Items"),
            resources.GetString("_comboLanguage.Items1")});
            this._comboLanguage.Name = "_comboLanguage";
            resources.ApplyResources(this._comboLanguage, "_comboLanguage");
            this._comboLanguage.SelectedIndexChanged += new System.EventHandler(this._comboLanguage_SelectedIndexChanged);
            // 
            // devloperToolStripMenuItem
            // 
            this.devloperToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.picCodeToolStripMenuItem,
            this.imageSaveButton});
            this.devloperToolStripMenuItem.Name = "devloperToolStripMenuItem";
            resources.ApplyResources(this.devloperToolStripMenuItem, "devloperToolStripMenuItem");
            // 
            // picCodeToolStripMenuItem
            // 
            this.picCodeToolStripMenuItem.Name = "picCodeToolStripMenuItem";
            resources.ApplyResources(this.picCodeToolStripMenuItem, "picCodeToolStripMenuItem");
            this.picCodeToolStripMenuItem.Click += new System.EventHandler(this.picCodeMenuItem_Click);
            // 
            // imageSaveButton
            // 
            this.imageSaveButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveModeComboBox});
            this.imageSaveButton.Name = "imageSaveButton";
            resources.ApplyResources(this.imageSaveButton, "imageSaveButton");
            // 
            // saveModeComboBox
            // 
            this.saveModeComboBox.Items.AddRange(new object[] {
            resources.GetString("saveModeComboBox.Items"),
            resources.GetString("saveModeComboBox.Items1"),
            resources.GetString("saveModeComboBox.Items2"),
            resources.GetString("saveModeComboBox.Items3")});
            this.saveModeComboBox.Name = "saveModeComboBox";
            resources.ApplyResources(this.saveModeComboBox, "saveModeComboBox");
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ucDeviceList1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ucDeviceList1
            // 
            resources.ApplyResources(this.ucDeviceList1, "ucDeviceList1");
            this.ucDeviceList1.Name = "ucDeviceList1";
            // 
            // tbLayoutToolBar
            // 
            resources.ApplyResources(this.tbLayoutToolBar, "tbLayoutToolBar");
            this.tbLayoutToolBar.Controls.Add(this.toolStrip1, 1, 0);
            this.tbLayoutToolBar.Controls.Add(this._picLogo, 0, 0);
            this.tbLayoutToolBar.Name = "tbLayoutToolBar";
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnOpen,
            this.tsBtnSave,
            this.toolBtnSendCfg,
            this.toolBtnRetrive,
            this.toolStripSplitButton1,
            this.tsBtnLiveview,
            this.tsBtnViewPicture,
            this.tsBtnDeviceFile,
            this.toolStripSeparator7,
            this.tsBtnTerminal,
            this.toolBtnDefault,
            this.toolStripSeparator1});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnOpen, "tsBtnOpen");
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSave, "tsBtnSave");
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // toolBtnSendCfg
            // 
            this.toolBtnSendCfg.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnSendCfg.Image = global::IDManager.Properties.Resources.upload_60px;
            resources.ApplyResources(this.toolBtnSendCfg, "toolBtnSendCfg");
            this.toolBtnSendCfg.Name = "toolBtnSendCfg";
            this.toolBtnSendCfg.Click += new System.EventHandler(this.toolBtnSendCfg_Click);
            // 
            // toolBtnRetrive
            // 
            this.toolBtnRetrive.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.toolBtnRetrive, "toolBtnRetrive");
            this.toolBtnRetrive.Name = "toolBtnRetrive";
            this.toolBtnRetrive.Click += new System.EventHandler(this.toolBtnRetrive_Click);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
            // 
            // tsBtnLiveview
            // 
            this.tsBtnLiveview.Image = global::IDManager.Properties.Resources.video_52px;
            resources.ApplyResources(this.tsBtnLiveview, "tsBtnLiveview");
            this.tsBtnLiveview.Name = "tsBtnLiveview";
            this.tsBtnLiveview.Click += new System.EventHandler(this.tsBtnLiveview_Click);
            // 
            // tsBtnViewPicture
            // 
            this.tsBtnViewPicture.Image = global::IDManager.Properties.Resources.google_images_48px;
            resources.ApplyResources(this.tsBtnViewPicture, "tsBtnViewPicture");
            this.tsBtnViewPicture.Name = "tsBtnViewPicture";
            this.tsBtnViewPicture.Click += new System.EventHandler(this.tsBtnViewPicture_Click);
            // 
            // tsBtnDeviceFile
            // 
            this.tsBtnDeviceFile.Image = global::IDManager.Properties.Resources.file_96px;
            resources.ApplyResources(this.tsBtnDeviceFile, "tsBtnDeviceFile");
            this.tsBtnDeviceFile.Name = "tsBtnDeviceFile";
            this.tsBtnDeviceFile.Click += new System.EventHandler(this.tsBtnDeviceFile_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsBtnTerminal
            // 
            this.tsBtnTerminal.Image = global::IDManager.Properties.Resources.console_80px;
            resources.ApplyResources(this.tsBtnTerminal, "tsBtnTerminal");
            this.tsBtnTerminal.Name = "tsBtnTerminal";
            this.tsBtnTerminal.Click += new System.EventHandler(this.tsBtnTerminal_Click);
            // 
            // toolBtnDefault
            // 
            this.toolBtnDefault.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolBtnDefault.Image = global::IDManager.Properties.Resources.Restart_512px;
            resources.ApplyResources(this.toolBtnDefault, "toolBtnDefault");
            this.toolBtnDefault.Name = "toolBtnDefault";
            this.toolBtnDefault.Tag = "";
            this.toolBtnDefault.Click += new System.EventHandler(this.toolBtnDefault_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // _picLogo
            // 
            resources.ApplyResources(this._picLogo, "_picLogo");
            this._picLogo.Name = "_picLogo";
            this._picLogo.TabStop = false;
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tbLayoutToolBar);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.Name = "FormMain";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tbLayoutToolBar.ResumeLayout(false);
            this.tbLayoutToolBar.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator seperator1;
        private System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem openCfgMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchCfgMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDeviceMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tempIPMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem fwVersionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem liveviewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectNwkAdaptorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rs232SettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.TableLayoutPanel tbLayoutToolBar;
        private System.Windows.Forms.PictureBox _picLogo;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnOpen;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripButton toolBtnSendCfg;
        private System.Windows.Forms.ToolStripButton toolBtnRetrive;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripButton tsBtnLiveview;
        private System.Windows.Forms.ToolStripButton tsBtnViewPicture;
        private System.Windows.Forms.ToolStripButton tsBtnDeviceFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsBtnTerminal;
        private System.Windows.Forms.ToolStripButton toolBtnDefault;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Devloper;
        private System.Windows.Forms.ToolStripMenuItem devloperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem picCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton imageSaveButton;
        private System.Windows.Forms.ToolStripComboBox saveModeComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem configMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 读取率测试推图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox _readTestPic;
        private System.Windows.Forms.ToolStripMenuItem LanguageMenuItem;
        private System.Windows.Forms.ToolStripComboBox _comboLanguage;
        private System.Windows.Forms.ToolStripMenuItem AiPicMenuItem;
        private UCDeviceList ucDeviceList1;
    }
}
