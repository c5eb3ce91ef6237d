/*
 * Places four device settings views, one per tab page, in a tab control drawn as buttons, and
 * exposes them through a single control. Construction creates the pages, connects each view's
 * upload event to a relay method and switches captions to English when the language setting is
 * "en". Initialize must follow, passing one reader to every view and attaching the master/slave
 * tab's Enter handler. OnLoadSucc is then relayed to the views in the same order.
 */
using IDManager.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Operation.VS210
{
    /// <summary>
    /// Derives from DAL.IBaseCtrl, which supplies the Initialize and OnLoadSucc overrides and the
    /// four upload handlers raised below.
    /// </summary>
    public class UCOperation : DAL.IBaseCtrl
    {
        private TabControl tabControl1;
        private TabPage tabTiming;
        private TabPage tabGrouping;
        private TabPage tabVerifier;
        private TabPage tabEditData;
        private OperationModeView ucTiming1;
        private MasterSlaveView ucGrouping1;
        private PrintVerificationView ucVerifier1;
        private DataEditView ucDataFormat1;
        /// <summary>
        /// ORs one extended-style bit into the base parameters rather than replacing them, keeping
        /// the base's own styles.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams disableCaptionParams = base.CreateParams;
                disableCaptionParams.ExStyle |= 0x02000000;
                return disableCaptionParams;
            }
        }
        

        public UCOperation()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ucGrouping1.Enabled = true;
            this.ucTiming1.UploadOperationModeHandler += UCOperationMode_UploadOperationMode;
            this.ucGrouping1.UploadMasterSlaveHandler += new UploadOperationMode(UCMasterSlave_UploadMasterSlave);
            this.ucVerifier1.UploadVerificationHandler += UCVerification_UploadVerification;
            this.ucDataFormat1.UploadDataEditHandler += UCDataEdit_UploadDataEdit;
            SetLanControl();
        }
        /// <summary>
        /// 设置英文界面控件
        /// </summary>
        private void SetLanControl()
        {
            // Any value other than "en" leaves the designer's Chinese captions and fonts in place.
            if (AppConfig.Instance.Lan == "en")
            {
                // Walks only the direct children, which is the one tab control added in
                // InitializeComponent.
                foreach (Control item in this.Controls)
                {
                    item.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }

                this.tabTiming.Text = "Working";
                this.tabGrouping.Text = "Master/Slave";
                tabVerifier.Text = "Code quality verification";
                tabEditData.Text = "Edit Data";
            }
        }
        private void UCOperationMode_UploadOperationMode(bool update)
        {
            if (null != UploadOperationModeHandler)
            {
                UploadOperationModeHandler(update);
            }
        }
        /// <summary>
        /// Subscribed through the UploadOperationMode delegate type, whose bool signature every
        /// relay here shares; it forwards the master/slave flag only when a handler is attached.
        /// </summary>
        private void UCMasterSlave_UploadMasterSlave(bool update)
        {
            if (null != UploadMasterSlaveHandler)
            {
                UploadMasterSlaveHandler(update);
            }
        }
        private void UCVerification_UploadVerification(bool update)
        {
            if (null != UploadVerificationHandler)
            {
                UploadVerificationHandler(update);
            }
        }
        private void UCDataEdit_UploadDataEdit(bool update)
        {
            if (null != UploadDataEditHandler)
            {
                UploadDataEditHandler(update);
            }
        }
        private void TabGrouping_Enter(object sender, EventArgs e)
        {
            this.ucGrouping1.FindGroup();
            ZTools.Logger.Debug("TabGrouping_Enter", 79, "TabGrouping_Enter");
        }

        /// <summary>
        /// The Enter hook is attached here rather than in the constructor, so the master/slave view
        /// is initialized before its first FindGroup call.
        /// </summary>
        public override void Initialize(DAL.Reader setting)
        {
            this.ucDataFormat1.Initialize(setting);
            this.ucTiming1.Initialize(setting);
            this.ucVerifier1.Initialize(setting);
            this.ucGrouping1.Initialize(setting);
            this.tabGrouping.Enter += TabGrouping_Enter;
        }
        /// <summary>
        /// Relays the load notice to data format, timing, verifier and grouping, matching the order
        /// Initialize used.
        /// </summary>
        public override void OnLoadSucc()
        {
            this.ucDataFormat1.OnLoadSucc();
            this.ucTiming1.OnLoadSucc();
            this.ucVerifier1.OnLoadSucc();
            this.ucGrouping1.OnLoadSucc();
        }

        private IContainer components = null;

        /// <summary>
        /// The tab control and the views are children of this control and are released by the base
        /// disposal; components covers only designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabTiming = new System.Windows.Forms.TabPage();
            this.ucTiming1 = new OperationModeView();
            this.tabGrouping = new System.Windows.Forms.TabPage();
            this.ucGrouping1 = new MasterSlaveView();
            this.tabVerifier = new System.Windows.Forms.TabPage();
            this.ucVerifier1 = new PrintVerificationView();
            this.tabEditData = new System.Windows.Forms.TabPage();
            this.ucDataFormat1 = new DataEditView();
            this.tabControl1.SuspendLayout();
            this.tabTiming.SuspendLayout();
            this.tabGrouping.SuspendLayout();
            this.tabVerifier.SuspendLayout();
            this.tabEditData.SuspendLayout();
            this.SuspendLayout();
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.tabTiming);
            this.tabControl1.Controls.Add(this.tabGrouping);
            this.tabControl1.Controls.Add(this.tabVerifier);
            this.tabControl1.Controls.Add(this.tabEditData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(988, 725);
            this.tabControl1.TabIndex = 0;
            this.tabTiming.Controls.Add(this.ucTiming1);
            this.tabTiming.Location = new System.Drawing.Point(4, 28);
            this.tabTiming.Name = "tabTiming";
            this.tabTiming.Padding = new System.Windows.Forms.Padding(3);
            this.tabTiming.Size = new System.Drawing.Size(980, 693);
            this.tabTiming.TabIndex = 0;
            this.tabTiming.Text = "工作模式";
            this.tabTiming.UseVisualStyleBackColor = true;
            this.ucTiming1.AutoScroll = true;
            this.ucTiming1.BackColor = System.Drawing.SystemColors.Control;
            this.ucTiming1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTiming1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucTiming1.Location = new System.Drawing.Point(3, 3);
            this.ucTiming1.Name = "ucTiming1";
            this.ucTiming1.Size = new System.Drawing.Size(974, 687);
            this.ucTiming1.TabIndex = 0;
            this.tabGrouping.Controls.Add(this.ucGrouping1);
            this.tabGrouping.Location = new System.Drawing.Point(4, 28);
            this.tabGrouping.Name = "tabGrouping";
            this.tabGrouping.Padding = new System.Windows.Forms.Padding(3);
            this.tabGrouping.Size = new System.Drawing.Size(980, 693);
            this.tabGrouping.TabIndex = 1;
            this.tabGrouping.Text = "主/从";
            this.tabGrouping.UseVisualStyleBackColor = true;
            this.ucGrouping1.BackColor = System.Drawing.SystemColors.Control;
            this.ucGrouping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGrouping1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGrouping1.Location = new System.Drawing.Point(3, 3);
            this.ucGrouping1.Name = "ucGrouping1";
            this.ucGrouping1.Size = new System.Drawing.Size(974, 687);
            this.ucGrouping1.TabIndex = 0;
            this.tabVerifier.Controls.Add(this.ucVerifier1);
            this.tabVerifier.Location = new System.Drawing.Point(4, 28);
            this.tabVerifier.Name = "tabVerifier";
            this.tabVerifier.Padding = new System.Windows.Forms.Padding(3);
            this.tabVerifier.Size = new System.Drawing.Size(980, 693);
            this.tabVerifier.TabIndex = 2;
            this.tabVerifier.Text = "条码等级";
            this.tabVerifier.UseVisualStyleBackColor = true;
            this.ucVerifier1.BackColor = System.Drawing.SystemColors.Control;
            this.ucVerifier1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVerifier1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucVerifier1.Location = new System.Drawing.Point(3, 3);
            this.ucVerifier1.Name = "ucVerifier1";
            this.ucVerifier1.Size = new System.Drawing.Size(974, 687);
            this.ucVerifier1.TabIndex = 0;
            this.tabEditData.Controls.Add(this.ucDataFormat1);
            this.tabEditData.Location = new System.Drawing.Point(4, 28);
            this.tabEditData.Name = "tabEditData";
            this.tabEditData.Padding = new System.Windows.Forms.Padding(3);
            this.tabEditData.Size = new System.Drawing.Size(980, 693);
            this.tabEditData.TabIndex = 3;
            this.tabEditData.Text = "数据输出格式";
            this.tabEditData.UseVisualStyleBackColor = true;
            this.ucDataFormat1.AutoScroll = true;
            this.ucDataFormat1.BackColor = System.Drawing.SystemColors.Control;
            this.ucDataFormat1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataFormat1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucDataFormat1.Location = new System.Drawing.Point(3, 3);
            this.ucDataFormat1.Name = "ucDataFormat1";
            this.ucDataFormat1.Size = new System.Drawing.Size(974, 687);
            this.ucDataFormat1.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCOperation";
            this.Size = new System.Drawing.Size(988, 725);
            this.tabControl1.ResumeLayout(false);
            this.tabTiming.ResumeLayout(false);
            this.tabGrouping.ResumeLayout(false);
            this.tabVerifier.ResumeLayout(false);
            this.tabEditData.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
