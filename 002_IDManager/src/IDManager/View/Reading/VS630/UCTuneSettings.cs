/*
 * A WinForms panel for editing a TuneOpt. InitUI copies the options into an exposure box, two
 * combo boxes and two switches. UpdateTuneOpt writes those controls back into the same TuneOpt
 * object and returns it, so InitUI has to run first. When the configured language is "en", the
 * constructor swaps the Chinese list items and labels for English ones.
 */
using System.Drawing;
using System.Windows.Forms;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Tune;
using iVision.UI;
using IDManager.View.Reading.Tuning;
using IDManager.ZComponent;

namespace IDManager.View.Reading.VS630
{
    public partial class UCTuneSettings : IUCTuningSetting
    {
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private NumericTextBox txtExpUpLimit;
        private Label label2;
        private Label label1;
        private ComboBox cbxBrighnessMode;
        private UISwitch swInLight;
        private Label label4;
        private UISwitch swFilter;
        private Label label3;
        private Label label6;
        private ComboBox cbxInverseRead;

        /// <summary>
        /// Holds the object passed to InitUI. It is null until InitUI runs, and UpdateTuneOpt
        /// changes and returns this same instance.
        /// </summary>
        TuneOpt _TuneOpt = null;

        public UCTuneSettings()
        {
            InitializeComponent();

            //初始化下拉内容
            cbxBrighnessMode.Items.AddRange(new object[] { "轻量级", "中量级", "重量级" });

            //界面汉化
            SetLanControl();
        }

        /// <summary>
        /// 英文
        /// </summary>
        private void SetLanControl()
        {
            // Only the direct children (the two group boxes) get the new font. The two switches
            // set their own font in the designer, so they keep it.
            if (IDManager.Common.AppConfig.Instance.Lan == "en")
            {
                //设置控件字体
                foreach (Control c in Controls)
                {
                    c.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point,
                                        ((byte)(0)));
                }

                // Clearing and re-adding the items in the same order keeps each index matching its
                // enum value, which InitUI and UpdateTuneOpt rely on.
                cbxInverseRead.Items.Clear();
                cbxBrighnessMode.Items.Clear();
                cbxInverseRead.Items.AddRange(new object[] { "Disable", "Enable", "Auto" });
                cbxBrighnessMode.Items.AddRange(new object[] { "Standard", "Advanced", "Expert" });

                swInLight.ActiveText = "";
                swInLight.InActiveText = "";
                swFilter.ActiveText = "";
                swFilter.InActiveText = "";

                label6.Text = "Image inversion";
                label4.Text = "Interior lighting";
                label3.Text = "Image filtering";
                groupBox1.Text = "Capture settings";
                label2.Text = "Max Exp(0~100000 us)";
                label1.Text = "Decode Algorithm";
            }
        }

        public override void InitUI(TuneOpt tuneOpt)
        {
            _TuneOpt = tuneOpt;
            // Both combos below map enum value N to index N−1. For example, DecoderType 2 selects
            // the second item.
            this.txtExpUpLimit.Text = tuneOpt.ExposureUpLimit.ToString();


            // 轻量级
            // 中量级
            // 重量级
            this.cbxBrighnessMode.SelectedIndex = (int)tuneOpt.DecoderType - 1;

            // disable
            // enable
            // auto
            this.cbxInverseRead.SelectedIndex = (int)tuneOpt.InverseRead - 1;

            this.swFilter.Active = (bool)tuneOpt.EnableFilter;
            this.swInLight.Active = (bool)tuneOpt.InternalLight;

            // These are hidden on every InitUI call, but UpdateTuneOpt still writes the hidden
            // switch's state, which InitUI loaded from the options.
            this.swInLight.Visible = false;
            this.label4.Visible = false;
        }

        public override TuneOpt UpdateTuneOpt()
        {
            int expUpLimit;
            // If the text fails to parse, the previous ExposureUpLimit stays in place.
            if (int.TryParse(this.txtExpUpLimit.Text, out expUpLimit))
                _TuneOpt.ExposureUpLimit = expUpLimit;
            // Adding 1 undoes InitUI's offset, so index 0 becomes enum value 1.
            _TuneOpt.DecoderType = (DecoderType_E)(cbxBrighnessMode.SelectedIndex + 1);
            _TuneOpt.InverseRead = (TuneOpt.Types.InverseRead_E)(cbxInverseRead.SelectedIndex + 1);
            _TuneOpt.EnableFilter = this.swFilter.Active;
            _TuneOpt.InternalLight = this.swInLight.Active;


            return _TuneOpt;
        }
    }
}
