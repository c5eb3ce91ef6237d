namespace IDManager.View.Ethernet
{
    partial class FrmWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this._panelInput = new System.Windows.Forms.Panel();
            this._step4 = new UCStep4();
            this._step2 = new UCStep2();
            this._step1 = new UCStep1();
            this._ucFooter = new UCFooter();
            this._flowControl = new UCWizardHeader();
            this._panelInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelInput
            // 
            this._panelInput.Controls.Add(this._step4);
            this._panelInput.Controls.Add(this._step3);
            this._panelInput.Controls.Add(this._step2);
            this._panelInput.Controls.Add(this._step1);
            resources.ApplyResources(this._panelInput, "_panelInput");
            this._panelInput.Name = "_panelInput";
            // 
            // _step4
            // 
            resources.ApplyResources(this._step4, "_step4");
            this._step4.IsOutDataLimitOff = false;
            this._step4.Name = "_step4";
            this._step4.SelectingMslMode = IDManager.View.Ethernet.Detail.MslMode.MSLNONE;
            this._step4.Settings = null;
            // 
            // _step3
            // 
            resources.ApplyResources(this._step3, "_step3");
            this._step3.Name = "_step3";
            this._step3.NowSelectConnectType = ConnectType.None;
            this._step3.NowStep = StepType_E.Step3IO_PLC_TCPUDP;
            // 
            // _step2
            // 
            resources.ApplyResources(this._step2, "_step2");
            this._step2.IsSelectPlc = true;
            this._step2.Name = "_step2";
            // 
            // _step1
            // 
            resources.ApplyResources(this._step1, "_step1");
            this._step1.IsSelectIO = true;
            this._step1.Name = "_step1";
            // 
            // _ucFooter
            // 
            resources.ApplyResources(this._ucFooter, "_ucFooter");
            this._ucFooter.Name = "_ucFooter";
            this._ucFooter.NextButton_Push += new System.EventHandler(this.ucFooter_NextButtonClick);
            this._ucFooter.BackButton_Push += new System.EventHandler(this.ucFooter_BackBtnClick);
            // 
            // _flowControl
            // 
            resources.ApplyResources(this._flowControl, "_flowControl");
            this._flowControl.Name = "_flowControl";
            this._flowControl.TabStop = false;
            // 
            // FrmWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._ucFooter);
            this.Controls.Add(this._panelInput);
            this.Controls.Add(this._flowControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EthernetWizerdForm_FormClosing);
            this._panelInput.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _panelInput;
        private UCFooter _ucFooter;
        private UCStep4 _step4;
        private UCStep3 _step3;
        private UCStep2 _step2;
        private UCStep1 _step1;
    }
}
