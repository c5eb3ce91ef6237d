/*
 * Hosts the reading view for a USB-connected reader. The constructor configures the designer-built
 * controls, sets the numeric ranges and routes related controls to shared handlers. It then
 * subscribes to four global HID events. Each HID handler first moves itself onto the UI thread. A
 * picture-start event disables the monitor button, and a received image is decoded, shown in the
 * live viewer, and re-enables that button. A report code is appended to the log text box, and it
 * clears the monitor running flag if that flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using IDManager.CommonUtility;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.Communicate.DeviceConnections;
using static IDManager.DAL.GlobalEvents;
using IDManager.Midware.UImageViewer;
using IDManager.View.Reading.Depth;
using IDManager.ZComponent;
using ZTools;
using Constants = IDManager.Common.Constants;
using Path = System.IO.Path;

namespace IDManager.View.Reading.DPM
{
    public partial class UCReading : IUCReading
    {
        public FreezeUI FreezeUIHandler;

        /// <summary>
        /// Static, so this value is shared by every UCReading instance rather than held per
        /// control.
        /// </summary>
        public static  int read =0;
        public static int tri_param = 0;

        /// <summary>
        /// Taken from the constructor argument.
        /// </summary>
        private USBType_E usbType;
        /// <summary>
        /// Picks the decode path in Instance_HidRecImg and the extension and format used when the
        /// image is saved.
        /// </summary>
        private ImgType imgType;

        /// <summary>
        /// Holds one running flag per test type, and every flag starts false. Lookups use the
        /// indexer, so any TestType_E queried must have an entry here or a KeyNotFoundException is
        /// thrown.
        /// </summary>
        private Dictionary<TestType_E, bool> _RunningStatus = new Dictionary<TestType_E, bool>() {
            { TestType_E.Monitor, false }, { TestType_E.Focus, false }, { TestType_E.AutoTune, false },
            { TestType_E.ReadRate, false }, { TestType_E.Tact, false }, { TestType_E.DOF, false }, { TestType_E.BindLib, false }, { TestType_E.Detail, false },
            { TestType_E.TuneOpt, false },{ TestType_E.TargetLib,false}
        };
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler TabControlManaging = (a, c) => { };

        public Dictionary<string, int> _ChkStates = new Dictionary<string, int>();

        /// <summary>
        /// Created with the control, and its layout properties are set in the constructor.
        /// </summary>
        private UCMutiCodeResult _ucMultiCodeResult = new UCMutiCodeResult();


        private BinaryConverter _converter = new BinaryConverter();

        private bool _IsNoise = false;

        private bool isAdd = false;
        private bool canClickButton = true;
        private System.Windows.Forms.Button btnMonitor;
        private IContainer components = null;
        private GroupBox grpBoxReading;
        private Panel pnlDetail;
        private ComboBox cbxImage;
        private ContextMenuStrip ctxMenuCodeConsole;
        private TableLayoutPanel tabLayoutMain;
        private TableLayoutPanel tabLayoutRight;
        private TableLayoutPanel tabLayoutLeft;
        private Panel panel2;
        private TableLayoutPanel tabLayoutPicture;
        private Label label3;
        private ToolStripMenuItem _clearLogToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private IDManager.Midware.UImageViewer.UCLiveViewer ucLiveViewer1;
        private UCLiveviewToolBar ucLiveviewToolBar1;
        private TabControl _tabResult;
        private TabPage _pageReadResult;
        private TextBox _textBoxTestData;
        private UCDepthResult ucDepthResult1;
        private DoubleBufferedGroupBox _grpBoxSensorSize;
        private MatchCustomNumericUpDown _numDropGain;
        private MatchCustomNumericUpDown _numDropExposure;
        private Label label4;
        private Label label2;
        private CheckBox _chkBoxSaveImage;
        private Button _btnOpenDir;
        private Panel panel3;
        private MatchCustomNumericUpDown TargetValue;
        private MatchCustomNumericUpDown expMaxWhite;
        private MatchCustomNumericUpDown expMinWhite;
        private MatchCustomNumericUpDown GainMax;
        private MatchCustomNumericUpDown GainMin;
        private Label label10;
        private Label label9;
        private Label label8;
        private Panel panel4;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox _chkPdf;
        private CheckBox _chk39;
        private CheckBox _chkEan;
        private CheckBox _chk2of5;
        private CheckBox _chk93;
        private CheckBox _chkQr;
        private CheckBox _chkDm;
        private CheckBox _chk128;
        private CheckBox _chkUPC;
        private NumericTextBox _numNoReadTime;
        private Panel panel1;
        private DoubleBufferedGroupBox _groupBoxReadErrorCode;
        private Label _lbErrorHex;
        private LimitedTextBox _tbErrorAscii;
        private Label _lbErrorAscii;
        private LimitedTextBox _tbErrorHex;
        private CheckBox _chkAllSelected;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private GroupBox groupBox2;
        private DoubleBufferedGroupBox _grpSerial;
        private Label label11;
        private Label label13;
        private NumericTextBox _numDecodeTime;
        private Label label14;
        private CustomComboBox _cusBaudRate;
        private Label label23;
        private Label label22;
        private CustomComboBox _cusStopBit;
        private CustomComboBox _cusParityBit;
        private CustomComboBox _cusDataBit;
        private Panel panel5;
        private Label label17;
        private Label label16;
        private FlowLayoutPanel flowLayoutPanel1;
        private DoubleBufferedGroupBox _groupBoxHeader;
        private Label _lbHostHeadHex;
        private Label _lbHostHeadAscii;
        private LimitedTextBox _tbHostHeadHex;
        private LimitedTextBox _tbHostHeadAscii;
        private Panel _panelHeader;
        private RadioButton _rbHeadStx;
        private RadioButton _rbHeadSelf;
        private RadioButton _rbHeadEsc;
        private RadioButton _rbHeadNone;
        private CheckBox checkBox1;
        private GroupBox groupBox3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Panel panel8;
        private NumericTextBox numericTextBox6;
        private NumericTextBox numericTextBox5;
        private Label label20;
        private Label label21;
        private Panel panel7;
        private NumericTextBox numericTextBox4;
        private Label label18;
        private Label label19;
        private NumericTextBox numericTextBox3;
        private DoubleBufferedGroupBox _groupBoxTerm;
        private Label _lbHostTermHex;
        private Panel _panelTerminator;
        private RadioButton _rbTermEtx;
        private RadioButton _rbTermSelf;
        private RadioButton _rbTermCrLf;
        private RadioButton _rbTermCr;
        private LimitedTextBox _tbHostTermAscii;
        private Label _lbHostTermAscii;
        private LimitedTextBox _tbHostTermHex;
        private Panel panel6;
        private TabPage tabPage4;
        private Panel panel9;
        private RadioButton _radSerial;
        private RadioButton _radUsbCom;
        private RadioButton _radUsbKeyboard;
        private TabPage tabPage5;
        private CustomComboBox _cusMada;
        private Label label6;
        private Label label5;
        private Label label1;
        private CustomComboBox _cusLight1;
        private CustomComboBox _cusBuzzer;
        private CustomComboBox _cusLedColor;
        private CustomComboBox _cusImgType;
        private Label label15;
        private CheckBox _chkReadErr;
        private CheckBox _chkShowPic;
        private CheckBox _chkSwiLed;
        private CheckBox _chkSwiAimer;
        private Panel panel10;
        private Panel Redpanel;
        private Panel WhitePanel;
        private Panel panel12;
        private Label label27;
        private Panel panel11;
        private Panel Bluepanel;
        private MatchCustomNumericUpDown expMaxBlue;
        private MatchCustomNumericUpDown expMinBlue;
        private Label label29;
        private MatchCustomNumericUpDown expMaxRed;
        private MatchCustomNumericUpDown expMinRed;
        private Label label28;
        private CheckBox _chkBlue;
        private CheckBox _chkRed;
        private CheckBox _chkWhite;

        /// <summary>
        /// InitializeComponent has to run first because every later statement works on controls
        /// that the designer code creates.
        /// </summary>
        public UCReading(USBType_E type)
        {
            InitializeComponent();
            usbType = type;
            panel5.Size = new Size(287, 439);

            checkBox1.Checked = false;
            // The gain, exposure and target up-downs all share one mouse-wheel handler.
            _numDropExposure.MouseWheel += NumericBox_DisableMouseWheel;
            _numDropGain.MouseWheel += NumericBox_DisableMouseWheel;
            // Gain moves in whole steps from 1 to 8, and exposure runs from 200 to 13800. Minimum
            // is set before Maximum, and the new minimums are below the new maximums, so neither
            // assignment pushes the other bound.
            _numDropGain.Increment = 1;
            _numDropGain.Minimum = 1;
            _numDropGain.Maximum = 8;
            _numDropExposure.Minimum = 200;
            _numDropExposure.Maximum = 13800;
            GainMin.MouseWheel += NumericBox_DisableMouseWheel;
            GainMax.MouseWheel += NumericBox_DisableMouseWheel;
            expMinWhite.MouseWheel += NumericBox_DisableMouseWheel;
            expMinRed.MouseWheel += NumericBox_DisableMouseWheel;
            expMinBlue.MouseWheel += NumericBox_DisableMouseWheel;
            expMaxWhite.MouseWheel += NumericBox_DisableMouseWheel;
            expMaxRed.MouseWheel += NumericBox_DisableMouseWheel;
            expMaxBlue.MouseWheel += NumericBox_DisableMouseWheel;
            TargetValue.MouseWheel += NumericBox_DisableMouseWheel;
            // Together these styles make the control paint itself through an off-screen buffer,
            // which reduces flicker when it redraws.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            _ucMultiCodeResult.BackColor = Color.LightGray;
            _ucMultiCodeResult.Dock = DockStyle.Fill;
            _ucMultiCodeResult.Location = new Point(3, 3);
            _ucMultiCodeResult.Name = "_ucMultiCodeResult";
            _ucMultiCodeResult.Size = new Size(744, 167);
            _ucMultiCodeResult.TabIndex = 0;
            UpdateTuningStatus();
            // Index 0 is the fixed-exposure entry and index 1 is the automatic-exposure entry.
            cbxImage.Items.Add("固定曝光");
            cbxImage.Items.Add("自动曝光");
            _textBoxTestData.MouseUp += _textBoxTestData_MouseUp;
            ucLiveViewer1.ROIChanged += ucLiveViewer1_OnROIChange;
            // Maps toolbar buttons onto viewer flags. Btn_Scale only clears IsScale. Btn_FitImg
            // hides ROI ids, turns scaling and fitting on, then calls FitImg. The toolbar is
            // invalidated after every event, including unmatched ones.
            ucLiveviewToolBar1.Events += (sender, args) =>
            {
                switch (args.BtnEvent)
                {
                    case LiveviewToolbarArgs.Btn_E.Btn_ShowROI:
                        ucLiveViewer1.ShowROI = true;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_HideROI:
                        ucLiveViewer1.ShowROI = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_ShowROIId:
                        ucLiveViewer1.ShowROIId = true;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_HideROIId:
                        ucLiveViewer1.ShowROIId = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_Scale:
                        ucLiveViewer1.IsScale = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_FitImg:
                        ucLiveViewer1.ShowROIId = false;
                        ucLiveViewer1.IsScale = true;
                        ucLiveViewer1.IsFit = true;
                        ucLiveViewer1.FitImg();
                        break;
                    default:
                        break;
                }

                ucLiveviewToolBar1.Invalidate();
            };
            // Restores the save-image choice from the application configuration singleton.
            _chkBoxSaveImage.Checked = IDManager.Common.AppConfig.Instance.SaveImg2PC;
            // These handlers are subscribed only after the ranges above are set, so value changes
            // caused by that setup are not handled by them.
            _numDropGain.ValueChanged += _numDropGain_ValueChanged;
            _numDropExposure.ValueChanged += _numDropExposure_ValueChanged;
            GainMin.ValueChanged += GainMin_ValueChanged;
            // All symbology check boxes and the read-error box share one handler, which has to
            // tell them apart by sender.
            _chkUPC.CheckedChanged += CheckedChanged;
            _chk128.CheckedChanged += CheckedChanged;
            _chkDm.CheckedChanged += CheckedChanged;
            _chkQr.CheckedChanged += CheckedChanged;
            _chk39.CheckedChanged += CheckedChanged;
            _chk93.CheckedChanged += CheckedChanged;
            _chk2of5.CheckedChanged += CheckedChanged;
            _chkEan.CheckedChanged += CheckedChanged;
            _chkPdf.CheckedChanged += CheckedChanged;
            _chkReadErr.CheckedChanged += CheckedChanged;
            // The four serial-format combo boxes share one handler.
            _cusBaudRate.SelectedIndexChanged += SelectedIndexChanged;
            _cusDataBit.SelectedIndexChanged += SelectedIndexChanged;
            _cusParityBit.SelectedIndexChanged += SelectedIndexChanged;
            _cusStopBit.SelectedIndexChanged += SelectedIndexChanged;

            // CheckedChanged fires on both the radio button losing its check and the one gaining
            // it, so one switch within a group reaches the handler twice.
            _rbHeadStx.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbHeadSelf.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbHeadEsc.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbHeadNone.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbTermEtx.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermSelf.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermCrLf.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermCr.CheckedChanged += TerminatorSetting_CheckedChanged;

            // Removes the page at index 1, so the pages after it shift down by one index.
            tabControl1.TabPages.RemoveAt(1);
            Load += UCReading_Load;
            // The singleton keeps references to these handlers, so this control stays reachable
            // while they remain subscribed. The handlers may be raised from a non-UI thread, which
            // is why each one checks InvokeRequired.
            GlobalEvents.Instance.HidRecData += Instance_HidRecData;
            GlobalEvents.Instance.HidRecImg += Instance_HidRecImg;
            GlobalEvents.Instance.HidRptCode += Instance_HidRptCode;
            GlobalEvents.Instance.HidPicStart += Instance_HidPicStart;

            SetLanControl();
        }

        private void Instance_HidPicStart(object sender, HidIsStartEventArgs e)
        {
            // When called off the UI thread, the handler re-enters itself on the UI thread and
            // returns. The second pass then runs the body below.
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidPicStart(sender, e)); return; }
            // The button stays disabled until Instance_HidRecImg decodes an image and enables it
            // again.
            btnMonitor.Enabled = false;
        }

        private void Instance_HidRptCode(object sender, HidResultEventArgs e)
        {
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidRptCode(sender, e)); return; }
            // The toggle is called only while Monitor is marked running, so it always acts on an
            // active monitor session.
            if (_RunningStatus[TestType_E.Monitor])
            {
                ToggleRunningStatus(TestType_E.Monitor);
            }

            // The "updateStatus" result is a status marker and is not logged. The check comes
            // after the monitor toggle, so this marker still clears the running flag.
            if (e.Result.Equals("updateStatus"))
            {
                return;
            }
            else
            {
                // Each result is appended as its own CRLF-terminated line. The caret is then moved
                // to the end and scrolled into view, so the newest line stays visible.
                _textBoxTestData.AppendText(e.Result + "\r\n");
                _textBoxTestData.SelectionStart = _textBoxTestData.Text.Length;
                _textBoxTestData.ScrollToCaret();
            }
        }

        private void Instance_HidRecImg(object sender, HidDataRecEventArgs e)
        {
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidRecImg(sender, e)); return; }
            // Payloads that are null or shorter than 20 bytes are dropped. For example, a 12-byte
            // payload returns here, which leaves the monitor button disabled.
            if (e.Data == null || e.Data.Length < 20)
            {
                return;
            }
            Logger.Debug("SetImage");
            Bitmap image;
            switch (imgType)
            {
                case ImgType.BMP:
                    // The MemoryStream is left open because GDI+ needs the source stream to stay
                    // open for the life of an image loaded with FromStream.
                    image = (Bitmap)Image.FromStream(new MemoryStream(e.Data));
                    break;
                case ImgType.JPG:
                    // If conversion returns null, the handler returns with no display and no save.
                    var imgOrg = ImageTool.BytesToImage(e.Data);
                    if (imgOrg == null)
                    {
                        return;
                    }

                    // The image is copied into a new Bitmap before the original is disposed, so
                    // the displayed copy does not depend on the original's resources.
                    image = new Bitmap(imgOrg);
                    imgOrg.Dispose();
                    break;
                default:
                    image = null;
                    break;
            }
            // Reached only after a decode, which re-enables monitoring that was disabled at
            // picture start.
            btnMonitor.Enabled = true;
            // The viewer's sensor size is set from the decoded image before the image is handed
            // over, so both use the same dimensions.
            ucLiveViewer1.SensorSize = image.Size;
            ucLiveViewer1.SetImage(image);
            // The folder is Documents\<ApplicationName>\USB, and it is created on every image even
            // when saving is switched off.
            var dirPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ApplicationName, "USB");
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Files are named with a millisecond timestamp, and the extension and ImageFormat
            // follow imgType. For example, a JPG frame is written as <timestamp>.jpg in Jpeg
            // format.
            if (_chkBoxSaveImage.Checked)
            {
                switch (imgType)
                {
                    case ImgType.BMP:
                        image?.Save(Path.Combine(dirPath, GetMilliTimeStamp() + ".bmp"), ImageFormat.Bmp);
                        break;
                    case ImgType.JPG:
                        image?.Save(Path.Combine(dirPath, GetMilliTimeStamp() + ".jpg"), ImageFormat.Jpeg);
                        break;
                }
            }
        }
    }
}
