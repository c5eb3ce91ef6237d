/*
 * A user control for a code-reading page that shows live images from a reader, collects decoded
 * code results and holds the camera, serial, framing and network setting controls. The constructor
 * wires the control events and sets the initial UI state. Initialize must then be called with a
 * Reader, because it subscribes to that reader's events for connection, images, codes, tuning
 * progress, read-rate reports and focus results. A table of running flags, one per test type, is
 * shared by those event handlers and by the checks that decide which test may start while others
 * run. Incoming images go to the live viewer and, when saving is switched on, are written as
 * bitmaps until a set count is reached. Decoded results build up in two lists that feed the text
 * console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using IDManager.DAL.Storage.Configuration;
using IDManager.Midware;
using IDManager.Midware.UImageViewer;
using IDManager.View.Reading.Depth;
using ZTools;

namespace IDManager.View.Reading.VS95
{
    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event EventHandler TabControlManaging = (sender, e) => { };

        /// <summary>
        /// Text of every decoded result reported by either code event, in arrival order. It only
        /// grows; clearing the console through its context menu leaves this list untouched.
        /// </summary>
        private List<string> _testResultList = new List<string>();
        /// <summary>
        /// Full CodeResults objects from ReceiveCodes, added one per code in each report.
        /// </summary>
        private List<CodeResults> _allResults = new List<CodeResults>();

        public UCReading()
        {
            InitializeComponent();

            // Sizes panel5 after InitializeComponent, so this size replaces whatever the designer
            // set.
            panel5.Size = new Size(287, 439);
            checkBox1.Checked = false;

            // 设置曝光、Gain数字框鼠标滚轮操作无效
            _numDropExposure.MouseWheel += NumericBox_DisableMouseWheel;
            _numDropGain.MouseWheel += NumericBox_DisableMouseWheel;


            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the control paint
            // off-screen in a single pass, which reduces flicker while live images arrive.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);     // 禁止擦除背景.
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Lays out the multi-code result control in code; Dock Fill makes it fill its parent
            // regardless of the location and size given here.
            _ucMultiCodeResult.BackColor = System.Drawing.Color.LightGray;
            _ucMultiCodeResult.Dock = System.Windows.Forms.DockStyle.Fill;
            _ucMultiCodeResult.Location = new System.Drawing.Point(3, 3);
            _ucMultiCodeResult.Name = "_ucMultiCodeResult";
            _ucMultiCodeResult.Size = new System.Drawing.Size(744, 167);
            _ucMultiCodeResult.TabIndex = 0;

            // Refreshes the UI from the running flags, which are all false at this point.
            UpdateTuningStatus();

            // Index 0 is fixed exposure and index 1 is auto exposure, so any code reading
            // SelectedIndex depends on this order.
            cbxImage.Items.Add("固定曝光");
            cbxImage.Items.Add("自动曝光");

            _textBoxTestData.MouseUp += _textBoxTestData_MouseUp;

            ucLiveViewer1.ROIChanged += ucLiveViewer1_OnROIChange;

            // Maps each toolbar button to a viewer display property. Btn_Scale clears IsScale,
            // while Btn_FitImg hides ROI ids, turns scaling and fitting on and then calls FitImg
            // to recompute the view.
            ucLiveviewToolBar1.Events += (object sender, LiveviewToolbarArgs args) =>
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
                }
                // Repaints the toolbar after every button event so it shows the new state.
                ucLiveviewToolBar1.Invalidate();
            };

            // Loads the save-to-PC and scanner-mode settings from AppConfig. The two mode radio
            // buttons are set as exact opposites, so exactly one is checked.
            _chkBoxSaveImage.Checked = AppConfig.Instance.SaveImg2PC;

            radioBtnContinuous.Checked = AppConfig.Instance.ScannerMode;
            radioBtnTrigger.Checked = !radioBtnContinuous.Checked;

            // The gain and exposure handlers are attached only after the designer values are in
            // place, so those initial values do not send commands to the device.
            this._numDropGain.ValueChanged += new System.EventHandler(this._numDropGain_ValueChanged);
            this._numDropExposure.ValueChanged += new System.EventHandler(this._numDropExposure_ValueChanged);


            //codetype关联
            _chkUPC.CheckedChanged += CheckedChanged;
            // All ten code-type check boxes share one CheckedChanged handler.
            _chk128.CheckedChanged += CheckedChanged;
            _chkDm.CheckedChanged += CheckedChanged;
            _chkQr.CheckedChanged += CheckedChanged;
            _chk39.CheckedChanged += CheckedChanged;
            _chk93.CheckedChanged += CheckedChanged;
            _chk2of5.CheckedChanged += CheckedChanged;
            _chkEan.CheckedChanged += CheckedChanged;
            _chkVer.CheckedChanged += CheckedChanged;
            _chkPdf.CheckedChanged += CheckedChanged;

            //串口设置   
            this._cusBaudRate.SelectedIndexChanged += SelectedIndexChanged;
            // Baud rate, data bit, parity and stop bit combos share one SelectedIndexChanged
            // handler.
            this._cusDataBit.SelectedIndexChanged += SelectedIndexChanged;
            this._cusParityBit.SelectedIndexChanged += SelectedIndexChanged;
            this._cusStopBit.SelectedIndexChanged += SelectedIndexChanged;

            //数据帧头设置
            this._rbHeadStx.CheckedChanged += HeaderSetting_CheckedChanged;
            // The four header radio buttons share one handler, and the four terminator radio
            // buttons below do the same.
            this._rbHeadSelf.CheckedChanged += HeaderSetting_CheckedChanged;
            this._rbHeadEsc.CheckedChanged += HeaderSetting_CheckedChanged;
            this._rbHeadNone.CheckedChanged += HeaderSetting_CheckedChanged;

            //数据帧尾设置
            this._rbTermEtx.CheckedChanged += TerminatorSetting_CheckedChanged;
            this._rbTermSelf.CheckedChanged += TerminatorSetting_CheckedChanged;
            this._rbTermCrLf.CheckedChanged += TerminatorSetting_CheckedChanged;
            this._rbTermCr.CheckedChanged += TerminatorSetting_CheckedChanged;

            // Starts the save-image count at 1 and copies it into the static _picNum, which the
            // image handler compares against its saved-frame counter.
            _cusPicNum.Value = 1;
            _picNum = (int)_cusPicNum.Value;
            // Takes tabPage3 out of tabControl1, so that page is not shown even though the control
            // still exists.
            tabControl1.Controls.Remove(tabPage3);
        }

        /// <summary>
        /// Runs on the MouseWheel event of the gain and exposure boxes. Marking the
        /// HandledMouseEventArgs as handled makes the up-down control skip its own wheel step, so
        /// scrolling over the box cannot change the value or send a device command.
        /// </summary>
        private void NumericBox_DisableMouseWheel(object sender, MouseEventArgs e)
        {
            // 数字框鼠标滚轮操作无效
            if (e is HandledMouseEventArgs eArg)
            {
                eArg.Handled = true;
            }
        }

        /// <summary>
        /// Initialised to 1.
        /// </summary>
        int _bankId = 1;

        /// <summary>
        /// Number of images saved in the current saving run. The image handler increments it after
        /// each save and resets it to 0 when the run reaches _picNum.
        /// </summary>
        int index = 0;

        /// <summary>
        /// Public map from string keys to integer states.
        /// </summary>
        public Dictionary<string, int> _ChkStates = new Dictionary<string, int>();

        private IDManager.CommonUtility.BinaryConverter _converter = new IDManager.CommonUtility.BinaryConverter();

        #region Running Status

        /// <summary>
        /// One running flag per test type, all false at start. The toggle, set-all and enable
        /// checks read and write this one table, and so do the reader event handlers.
        /// </summary>
        Dictionary<TestType_E, bool> _RunningStatus = new Dictionary<TestType_E, bool>
        {
            { TestType_E.Monitor, false },
            { TestType_E.Focus, false },
            { TestType_E.AutoTune, false},
            { TestType_E.ReadRate, false},
            { TestType_E.Tact, false},
            { TestType_E.DOF, false},
            { TestType_E.BindLib, false },
            { TestType_E.Detail, false },
            { TestType_E.TuneOpt, false },
            { TestType_E.TargetLib, false },
        };

        private UCMutiCodeResult _ucMultiCodeResult = new UCMutiCodeResult();
        #region Message processing   消息处理


        /// <summary>
        /// Flips the flag for one test type and then refreshes the UI, so each start or stop that
        /// goes through here keeps the display in step with the table.
        /// </summary>
        void ToggleRunningStatus(TestType_E testType_E)
        {
            _RunningStatus[testType_E] = !_RunningStatus[testType_E];
            UpdateTuningStatus();
        }

        /// <summary>
        /// Sets every flag to the same value by casting the loop counter to TestType_E. This
        /// reaches each entry only when the enum values run from 0 up to Count minus 1.
        /// </summary>
        void SetAllStatus(bool val)
        {
            for (int i = 0; i < _RunningStatus.Count; i++)
            {
                _RunningStatus[(TestType_E)i] = val;
            }
            UpdateTuningStatus();
        }

        /// <summary>
        /// Returns true when no flag is set apart from the entry whose key equals 0. For example,
        /// if only that entry and ReadRate are set, ReadRate makes the method return false.
        /// </summary>
        public bool IsIdleOrMonitor()
        {
            foreach (var item in _RunningStatus)
            {
                if (_RunningStatus[item.Key] && item.Key != 0)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Decides whether a test of the given type may start, based on which other flags are
        /// currently set. Any type not listed in the switch is always allowed.
        /// </summary>
        bool IsOperationEnable(TestType_E testType_E)
        {
            switch (testType_E)
            {
                // 【1】
                case TestType_E.Monitor:
                    {
                        // Monitor is refused while any entry other than the one with key 0 is
                        // running. The Focus and AutoTune check below repeats part of this loop.
                        foreach (var item in _RunningStatus)
                        {
                            if (_RunningStatus[item.Key] && item.Key != 0)
                            {
                                return false;
                            }
                        }
                        if (_RunningStatus[TestType_E.Focus] || _RunningStatus[TestType_E.AutoTune])
                        {
                            return false;
                        }
                        return true;
                    }
                case TestType_E.Focus:
                    {
                        // Focus is refused while AutoTune, ReadRate, Tact, DOF or BindLib runs. It
                        // may run alongside Monitor and the Detail, TuneOpt and TargetLib entries.
                        if ((_RunningStatus[TestType_E.AutoTune] ||
                            _RunningStatus[TestType_E.ReadRate] ||
                            _RunningStatus[TestType_E.Tact] ||
                            _RunningStatus[TestType_E.DOF]) || _RunningStatus[TestType_E.BindLib])
                        {
                            return false;
                        }
                        return true;
                    }
                // 【3】
                case TestType_E.AutoTune:
                    {
                        // AutoTune uses the same rule as Focus, with Focus taking the place of
                        // AutoTune in the list of blockers.
                        if ((_RunningStatus[TestType_E.Focus] ||
                            _RunningStatus[TestType_E.ReadRate] ||
                            _RunningStatus[TestType_E.Tact] ||
                            _RunningStatus[TestType_E.DOF]) || _RunningStatus[TestType_E.BindLib])
                        {
                            return false;
                        }
                        return true;
                    }
                case TestType_E.ReadRate:
                case TestType_E.Tact:
                case TestType_E.DOF:
                    {
                        // 开始测试时首先需要关闭其他测试任务
                        foreach (var item in _RunningStatus)
                        {
                            if (_RunningStatus[item.Key] && item.Key != testType_E)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                case TestType_E.BindLib:
                    {
                        // BindLib may run only alongside the key-0 entry, and the check after this
                        // loop also requires Monitor to be running. With Monitor off it is refused
                        // even when nothing else runs.
                        foreach (var item in _RunningStatus)
                        {
                            if (_RunningStatus[item.Key] && item.Key != 0 && item.Key != TestType_E.BindLib)
                            {
                                return false;
                            }
                        }
                        if (!_RunningStatus[TestType_E.Monitor])
                        {
                            return false;
                        }
                        return true;
                    }
                case TestType_E.Detail:
                case TestType_E.TuneOpt:
                case TestType_E.TargetLib:
                    {
                        // Detail, TuneOpt and TargetLib are allowed when the only flags set are
                        // the key-0 entry or BindLib.
                        foreach (var item in _RunningStatus)
                        {
                            if (_RunningStatus[item.Key] && item.Key != 0 && item.Key != TestType_E.BindLib)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Despite its name, this only returns whether the given test type is currently flagged as
        /// running.
        /// </summary>
        bool IsMonitorEnable(TestType_E testType_E)
        {
            return _RunningStatus[testType_E];
        }
        #endregion
        #endregion

        /// <summary>
        /// While true, the gain and exposure handlers return at once, so changing those boxes from
        /// code does not send commands to the device.
        /// </summary>
        bool _IsNoise = false;

        private void _numDropGain_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            // Sends the new gain to the device and also stores it as text in the first slot of the
            // Gain entry in the device parameter map, so the cached parameters match what was
            // sent. The exposure handler below works the same way.
            int val = (int)_numDropGain.Value;
            CoreUIManager.Instance.ExecCommand(CommandBank.SetGain(val));
            CoreUIManager.Instance.DeviceManager.ParamMap["Gain"][0] = val.ToString();
        }

        private void _numDropExposure_ValueChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            int val = (int)_numDropExposure.Value;
            CoreUIManager.Instance.ExecCommand(CommandBank.SetExposure(val));
            CoreUIManager.Instance.DeviceManager.ParamMap["Exposure"][0] = val.ToString();
        }

        private void _textBoxTestData_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click opens the console context menu at the screen cursor position.
                ctxMenuCodeConsole.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Left)
            { // 若选中内容 拷贝到粘贴板
                // Left-click copies only when text is selected; Clipboard.SetText throws on an
                // empty string, so this check guards that call.
                if (_textBoxTestData.SelectionLength > 0)
                    Clipboard.SetText(_textBoxTestData.SelectedText);
            }
        }

        public override void Initialize(Reader reader)
        {
            // The base class handles its own setup first; the rest of this method adds the page's
            // own limits and reader subscriptions.
            base.Initialize(reader);

            // ASCII boxes allow 16 characters and hex boxes allow 32. Two hex digits make one
            // byte, so both limits come to 16 bytes of header or terminator.
            _tbHostHeadAscii.MaxLength = 16;
            _tbHostHeadHex.MaxLength = 32;
            _tbHostTermAscii.MaxLength = 16;
            _tbHostTermHex.MaxLength = 32;



            _ucMultiCodeResult.Initialize(reader);

            // On every device connection all running flags are cleared and the viewer is emptied
            // on its UI thread, so no test appears active for the new connection.
            reader.Events.DeviceConnected += (object sender, DeviceInfoEventArgs args) =>
            {
                Logger.Debug("reader.Events:  Connected");
                SetAllStatus(false);

                ucLiveViewer1.InvokeIfRequired(c => c.Clear());
            };

            // Image events can arrive off the UI thread, so every viewer update is marshalled to
            // the UI thread with InvokeIfRequired or BeginInvoke.
            reader.Events.ReceiveImage += (object sender, ImageEventArgs args) =>
            {
                // 触发模式下
                if (radioBtnTrigger.Checked && btnMonitor.BackColor == System.Drawing.Color.LightBlue)
                {
                    ucLiveViewer1.InvokeIfRequired(c => c.SetImage(args.Image));
                }
                // 监控/读码率测试 界面显示图片

                if (!_RunningStatus[TestType_E.Monitor] && !_RunningStatus[TestType_E.ReadRate]) return;
                // Past this point an image is processed only while Monitor or ReadRate runs.
                // During ReadRate it also needs the ReadTestPic setting to be on.
                if (_RunningStatus[TestType_E.ReadRate] && !AppConfig.Instance.ReadTestPic) return;

                if (ucLiveViewer1.InvokeRequired)
                {
                    ucLiveViewer1.BeginInvoke(new MethodInvoker(() =>
                    {
                        ucLiveViewer1.SetImage(args.Image);
                    }));
                }
                else
                    ucLiveViewer1.SetImage(args.Image);
                if (IDManager.Common.AppConfig.Instance.SaveImg2PC)
                {
                    // When the saved count reaches a non-zero _picNum, saving switches off, the
                    // counter resets and the check box is cleared on the UI thread. The frame that
                    // triggers this is not saved. With _picNum 3, frames one to three are saved
                    // and the fourth ends the run.
                    if(index == _picNum && _picNum != 0)
                    {
                        IDManager.Common.AppConfig.Instance.SaveImg2PC = false;
                        index = 0;
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            _chkBoxSaveImage.Checked = false;
                        }));
                    }
                    else
                    {
                        //图片保存
                        string strpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), IDManager.Common.Constants.ApplicationName, reader.DeviceSN);
                        if (!Directory.Exists(strpath))
                        {
                            Directory.CreateDirectory(strpath);
                        }
                        Bitmap bitmap = null;
                        try
                        {
                            // Converts the raw buffer to a grayscale bitmap using the image's
                            // width and height, then saves it as a BMP named after its timestamp.
                            // The counter goes up only after a successful save.
                            bitmap = ZTools.ImageTool.ByteToGrayBitmap(args.Image.ImageData, (int)args.Image.Width, (int)args.Image.Height);
                            bitmap?.Save(Path.Combine(strpath, $"{args.Image.TimeStamp}.bmp"), ImageFormat.Bmp);
                            index++;
                            DirectoryInfo folder = new DirectoryInfo(strpath);
                            FileInfo[] files = folder.GetFiles();
                            try
                            {
                                // Once the folder holds more than 100 files, they are sorted with
                                // FileSort and all but the last five in that order are deleted.
                                // For example, 101 files leave five.
                                if (files.Length > 100)
                                {
                                    FileSort fSorter = new FileSort();
                                    Array.Sort(files, fSorter);
                                    for (int i = 0; i < files.Length - 5; i++)
                                    {
                                        files[i].Delete();
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // The finally block disposes the bitmap even after a failed save, so
                            // no GDI handle is left open.
                            bitmap?.Dispose();
                        }
                    }
                }
            };

            // Draws the code outlines on the viewer, then appends each code to both result lists,
            // using its data characters as the text, before refreshing the console.
            reader.Events.ReceiveCodes += (object sender, ReaderEvents.RptCodeEventArgs args) =>
            {
                Logger.Debug("args.Codes1:" + args.Codes1.Count.ToString());
                ucLiveViewer1.InvokeIfRequired(c => c.SetPolygon(args.Codes1));

                foreach (var item in args.Codes1)
                {
                    _allResults.Add(item);
                    _testResultList.Add(new string(item.data));
                }
                try
                {
                    // A failure while refreshing the console is logged at debug level rather than
                    // passed on to the reader's event source.
                    _textBoxTestData.InvokeIfRequired(c => UpdateTestDataTextBox());
                }
                catch (Exception ex)
                {
                    Logger.Debug(ex.Message.ToString());
                }
            };

            // This code event delivers a plain string, which goes straight into the text list.
            // Only _testResultList grows here, not _allResults.
            reader.Events.Receive95Codes += (object sender, ReaderEvents.RptCode95EventArgs args) =>
            {
                _testResultList.Add(args.Codes);
                _textBoxTestData.InvokeIfRequired(c => UpdateTestDataTextBox());
            };

            reader.Events.TuneProgress += (object sender, ReaderEvents.TuneResultEventArgs args) =>
            {
                // Progress reports below 100 are ignored. Only completion clears the AutoTune flag
                // and shows either the success handling or a failure message box.
                if (args.Result != null && args.Result.Progress != null)
                {
                    if (args.Result.Progress == 100)
                    {
                        _RunningStatus[TestType_E.AutoTune] = false;
                        UpdateTuningStatus();
                        if (args.Result.Success.Value)
                        {
                            this.InvokeIfRequired(c => c.OnTuneSuccess(args.Result));
                        }
                        else
                        {
                            MessageBox.Show("学习失败");
                        }
                    }
                }
            };

            // Forwards the read-rate text to the read-test control on its UI thread.
            reader.Events.ReportReadRateTest += (object sender, ReaderEvents.ReadRateEventArgs args) =>
            {
                ucReadTest1.InvokeIfRequired(c => c.UpdateData(args.TextReadRate));
            };

            // Any focus result ends the Focus test by clearing its flag.
            reader.Events.ReportFocusResult += (object sender, ReaderEvents.FocusResultEventArgs args) =>
            {
                _RunningStatus[TestType_E.Focus] = false;
                UpdateTuningStatus();
            };

            ctxMenuCodeConsole.ItemClicked += CtxMenuCodeConsole_Clicked;
        }

        /// <summary>
        /// Only the clear-log item is handled; it empties the console text box and leaves both
        /// result lists unchanged.
        /// </summary>
        private void CtxMenuCodeConsole_Clicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem == _clearLogToolStripMenuItem)
            {
                _textBoxTestData.Clear();
            }
        }

        /// <summary>
        /// Groups five boolean flags named Read, Param, Test, Monitor and Tri_param.
        /// </summary>
        public class FreezeUI
        {
            public bool Read { get; set; }

            public bool Param { get; set; }

            public bool Test { get; set; }

            public bool Monitor { get; set; }

            public bool Tri_param { get; set; }
        }

        /// <summary>
        /// Public network settings: client and server enable flags as integers, the IP address,
        /// both ports as text, and the server-return flag.
        /// </summary>
        public int _ClientEnable = 0;

        public int _ServerEnable = 0;

        public string ip;

        public string _ClientPort;

        public string _ServerPort;

        public int _ServerReturn = 0;

        /// <summary>
        /// Static, so these counters are shared by every instance of this control.
        /// </summary>
        public static int read = 0;

        public static int param = 0, test = 0, monitor = 0, tri_param = 0;

        /// <summary>
        /// Static target count for image saving. The constructor sets it from _cusPicNum, and the
        /// image handler stops saving once index reaches it. A value of 0 means no count limit.
        /// </summary>
        private static int _picNum = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnMonitor;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.GroupBox grpBoxReading;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.ComboBox cbxImage;
        private System.Windows.Forms.ContextMenuStrip ctxMenuCodeConsole;
        private System.Windows.Forms.TableLayoutPanel tabLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tabLayoutRight;
        private System.Windows.Forms.TableLayoutPanel tabLayoutLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tabLayoutPicture;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem _clearLogToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IDManager.Midware.UImageViewer.UCLiveViewer ucLiveViewer1;
        private IDManager.Midware.UImageViewer.UCLiveviewToolBar ucLiveviewToolBar1;
        private System.Windows.Forms.TabControl _tabResult;
        private System.Windows.Forms.TabPage _pageReadResult;
        private System.Windows.Forms.TextBox _textBoxTestData;
        private IDManager.View.Reading.Depth.UCDepthResult ucDepthResult1;
        private System.Windows.Forms.TabPage tabPage2;
        public UCReadTest ucReadTest1;
        private IDManager.ZComponent.DoubleBufferedGroupBox _grpBoxSensorSize;
        /// <summary>
        /// Gain and exposure boxes. Their wheel is disabled in the constructor, and a change in
        /// value sends a device command unless _IsNoise is set.
        /// </summary>
        private IDManager.ZComponent.MatchCustomNumericUpDown _numDropGain;
        private IDManager.ZComponent.MatchCustomNumericUpDown _numDropExposure;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its checked state starts from AppConfig.SaveImg2PC, and the image handler clears it when
        /// the save count is reached.
        /// </summary>
        private System.Windows.Forms.CheckBox _chkBoxSaveImage;
        private System.Windows.Forms.Button _btnOpenDir;
        /// <summary>
        /// The trigger and continuous radio buttons are public and are read by the image handler to
        /// decide whether trigger-mode frames are shown.
        /// </summary>
        public System.Windows.Forms.RadioButton radioBtnTrigger;
        public System.Windows.Forms.Button btnReadRate;
        private System.Windows.Forms.GroupBox groupBoxTCP;
        private System.Windows.Forms.CheckBox checkBoxClient;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.TextBox textBoxCPort;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxSPort;
        private System.Windows.Forms.CheckBox checkBoxServer;
        private System.Windows.Forms.CheckBox checkBoxTCPReturn;
        private System.Windows.Forms.Panel panel3;
        private IDManager.ZComponent.DoubleBufferedGroupBox _grpAuto;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox _chkPdf;
        private System.Windows.Forms.CheckBox _chk39;
        private System.Windows.Forms.CheckBox _chkEan;
        private System.Windows.Forms.CheckBox _chk2of5;
        private System.Windows.Forms.CheckBox _chk93;
        private System.Windows.Forms.CheckBox _chkQr;
        private System.Windows.Forms.CheckBox _chkDm;
        private System.Windows.Forms.CheckBox _chk128;
        private System.Windows.Forms.CheckBox _chkUPC;
        private IDManager.ZComponent.NumericTextBox _numNoReadTime;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTriggerOn;
        private System.Windows.Forms.Label _lbTriggerOnHex;
        private System.Windows.Forms.Label _lbTriggerOnAscii;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOnHex;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOnAscii;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTriggerOff;
        private System.Windows.Forms.Label _lbTriggerOffHex;
        private System.Windows.Forms.Label _lbTriggerOffAscii;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOffHex;
        private IDManager.ZComponent.LimitedTextBox _tbTriggerOffAscii;
        private System.Windows.Forms.Panel panel1;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxReadErrorCode;
        private System.Windows.Forms.Label _lbErrorHex;
        private IDManager.ZComponent.LimitedTextBox _tbErrorAscii;
        private System.Windows.Forms.Label _lbErrorAscii;
        private IDManager.ZComponent.LimitedTextBox _tbErrorHex;
        private System.Windows.Forms.CheckBox _chkAllSelected;
        private System.Windows.Forms.CheckBox _chkVer;
        public System.Windows.Forms.RadioButton radioBtnContinuous;
        /// <summary>
        /// Sets how many images one saving run writes before saving switches itself off.
        /// </summary>
        private IDManager.ZComponent.MatchCustomNumericUpDown _cusPicNum;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private IDManager.ZComponent.DoubleBufferedGroupBox _grpSerial;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private IDManager.ZComponent.NumericTextBox _numReDecodeTime;
        private IDManager.ZComponent.NumericTextBox _numDecodeTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private IDManager.ZComponent.CustomComboBox _cusBaudRate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private IDManager.ZComponent.CustomComboBox _cusStopBit;
        private IDManager.ZComponent.CustomComboBox _cusParityBit;
        private IDManager.ZComponent.CustomComboBox _cusDataBit;
        private System.Windows.Forms.CheckBox _chkSerEnable;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// The LED and aimer switches are DevExpress toggle controls, unlike the standard WinForms
        /// check boxes used elsewhere on the page.
        /// </summary>
        private DevExpress.XtraEditors.ToggleSwitch _togSwiLed;
        private DevExpress.XtraEditors.ToggleSwitch _togSwiAimer;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxHeader;
        private System.Windows.Forms.Label _lbHostHeadHex;
        private System.Windows.Forms.Label _lbHostHeadAscii;
        /// <summary>
        /// Header and terminator text boxes, whose lengths Initialize limits to 16 ASCII characters
        /// or 32 hex digits.
        /// </summary>
        private IDManager.ZComponent.LimitedTextBox _tbHostHeadHex;
        private IDManager.ZComponent.LimitedTextBox _tbHostHeadAscii;
        private System.Windows.Forms.Panel _panelHeader;
        private System.Windows.Forms.RadioButton _rbHeadStx;
        private System.Windows.Forms.RadioButton _rbHeadSelf;
        private System.Windows.Forms.RadioButton _rbHeadEsc;
        private System.Windows.Forms.RadioButton _rbHeadNone;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel8;
        private IDManager.ZComponent.NumericTextBox numericTextBox6;
        private IDManager.ZComponent.NumericTextBox numericTextBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel7;
        private IDManager.ZComponent.NumericTextBox numericTextBox4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private IDManager.ZComponent.NumericTextBox numericTextBox3;
        private IDManager.ZComponent.DoubleBufferedGroupBox _groupBoxTerm;
        private System.Windows.Forms.Label _lbHostTermHex;
        private System.Windows.Forms.Panel _panelTerminator;
        private System.Windows.Forms.RadioButton _rbTermEtx;
        private System.Windows.Forms.RadioButton _rbTermSelf;
        private System.Windows.Forms.RadioButton _rbTermCrLf;
        private System.Windows.Forms.RadioButton _rbTermCr;
        private IDManager.ZComponent.LimitedTextBox _tbHostTermAscii;
        private System.Windows.Forms.Label _lbHostTermAscii;
        private IDManager.ZComponent.LimitedTextBox _tbHostTermHex;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox _chkAxis;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox _chkErrRead;
        /// <summary>
        /// Number boxes for a target value and for the minimum and maximum of exposure and gain.
        /// </summary>
        private IDManager.ZComponent.NumericTextBox _TargetValue;
        private IDManager.ZComponent.NumericTextBox _expMin;
        private IDManager.ZComponent.NumericTextBox _expMax;
        private IDManager.ZComponent.NumericTextBox _GainMin;
        private IDManager.ZComponent.NumericTextBox _GainMax;
    }
}
