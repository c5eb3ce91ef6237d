/*
 * Hosts the four operation views (working mode, master/slave, code verification, data output
 * format) in one tab control and stands in for them towards the rest of the program. Each view's
 * upload event is passed on unchanged through this control's matching handler, and Initialize and
 * OnLoadSucc go down to every view. In this variant only the working-mode page is placed in
 * tabControl1; the other three views are still built, wired and initialized, but their pages stay
 * hidden.
 */
using IDManager.Common;
using IDManager.DAL;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZTools;

namespace IDManager.View.Operation.VS602
{
    public partial class UCOperation : IBaseCtrl
    {
        public UCOperation()
        {
            InitializeComponent();
            // The three pages are hidden again after InitializeComponent, and since none of them
            // is in tabControl1 they cannot be selected either.
            tabGrouping.Visible = false;
            tabEditData.Visible = false;
            tabVerifier.Visible = false;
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
            // This runs after InitializeComponent so that the English texts replace the designer's
            // Chinese ones instead of being overwritten by them.
            SetLanControl();

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // One extended window style bit is ORed into the base parameters, so every style
                // the base class sets is kept; the value is read when the window handle is
                // created.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                // Only direct children get Arial, which here is tabControl1 and the pages that
                // inherit from it; the nested views keep the MS UI Gothic font set on them in the
                // designer.
                foreach (Control item in this.Controls)
                {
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
            // The child's flag is passed on unchanged; with no subscriber the null-conditional
            // call does nothing.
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
            // The subscription is made here, after all four views have received the setting; each
            // further Initialize call adds another subscription, so FindGroup would then run once
            // per subscription on every Enter.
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
            // This follows the same order as Initialize: data format, timing, verifier, then
            // grouping.
            ucDataFormat1.OnLoadSucc();
            ucTiming1.OnLoadSucc();
            ucVerifier1.OnLoadSucc();
            ucGrouping1.OnLoadSucc();
        }
    }
}
