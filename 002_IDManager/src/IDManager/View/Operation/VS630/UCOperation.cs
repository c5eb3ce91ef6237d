/*
 * Places four settings views on button-style tabs and forwards each view's upload notification,
 * with its bool, to the matching handler on this control. One Reader given to Initialize reaches
 * every view, and OnLoadSucc is passed to the views in the same order.
 */
using System;
using System.Windows.Forms;
using IDManager.DAL;
using ZTools;

namespace IDManager.View.Operation.VS630
{
    public partial class UCOperation : IBaseCtrl
    {
        protected override CreateParams CreateParams
        {
            get
            {
                // The extended style bit is ORed into the creation parameters of the native
                // window, so it applies only at handle creation.
                CreateParams cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp;
            }
        }

        public UCOperation()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.SystemColors.Control;
            ucGrouping1.Enabled = true;
            ucTiming1.UploadOperationModeHandler += UCOperationMode_UploadOperationMode;
            ucGrouping1.UploadMasterSlaveHandler += UCMasterSlave_UploadMasterSlave;
            ucVerifier1.UploadVerificationHandler += UCVerification_UploadVerification;
            ucDataFormat1.UploadDataEditHandler += UCDataEdit_UploadDataEdit;
            // This is called from the constructor, so the language in AppConfig has to be set
            // before the control is constructed.
            SetLanControl();
        }
        private void SetLanControl()
        {
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                // this.Controls holds only the tab control, so only it gets Arial. Tab captions
                // switch to English only for "en", and other values leave the designer text.
                foreach (Control lab in this.Controls)
                {
                    lab.Font = new System.Drawing.Font("Arial", 9F);
                }
                tabTiming.Text = "Working";
                tabGrouping.Text = "Master/Slave";
                tabVerifier.Text = "Code quality verification";
                tabEditData.Text = "Edit Data";
            }
        }

        private void UCVerification_UploadVerification(bool update) => UploadVerificationHandler?.Invoke(update);
        private void UCMasterSlave_UploadMasterSlave(bool update) => UploadMasterSlaveHandler?.Invoke(update);
        private void UCOperationMode_UploadOperationMode(bool update) => UploadOperationModeHandler?.Invoke(update);
        private void UCDataEdit_UploadDataEdit(bool update) => UploadDataEditHandler?.Invoke(update);
        public override void Initialize(Reader setting)
        {
            this.ucDataFormat1.Initialize(setting);
            this.ucTiming1.Initialize(setting);
            this.ucVerifier1.Initialize(setting);
            this.ucGrouping1.Initialize(setting);
            // FindGroup is tied to entering the master/slave tab only once Initialize has run.
            // Calling Initialize again adds another subscription.
            tabGrouping.Enter += TabGrouping_Enter; ;
        }
        private void TabGrouping_Enter(object sender, EventArgs e)
        {
            ucGrouping1.FindGroup();
            Logger.Debug("TabGrouping_Enter");
        }

        public override void OnLoadSucc()
        {
            this.ucDataFormat1.OnLoadSucc();
            this.ucTiming1.OnLoadSucc();
            this.ucVerifier1.OnLoadSucc();
            this.ucGrouping1.OnLoadSucc();
        }
    }
}
