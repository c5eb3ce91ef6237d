/*
 * Hosts four views (operation mode, master/slave, print verification, data edit) as pages of a
 * button-style tab control. Initialize and OnLoadSucc pass through to the four views in one fixed
 * order, and each view's upload event is relayed upward with its bool unchanged. Entering the
 * master/slave tab refreshes that view's group, but only once Initialize has hooked the tab.
 */
using IDManager.DAL;
using ZTools;

namespace IDManager.View.Operation.VS110
{
    public class UCOperation : IBaseCtrl
    {
        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint this control and its descendants
        /// bottom-to-top with double buffering, which cuts flicker when tab pages redraw.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams CreateParams = base.CreateParams;

                CreateParams.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED

                return CreateParams;
            }
        }

        System.ComponentModel.IContainer components = null;
        public UCOperation()
        {
            // InitializeComponent must run first: the views and tab pages are null until it
            // creates them, so the subscriptions and caption changes below depend on it.
            InitializeComponent();
            this.BackColor = System.Drawing.SystemColors.Control;

            ucGrouping1.Enabled = true;
            ucTiming1.UploadOperationModeHandler += UCOperationMode_UploadOperationMode;
            ucGrouping1.UploadMasterSlaveHandler += UCMasterSlave_UploadMasterSlave;
            ucVerifier1.UploadVerificationHandler += UCVerification_UploadVerification;
            ucDataFormat1.UploadDataEditHandler += UCDataEdit_UploadDataEdit;
            SetLanControl();
        }
        void SetLanControl()
        {
            // Only direct children are visited, which here is tabControl1 alone; any other
            // language value keeps the captions set in InitializeComponent.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                System.Windows.Forms.Control.ControlCollection controls = this.Controls;
                foreach (System.Windows.Forms.Control c in controls)
                    c.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

                tabTiming.Text = "Working";
                tabGrouping.Text = "Master/Slave";
                tabVerifier.Text = "Code quality verification";
                tabEditData.Text = "Edit Data";
            }
        }

        /// <summary>
        /// Each relay uses a null-conditional invoke, so with no subscriber the child's flag is
        /// dropped without error.
        /// </summary>
        private void UCOperationMode_UploadOperationMode(bool update)
        {
            UploadOperationModeHandler?.Invoke(update);
        }
        private void UCMasterSlave_UploadMasterSlave(bool update)
        {
            UploadMasterSlaveHandler?.Invoke(update);
        }
        private void UCVerification_UploadVerification(bool update)
        {
            UploadVerificationHandler?.Invoke(update);
        }
        private void UCDataEdit_UploadDataEdit(bool update)
        {
            UploadDataEditHandler?.Invoke(update);
        }

        private void TabGrouping_Enter(object sender, System.EventArgs e)
        {
            ucGrouping1.FindGroup();
            Logger.Debug("TabGrouping_Enter",79,"TabGrouping_Enter");
        }

        #region override


        /// <summary>
        /// Every call adds one more Enter subscription, so calling Initialize twice makes FindGroup
        /// run twice on each tab entry.
        /// </summary>
        public override void Initialize(Reader setting)
        {
            ucDataFormat1.Initialize(setting);
            ucTiming1.Initialize(setting);
            ucVerifier1.Initialize(setting);
            ucGrouping1.Initialize(setting);
            tabGrouping.Enter += TabGrouping_Enter;
        }

        public override void OnLoadSucc()
        {
            ucDataFormat1.OnLoadSucc();
            ucTiming1.OnLoadSucc();
            ucVerifier1.OnLoadSucc();
            ucGrouping1.OnLoadSucc();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.Windows.Forms.TabControl tabControl1;
        System.Windows.Forms.TabPage tabTiming;
        private OperationModeView ucTiming1;
        System.Windows.Forms.TabPage tabGrouping;
        private MasterSlaveView ucGrouping1;
        System.Windows.Forms.TabPage tabVerifier;
        System.Windows.Forms.TabPage tabEditData;
        private PrintVerificationView ucVerifier1;
        private DataEditView ucDataFormat1;
        /// <summary>
        /// The 980x693 pages sit at (4,28) inside the 988x725 tab control, leaving 4 pixels right
        /// and bottom; their 3-pixel padding gives the 974x687 views at (3,3).
        /// </summary>
        void InitializeComponent()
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
            // 
            // tabControl1
            // 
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
            // 
            // tabTiming
            // 
            this.tabTiming.Controls.Add(this.ucTiming1);
            this.tabTiming.Location = new System.Drawing.Point(4, 28);
            this.tabTiming.Name = "tabTiming";
            this.tabTiming.Padding = new System.Windows.Forms.Padding(3);
            this.tabTiming.Size = new System.Drawing.Size(980, 693);
            this.tabTiming.TabIndex = 0;
            this.tabTiming.Text = "工作模式";
            this.tabTiming.UseVisualStyleBackColor = true;
            // 
            // ucTiming1
            // 
            this.ucTiming1.AutoScroll = true;
            this.ucTiming1.BackColor = System.Drawing.SystemColors.Control;
            this.ucTiming1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTiming1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucTiming1.Location = new System.Drawing.Point(3, 3);
            this.ucTiming1.Name = "ucTiming1";
            this.ucTiming1.Size = new System.Drawing.Size(974, 687);
            this.ucTiming1.TabIndex = 0;
            // 
            // tabGrouping
            // 
            this.tabGrouping.Controls.Add(this.ucGrouping1);
            this.tabGrouping.Location = new System.Drawing.Point(4, 28);
            this.tabGrouping.Name = "tabGrouping";
            this.tabGrouping.Padding = new System.Windows.Forms.Padding(3);
            this.tabGrouping.Size = new System.Drawing.Size(980, 693);
            this.tabGrouping.TabIndex = 1;
            this.tabGrouping.Text = "主/从";
            this.tabGrouping.UseVisualStyleBackColor = true;
            // 
            // ucGrouping1
            // 
            this.ucGrouping1.BackColor = System.Drawing.SystemColors.Control;
            this.ucGrouping1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucGrouping1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucGrouping1.Location = new System.Drawing.Point(3, 3);
            this.ucGrouping1.Name = "ucGrouping1";
            this.ucGrouping1.Size = new System.Drawing.Size(974, 687);
            this.ucGrouping1.TabIndex = 0;
            // 
            // tabVerifier
            // 
            this.tabVerifier.Controls.Add(this.ucVerifier1);
            this.tabVerifier.Location = new System.Drawing.Point(4, 28);
            this.tabVerifier.Name = "tabVerifier";
            this.tabVerifier.Padding = new System.Windows.Forms.Padding(3);
            this.tabVerifier.Size = new System.Drawing.Size(980, 693);
            this.tabVerifier.TabIndex = 2;
            this.tabVerifier.Text = "条码等级";
            this.tabVerifier.UseVisualStyleBackColor = true;
            // 
            // ucVerifier1
            // 
            this.ucVerifier1.BackColor = System.Drawing.SystemColors.Control;
            this.ucVerifier1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVerifier1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucVerifier1.Location = new System.Drawing.Point(3, 3);
            this.ucVerifier1.Name = "ucVerifier1";
            this.ucVerifier1.Size = new System.Drawing.Size(974, 687);
            this.ucVerifier1.TabIndex = 0;
            // 
            // tabEditData
            // 
            this.tabEditData.Controls.Add(this.ucDataFormat1);
            this.tabEditData.Location = new System.Drawing.Point(4, 28);
            this.tabEditData.Name = "tabEditData";
            this.tabEditData.Padding = new System.Windows.Forms.Padding(3);
            this.tabEditData.Size = new System.Drawing.Size(980, 693);
            this.tabEditData.TabIndex = 3;
            this.tabEditData.Text = "数据输出格式";
            this.tabEditData.UseVisualStyleBackColor = true;
            // 
            // ucDataFormat1
            // 
            this.ucDataFormat1.AutoScroll = true;
            this.ucDataFormat1.BackColor = System.Drawing.SystemColors.Control;
            this.ucDataFormat1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDataFormat1.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.ucDataFormat1.Location = new System.Drawing.Point(3, 3);
            this.ucDataFormat1.Name = "ucDataFormat1";
            this.ucDataFormat1.Size = new System.Drawing.Size(974, 687);
            this.ucDataFormat1.TabIndex = 0;
            // 
            // UCOperation
            // 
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
    }
}
