/*
 * Shows an about dialog with the running assembly's version number. The constructor builds the
 * designer controls, then sets the thread's UI culture from AppConfig and reapplies the form's own
 * localized resources. When the language is "en", it also gives each top-level control a 9-point
 * Arial font.
 */
using IDManager.Common;
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IDManager.View.Main
{
    public partial class FrmAbout : Form
    {
        /// <summary>
        /// About form
        /// 关于窗体
        /// </summary>

        public FrmAbout()
        {
            this.InitializeComponent();

            // Must come before the resource lookup below so ApplyResources reads the "$this"
            // entries for that culture; child controls keep what InitializeComponent loaded
            // earlier.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(AppConfig.Instance.Lan);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
            resources.ApplyResources(this, "$this");

            this.Load += delegate(object sender, EventArgs arg)
            {
                this.CenterToParent();
            };
            this.txtVersion.Text = "Version:" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            SetLanControl();
        }


        /// <summary>
        /// Set up the language control
        /// 设置语言选项
        /// </summary>
        private void SetLanControl()
        {
            if (AppConfig.Instance.Lan == "en")
            {
                Control.ControlCollection controls = this.Controls;
                foreach (Control c in controls)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
            }

        }
    }
}
