/*
 * Presents the working-mode, master/slave, verification and data-format views as four selectable
 * tab pages and relays their activity upward. Every upload event from a view is forwarded, flag
 * unchanged, through the like-named handler of this control, and a subscriber sees nothing when
 * none is attached. A single Reader reaches each view through Initialize, after which the
 * master/slave page is made to re-read its groups whenever it is entered; OnLoadSucc then runs on
 * each view.
 */
using IDManager.Common;
using IDManager.DAL;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Operation.VS620
{
    public partial class UCOperation : IBaseCtrl
    {
        public UCOperation()
        {
            InitializeComponent();
            this.BackColor = SystemColors.Control;
            ucGrouping1.Enabled = true;
            //工作模式
            ucTiming1.UploadOperationModeHandler += new UploadOperationMode(UCOperationMode_UploadOperationMode);
            //主从模式
            ucGrouping1.UploadMasterSlaveHandler += new UploadOperationMode(UCMasterSlave_UploadMasterSlave);
            //条码质量等级模式
            ucVerifier1.UploadVerificationHandler += new UploadOperationMode(UCVerification_UploadVerification);
            //数据输出格式设置
            ucDataFormat1.UploadDataEditHandler += new UploadOperationMode(UCDataEdit_UploadDataEdit);
            // This is called last in the constructor because it renames tab pages that
            // InitializeComponent creates.
            SetLanControl();

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // An extra extended window style bit is merged with whatever the base class
                // returns; the result is used when the handle is created.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        private void SetLanControl()
        {
            // The language is read once, at construction, so a later change to
            // AppConfig.Instance.Lan does not retitle an existing control.
            if (AppConfig.Instance.Lan == "en")
            {
                foreach (Control item in this.Controls)
                {
                    // Each direct child gets a new Arial 9-point font; views below it that set
                    // their own Font in the designer keep it.
                    item.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);  
                }
                tabTiming.Text = "Working";
                tabGrouping.Text = "Master/Slave";
                tabVerifier.Text = "Code quality verification";
                tabEditData.Text = "Edit Data";
            }
        }
        /// 码质量等级模式
        /// <param name="update"></param>
        private void UCVerification_UploadVerification(bool update)
        {
            // The verification view's flag is passed on as is, and a missing subscriber is
            // skipped.
            UploadVerificationHandler?.Invoke(update);
        }

        //从模式
        private void UCMasterSlave_UploadMasterSlave(bool update)
        {
            UploadMasterSlaveHandler?.Invoke(update);
        }

        //工作模式
        private void UCOperationMode_UploadOperationMode(bool update)
        {
            UploadOperationModeHandler?.Invoke(update);
        }

        //数据输出格式设置
        private void UCDataEdit_UploadDataEdit(bool update)
        {
            UploadDataEditHandler?.Invoke(update);
        }
        public override void Initialize(Reader setting)
        {
            ucDataFormat1.Initialize(setting);
            ucTiming1.Initialize(setting);
            ucVerifier1.Initialize(setting);
            ucGrouping1.Initialize(setting);
            // The Enter handler is attached only after all four views are initialized; each
            // repeated Initialize call attaches it once more.
            tabGrouping.Enter += TabGrouping_Enter;

        }
        /// <summary>
        /// 进入主从分组后刷新主从分组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabGrouping_Enter(object sender, EventArgs e)
        {
            ucGrouping1.FindGroup();
            Logger.Debug($"TabGrouping_Enter");
        }
        public override void OnLoadSucc()
        {
            // Every view is notified in the order used by Initialize.
            ucDataFormat1.OnLoadSucc();
            ucTiming1.OnLoadSucc();
            ucVerifier1.OnLoadSucc();
            ucGrouping1.OnLoadSucc();
        }
    }
}
