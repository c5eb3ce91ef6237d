/*
 * Builds the VS300 reading page and turns HID or COM traffic from the device into on-screen
 * results and live images. The constructor sets numeric ranges, wires many controls to shared
 * handlers and subscribes to the GlobalEvents singleton; OnHandleDestroyed removes those
 * subscriptions again. Each device event handler first moves itself onto the UI thread. Reported
 * strings are appended to the result text box. Image bytes are decoded into a bitmap, shown in the
 * live viewer and optionally saved. In some modes, receiving an image triggers a request for the
 * next one. Several static fields are shared by every instance of the control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

using ZTools;

using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using static IDManager.DAL.Communicate.DeviceConnections;
using IDManager.DAL.Protocol.Base;
using IDManager.View.Reading.Depth;
using static IDManager.DAL.GlobalEvents;
using IDManager.CommonUtility;
using IDManager.Midware.UImageViewer;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

using SuperSimpleTcp;

namespace IDManager.View.Reading.VS300
{
    using IDManager.ZComponent;

    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// Set once by the constructor. After an image is shown, it picks the route for the next
        /// liveview request: Keyboard writes HID data, Com writes COM data, and any other value
        /// sends nothing.
        /// </summary>
        private USBType_E usbType;
        private ContextMenuStrip ctxMenuCodeConsole;
        private System.Windows.Forms.GroupBox grpBoxReading;

        public UCReading.FreezeUI FreezeUIHandler;
        /// <summary>
        /// Static, so one value is shared by every UCReading instance rather than kept per control.
        /// </summary>
        public static int read = 0;
        public static int tri_param = 0;
        /// <summary>
        /// Initialised with an empty delegate, so the event can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler TabControlManaging = delegate { };

        public Dictionary<string, int> _ChkStates = new Dictionary<string, int>();
        /// <summary>
        /// Read twice in Instance_HidRecImg. It chooses the decoder (BMP through Image.FromStream,
        /// JPG through ImageTool.BytesToImage) and then the file extension and ImageFormat used
        /// when a frame is saved.
        /// </summary>
        private ImgType imgType;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.ComboBox cbxImage;// 成像模式组合框
        private TableLayoutPanel tabLayoutMain;
        private TableLayoutPanel tabLayoutRight;
        private TableLayoutPanel tabLayoutLeft;
        private Panel panel2;
        private TableLayoutPanel tabLayoutPicture;
        private Label label3;
        private ToolStripMenuItem _clearLogToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel1;
        private Midware.UImageViewer.UCLiveViewer ucLiveViewer1;
        private Midware.UImageViewer.UCLiveviewToolBar ucLiveviewToolBar1;
        private TabControl _tabResult;
        private TabPage _pageReadResult;
        private BinaryConverter _converter = new BinaryConverter();// 数据转换
        private TextBox _textBoxTestData;
        private UCDepthResult ucDepthResult1;
        private ZComponent.DoubleBufferedGroupBox _grpBoxSensorSize;
        private MatchCustomNumericUpDown _numDropGain;
        private MatchCustomNumericUpDown _numDropExposure;
        private Label label4;
        private Label label2;
        private CheckBox _chkBoxSaveImage;
        private Button _btnOpenDir;
        private Panel panel3;
        private ZComponent.DoubleBufferedGroupBox _grpAuto;
        private MatchCustomNumericUpDown TargetValue;
        private MatchCustomNumericUpDown expMax;
        private MatchCustomNumericUpDown expMin;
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
        private ZComponent.NumericTextBox _numNoReadTime;
        private Panel panel1;
        private DoubleBufferedGroupBox _groupBoxReadErrorCode;
        private Label _lbErrorHex;
        private ZComponent.LimitedTextBox _tbErrorAscii;
        private Label _lbErrorAscii;
        private ZComponent.LimitedTextBox _tbErrorHex;
        private CheckBox _chkAllSelected;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private GroupBox groupBox2;

        private ZComponent.DoubleBufferedGroupBox _grpSerial;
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
        private ZComponent.DoubleBufferedGroupBox _groupBoxHeader;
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
        private ZComponent.DoubleBufferedGroupBox _groupBoxTerm;
        private Label _lbHostTermHex;
        private Panel _panelTerminator;
        private RadioButton _rbTermEtx;
        private RadioButton _rbTermSelf;
        private RadioButton _rbTermCrLf;
        private RadioButton _rbTermCr;
        private LimitedTextBox _tbHostTermAscii;
        private Label _lbHostTermAscii;
        private LimitedTextBox _tbHostTermHex;
        private RadioButton _radSerial;
        private RadioButton _radUsbCom;
        private RadioButton _radUsbKeyboard;
        private TabPage tabPage4;
        private Panel panel9;
        private Panel panel6;
        private CustomComboBox _cusMada;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private CustomComboBox _cusLight1;
        private CustomComboBox _cusBuzzer;
        private CustomComboBox _cusImgType;
        private Label label15;
        private CheckBox _chkReadErr;
        private TabPage tabPage5;
        private CheckBox _chkShowPic;
        private CheckBox _chkSwiLed;
        private CheckBox _chkSwiAimer;
        /// <summary>
        /// One running flag per test type, all starting false. Only the listed ten keys exist, so
        /// indexing with any other TestType_E value throws KeyNotFoundException.
        /// Instance_HidRptCode reads the Monitor entry.
        /// </summary>
        private Dictionary<UCReading.TestType_E, bool> _RunningStatus = new Dictionary<UCReading.TestType_E, bool>()
        {
            { UCReading.TestType_E.Monitor, false },
            { UCReading.TestType_E.Focus, false },
            { UCReading.TestType_E.AutoTune, false },
            { UCReading.TestType_E.ReadRate, false },
            { UCReading.TestType_E.Tact, false },
            { UCReading.TestType_E.DOF, false },
            { UCReading.TestType_E.BindLib, false },
            { UCReading.TestType_E.Detail, false },
            { UCReading.TestType_E.TuneOpt, false },
            { UCReading.TestType_E.TargetLib, false },
        };
        /// <summary>
        /// Created at field initialisation so the constructor can set its colour, docking, location
        /// and size directly.
        /// </summary>
        private UCMutiCodeResult _ucMultiCodeResult = new UCMutiCodeResult();
        public Button btnMonitor;
        private Label label7;
        private CheckBox _chk2DCode;
        private CheckBox _chk1DCode;
        private CheckBox _chkWebSiteCode;
        private Label label24;
        private CustomComboBox _cusChineseOutput;
        private RadioButton _radTrigger;
        private RadioButton _radContinuous;
        private RadioButton _radSelfInduction;
        /// <summary>
        /// Static and shared across instances. Together with mode, it decides whether each received
        /// image is followed by a new liveview request.
        /// </summary>
        public static bool _isShowPic = false;
        /// <summary>
        /// Static and shared across instances. Instance_HidRecImg only compares it with 3 and 8.
        /// </summary>
        public static int mode = 0;// 当前触发方式

        private TabPage tabPage2;
        private CheckBox _chkCodabar;
        private CheckBox _chkMax25;
        private CheckBox _chkNec25;
        private CheckBox _chk39Ascll;
        private CheckBox _chkCode32;
        private CheckBox _chkItf25;
        private CheckBox _chkItf14;
        private CheckBox _chkCode93;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel11;
        private Panel panel10;
        private CustomComboBox _cusType;
        private Label label25;
        private Panel panel12;
        private CheckBox _chkChinaPost;
        private CheckBox _chkTrio;
        private CheckBox _chkIata;
        private CheckBox _chkGs1Stacked;
        private CheckBox _chkUpcE5;
        private CheckBox _chkUpcE2;
        private CheckBox _chkGs1Limited;
        private CheckBox _chkGs1Omnidirectional;
        private CheckBox _chkMSI;
        private CheckBox _chkEJN13;
        private CheckBox _chkISBN;
        private CheckBox _chkEJN8;
        private CheckBox _chkUpcE1;
        private CheckBox _chkUpcE0;
        private CheckBox _chkUpcA;
        private CheckBox _chkCode128;
        private CheckBox _chkIsbt128;
        private CheckBox _chkGs1;
        private CheckBox _chkCode11;
        private Panel panel13;
        private CheckBox _chkCodeDm;
        private CheckBox _chkCodeQr;
        private CheckBox _chkCodaF;
        private CheckBox _chkCodaA;
        private CheckBox _chkCode49;
        private CheckBox _chk16k;
        private CheckBox _chkComposite;
        private CheckBox _chkMicPdf;
        private CheckBox _chkPdf417;
        private CheckBox _chkCodeOne;
        private CheckBox _chkDot;
        private CheckBox _chkGridMax;
        private CheckBox _chkHan;
        private CheckBox _chkMaxiCode;
        private CheckBox _chkAztec;
        private CheckBox _chkIssn;
        private Panel panel14;
        private Label label27;
        private Label label26;
        private System.ComponentModel.IContainer components = null;

        public UCReading(USBType_E type)
        {
            // Must run first: every following statement touches controls that the designer code
            // creates.
            InitializeComponent();

            usbType = type;
            panel5.Size = new Size(287, 439);
            checkBox1.Checked = false;
            _numDropExposure.MouseWheel += NumericBox_DisableMouseWheel;
            _numDropGain.MouseWheel += NumericBox_DisableMouseWheel;

            // Setting Minimum and Maximum on a NumericUpDown also clamps its current Value into
            // range. The ValueChanged handlers are attached further down, so that clamping does
            // not reach _numDropGain_ValueChanged or _numDropExposure_ValueChanged. Gain runs from
            // 1 to 8 in steps of 1.
            _numDropGain.Increment = 1;
            _numDropGain.Minimum = 1;
            _numDropGain.Maximum = 8;

            // Exposure is limited to 200 through 13800. A designer value of 100, for example,
            // would become 200 here.
            _numDropExposure.Minimum = 200;
            _numDropExposure.Maximum = 13800;

            GainMin.MouseWheel += NumericBox_DisableMouseWheel;
            GainMax.MouseWheel += NumericBox_DisableMouseWheel;
            expMin.MouseWheel += NumericBox_DisableMouseWheel;
            expMax.MouseWheel += NumericBox_DisableMouseWheel;
            TargetValue.MouseWheel += NumericBox_DisableMouseWheel;

            // Turns on double buffering with all painting done in WM_PAINT, which stops the
            // control from flickering when it redraws.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            _ucMultiCodeResult.BackColor = Color.LightGray;
            _ucMultiCodeResult.Dock = DockStyle.Fill;
            _ucMultiCodeResult.Location = new Point(3, 3);
            _ucMultiCodeResult.Name = "_ucMultiCodeResult";
            _ucMultiCodeResult.Size = new Size(744, 167);
            _ucMultiCodeResult.TabIndex = 0;
            this.UpdateTuningStatus();

            // 成像模式
            cbxImage.Items.Add("固定曝光");
            // The items land at index 0 and index 1 in the order added, so code that reads
            // cbxImage by index depends on this order.
            cbxImage.Items.Add("自动曝光");

            // 视图区域  
            _textBoxTestData.MouseUp += new MouseEventHandler(_textBoxTestData_MouseUp);

            ucLiveViewer1.ROIChanged += new EventHandler(ucLiveViewer1_OnROIChange);
            // Maps toolbar buttons to viewer flags. Btn_FitImg also hides ROI IDs and sets IsScale
            // and IsFit before calling FitImg. Btn_Scale only clears IsScale. Any other button
            // changes nothing. Whatever the branch, the toolbar is invalidated afterwards so it
            // repaints.
            this.ucLiveviewToolBar1.Events += (sender, args) =>
            {
                switch (args.BtnEvent)
                {
                    case LiveviewToolbarArgs.Btn_E.Btn_ShowROI:
                        this.ucLiveViewer1.ShowROI = true;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_HideROI:
                        ucLiveViewer1.ShowROI = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_ShowROIId:
                        this.ucLiveViewer1.ShowROIId = true;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_HideROIId:
                        this.ucLiveViewer1.ShowROIId = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_Scale:
                        this.ucLiveViewer1.IsScale = false;
                        break;
                    case LiveviewToolbarArgs.Btn_E.Btn_FitImg:
                        this.ucLiveViewer1.ShowROIId = false;
                        this.ucLiveViewer1.IsScale = true;
                        this.ucLiveViewer1.IsFit = true;
                        this.ucLiveViewer1.FitImg();
                        break;
                    default:
                        break;
                }
                this.ucLiveviewToolBar1.Invalidate();
            };
            // The initial state comes from AppConfig. Instance_HidRecImg reads this checkbox on
            // each frame to decide whether to write the image to disk.
            _chkBoxSaveImage.Checked = AppConfig.Instance.SaveImg2PC;


            // 增益 曝光
            _numDropGain.ValueChanged += _numDropGain_ValueChanged;
            _numDropExposure.ValueChanged += _numDropExposure_ValueChanged;


            // 中文编码选项 初始为-1
            _cusChineseOutput.SelectedIndex = -1;

            // 自动增益最小值
            GainMin.ValueChanged += GainMin_ValueChanged;

            // 码制选择
            _chkUpcA.CheckedChanged += CheckedChanged;
            // Every symbology checkbox, plus the read-error and code-group boxes, shares one
            // CheckedChanged handler. Because they are attached after InitializeComponent, checked
            // states set by the designer do not fire it.
            _chkCode128.CheckedChanged += CheckedChanged;
            _chkCodeDm.CheckedChanged += CheckedChanged;
            _chkCodeQr.CheckedChanged += CheckedChanged;
            _chk39.CheckedChanged += CheckedChanged;
            _chkCode93.CheckedChanged += CheckedChanged;
            _chkItf25.CheckedChanged += CheckedChanged;
            _chkEJN13.CheckedChanged += CheckedChanged;
            _chkPdf417.CheckedChanged += CheckedChanged;
            _chkReadErr.CheckedChanged += CheckedChanged;
            _chkWebSiteCode.CheckedChanged += CheckedChanged;
            _chk1DCode.CheckedChanged += CheckedChanged;
            _chk2DCode.CheckedChanged += CheckedChanged;

            _chkCodabar.CheckedChanged += CheckedChanged;
            _chk39Ascll.CheckedChanged += CheckedChanged;
            _chkCode32.CheckedChanged += CheckedChanged;
            _chkNec25.CheckedChanged += CheckedChanged;
            _chkIata.CheckedChanged += CheckedChanged;
            _chkMax25.CheckedChanged += CheckedChanged;
            _chkItf14.CheckedChanged += CheckedChanged;
            _chkCode11.CheckedChanged += CheckedChanged;
            _chkIsbt128.CheckedChanged += CheckedChanged;
            _chkGs1.CheckedChanged += CheckedChanged;
            _chkTrio.CheckedChanged += CheckedChanged;
            _chkUpcE0.CheckedChanged += CheckedChanged;
            _chkUpcE1.CheckedChanged += CheckedChanged;
            _chkISBN.CheckedChanged += CheckedChanged;
            _chkEJN8.CheckedChanged += CheckedChanged;
            _chkMSI.CheckedChanged += CheckedChanged;
            _chkUpcE5.CheckedChanged += CheckedChanged;
            _chkUpcE2.CheckedChanged += CheckedChanged;
            _chkGs1Limited.CheckedChanged += CheckedChanged;
            _chkGs1Stacked.CheckedChanged += CheckedChanged;
            _chkChinaPost.CheckedChanged += CheckedChanged;
            _chkGs1Omnidirectional.CheckedChanged += CheckedChanged;
            _chkIssn.CheckedChanged += CheckedChanged;
            _chkMicPdf.CheckedChanged += CheckedChanged;
            _chkComposite.CheckedChanged += CheckedChanged;
            _chkGridMax.CheckedChanged += CheckedChanged;
            _chkCode49.CheckedChanged += CheckedChanged;
            _chkCodaA.CheckedChanged += CheckedChanged;
            _chkCodaF.CheckedChanged += CheckedChanged;
            _chkMaxiCode.CheckedChanged += CheckedChanged;
            _chkHan.CheckedChanged += CheckedChanged;
            _chk16k.CheckedChanged += CheckedChanged;
            _chkDot.CheckedChanged += CheckedChanged;
            _chkCodeOne.CheckedChanged += CheckedChanged;
            _chkAztec.CheckedChanged += CheckedChanged;

            // 数据格式
            _cusBaudRate.SelectedIndexChanged += SelectedIndexChanged;
            // The four serial-format combo boxes share one SelectedIndexChanged handler.
            _cusDataBit.SelectedIndexChanged += SelectedIndexChanged;
            _cusParityBit.SelectedIndexChanged += SelectedIndexChanged;
            _cusStopBit.SelectedIndexChanged += SelectedIndexChanged;

            // 帧头帧尾
            _rbHeadStx.CheckedChanged += HeaderSetting_CheckedChanged;
            // The four header radio buttons share HeaderSetting_CheckedChanged, and the four
            // terminator buttons below share TerminatorSetting_CheckedChanged.
            _rbHeadSelf.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbHeadEsc.CheckedChanged += HeaderSetting_CheckedChanged;
            _rbHeadNone.CheckedChanged += HeaderSetting_CheckedChanged;

            _rbTermEtx.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermSelf.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermCrLf.CheckedChanged += TerminatorSetting_CheckedChanged;
            _rbTermCr.CheckedChanged += TerminatorSetting_CheckedChanged;

            // The three trigger-mode radio buttons share radCheckedChanged.
            _radSelfInduction.CheckedChanged += radCheckedChanged;
            _radContinuous.CheckedChanged += radCheckedChanged;
            _radTrigger.CheckedChanged += radCheckedChanged;

            // Removes by position, counted in the designer's tab order. It runs before tabPage1 is
            // removed at the end of the constructor, because that later removal shifts the indexes
            // of the remaining pages.
            this.tabControl1.TabPages.RemoveAt(2);

            this.Load += UCReading_Load;


            // GlobalEvents is a singleton that outlives this control, so these four subscriptions
            // must be removed in OnHandleDestroyed. Each handler checks InvokeRequired, because
            // these events may be raised off the UI thread.
            GlobalEvents.Instance.HidRecData += Instance_HidRecData;
            GlobalEvents.Instance.HidRecImg += Instance_HidRecImg;
            GlobalEvents.Instance.HidRptCode += Instance_HidRptCode;
            GlobalEvents.Instance.HidPicStart += Instance_HidPicStart;
            this.SetLanControl();
            _cusType.SelectedIndex = 0;
            // The index was set to 0 just above, so during construction panel12 is shown and
            // panel13 is hidden.
            if (_cusType.SelectedIndex == 0)
            {
                panel12.Show();
                panel13.Hide();
            }
            else
            {
                panel12.Hide();
                panel13.Show();
            }
            this.tabControl1.TabPages.Remove(tabPage1);

        }
        /// <summary>
        /// Disables the monitor button while an image is being captured. Instance_HidRecImg enables
        /// it again only when trigger mode is selected.
        /// </summary>
        private void Instance_HidPicStart(object sender, HidIsStartEventArgs e)
        {
            // InvokeIfRequired re-enters this method on the UI thread, and the return stops the
            // background-thread call from touching controls.
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidPicStart(sender, e)); return; }
            btnMonitor.Enabled = false;
        }
        /// <summary>
        /// Detaches from the singleton's events so it no longer calls into this destroyed control,
        /// and clears the shared static _ChangedParam. The base call comes last, so HandleDestroyed
        /// subscribers run after this cleanup.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            GlobalEvents.Instance.HidRecData -= Instance_HidRecData;
            GlobalEvents.Instance.HidRecImg -= Instance_HidRecImg;
            GlobalEvents.Instance.HidRptCode -= Instance_HidRptCode;
            GlobalEvents.Instance.HidPicStart -= Instance_HidPicStart;
            GlobalEvents.Instance.HidPicStart -= Instance_HidPicStart;
            // _ChangedParam is static and shared by every instance.
            _ChangedParam.Clear();
            Logger.Debug("UCReading_HandleDestroyed", 271, "OnHandleDestroyed");
            base.OnHandleDestroyed(e);
        }
        private void Instance_HidRptCode(object sender, HidResultEventArgs e)
        {
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidRptCode(sender, e)); return; }
            // Any report from the device clears a running Monitor state, including the
            // "updateStatus" marker that returns without adding text.
            if (this._RunningStatus[UCReading.TestType_E.Monitor])
            {
                this.ToggleRunningStatus(UCReading.TestType_E.Monitor);
            }
            if (e.Result.Equals("updateStatus"))
            {
                return;
            }
            else
            {
                // Each result goes on its own line. Moving the caret to the end and scrolling to
                // it keeps the newest line visible.
                this._textBoxTestData.AppendText(e.Result + "\r\n");
                this._textBoxTestData.SelectionStart = this._textBoxTestData.Text.Length;
                this._textBoxTestData.ScrollToCaret();
            }
        }
        private void Instance_HidRecImg(object sender, HidDataRecEventArgs e)
        {
            if (InvokeRequired) { this.InvokeIfRequired(c => c.Instance_HidRecImg(sender, e)); return; }
            // Null data or data shorter than 20 bytes is dropped before decoding, and neither the
            // viewer nor the monitor button changes.
            if (e.Data == null || e.Data.Length < 20)
            {
                return;
            }
            Logger.Debug("SetImage", 296, "Instance_HidRecImg");
            Bitmap bitmap;
            switch (imgType)
            {
                case ImgType.BMP:
                    // The MemoryStream stays referenced by the image. GDI+ needs the stream to
                    // remain open for as long as an image built from it is in use.
                    bitmap = (Bitmap)Image.FromStream(new MemoryStream(e.Data));
                    break;
                case ImgType.JPG:
                    Image image = ImageTool.BytesToImage(e.Data);
                    // A JPG that cannot be decoded ends the handler early: nothing is shown,
                    // nothing is saved and no new liveview request is sent.
                    if (image == null)
                    {
                        return;
                    }
                    // Copying into a new Bitmap lets the decoded source image be disposed at once,
                    // so the displayed bitmap does not depend on it.
                    bitmap = new Bitmap(image);
                    image.Dispose();
                    break;
                default:
                    bitmap = null;
                    break;
            }
            // Only trigger mode re-enables the button that Instance_HidPicStart disabled. In other
            // modes it stays disabled after a capture.
            if (_radTrigger.Checked)
            {
                btnMonitor.Enabled = true;
            }
            // The viewer's sensor size follows each frame, so a 1280x960 image sets SensorSize to
            // 1280x960 before it is displayed.
            ucLiveViewer1.SensorSize = bitmap.Size;
            ucLiveViewer1.SetImage(bitmap);

            // The folder is under the user's Documents, in the application's name and then USB. It
            // is created on every frame even when saving is off; Directory.CreateDirectory does
            // nothing if the folder already exists.
            string strDirectoryPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ApplicationName, "USB");
            if (!Directory.Exists(strDirectoryPath))
            {
                Directory.CreateDirectory(strDirectoryPath);
            }

            // The file name is a millisecond timestamp, and the extension and ImageFormat both
            // follow imgType.
            if (_chkBoxSaveImage.Checked)
            {
                switch (imgType)
                {
                    case ImgType.BMP:
                        bitmap?.Save(Path.Combine(strDirectoryPath, GetMilliTimeStamp() + ".bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case ImgType.JPG:
                        bitmap?.Save(Path.Combine(strDirectoryPath, GetMilliTimeStamp() + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                }
            }
            // When pictures are shown and mode is 3 or 8, each received image asks for the next
            // one. This makes a loop that continues until one of these conditions changes. The 200
            // ms pause blocks the UI thread before the request is written.
            if (_isShowPic && (mode == 3 || mode == 8))
            {
                Thread.Sleep(200);
                switch (usbType)
                {
                    case USBType_E.Keyboard:
                        CoreUIManager.Instance.WriteHidData(CommandBank.HidLiveview());
                        break;
                    case USBType_E.Com:
                        CoreUIManager.Instance.WriteComData(CommandBank.HidLiveview(), true);
                        break;
                }

                Logger.Debug("mode", 350, "Instance_HidRecImg");
            }
        }
        private bool _IsNoise = false;
        private bool isAdd = false;

        private bool canClickButton = true;
    }
}
