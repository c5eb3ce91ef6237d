using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;
using IDManager.Midware.UImageViewer;
using IDManager.View.Reading.Depth;
using IDManager.View.Reading.Tuning;
using Ixtelin.Reader;
using Ixtelin.Reader.Tune;
using ZTools;
using Point = System.Drawing.Point;

namespace IDManager.View.Reading
{
    /// <summary>
    /// The Reading tab of the binary readers (VS110 ... VS640), shared by the per-model panels:
    /// the live image, the reading options of the changing configuration, and the tests
    /// (monitor, focus, auto-tune, read rate, tact, depth of field) started and stopped with
    /// CommandBank and shown from the reader's reports.
    /// </summary>
    public class UCReadingBase : IUCReading
    {
        protected readonly UCLiveViewer ucLiveViewer1 = new UCLiveViewer();
        private readonly Panel _panelRight = new Panel();
        private readonly GroupBox _grpOptions = new GroupBox();
        private readonly GroupBox _grpTests = new GroupBox();
        private readonly ComboBox _cbxBank = new ComboBox();
        private readonly CheckBox _chkSmartMode = new CheckBox();
        private readonly CheckBox _chkDetectRoi = new CheckBox();
        private readonly NumericUpDown _numFocus = new NumericUpDown();
        private readonly NumericUpDown _numIllum = new NumericUpDown();
        private readonly Label _lblStatus = new Label();
        private readonly TabControl _tabResults = new TabControl();
        private readonly TextBox _textLog = new TextBox();
        private readonly UCMutiCodeResult _ucMultiCodeResult = new UCMutiCodeResult();
        private readonly UCDepthResult _ucDepthResult = new UCDepthResult();
        private readonly Dictionary<TestType_E, Button> _testButtons = new Dictionary<TestType_E, Button>();
        private IUCTuningSetting _tuneSetting;
        private bool _loading;

        public UCReadingBase()
        {
            bool en = AppConfig.Instance.Lan == "en";
            SuspendLayout();
            _cbxBank.Name = "_cbxBank";
            _chkSmartMode.Name = "_chkSmartMode";
            _chkDetectRoi.Name = "_chkDetectRoi";
            _numFocus.Name = "_numFocus";
            _numIllum.Name = "_numIllum";
            _lblStatus.Name = "_lblStatus";

            _grpOptions.Text = en ? "Reading options" : "读取设置";
            _grpOptions.Dock = DockStyle.Top;
            _grpOptions.Height = 150;
            AddRow(_grpOptions, 0, en ? "Bank" : "Bank", _cbxBank);
            _cbxBank.DropDownStyle = ComboBoxStyle.DropDownList;
            _chkSmartMode.Text = en ? "Smart mode" : "智能模式";
            _chkDetectRoi.Text = en ? "Detect ROI" : "检测ROI";
            _chkSmartMode.Location = new Point(12, 50);
            _chkDetectRoi.Location = new Point(180, 50);
            _chkSmartMode.AutoSize = _chkDetectRoi.AutoSize = true;
            _grpOptions.Controls.Add(_chkSmartMode);
            _grpOptions.Controls.Add(_chkDetectRoi);
            _numFocus.Maximum = _numIllum.Maximum = 100000;
            AddRow(_grpOptions, 80, en ? "Focus" : "焦距", _numFocus);
            AddRow(_grpOptions, 110, en ? "Illumination" : "照明", _numIllum);

            _grpTests.Text = en ? "Tests" : "测试";
            _grpTests.Dock = DockStyle.Top;
            _grpTests.Height = 90;
            var names = new Dictionary<TestType_E, string>
            {
                { TestType_E.Monitor, en ? "Monitor" : "实时监控" },
                { TestType_E.Focus, en ? "Focus" : "对焦" },
                { TestType_E.AutoTune, en ? "Auto tune" : "自动调试" },
                { TestType_E.ReadRate, en ? "Read rate" : "读取率" },
                { TestType_E.Tact, en ? "Tact" : "节拍" },
                { TestType_E.DOF, en ? "Depth of field" : "景深" },
            };
            int n = 0;
            foreach (var item in names)
            {
                var type = item.Key;
                var btn = new Button { Name = "_btn" + type, Text = item.Value, Size = new Size(110, 28), Location = new Point(10 + (n % 3) * 118, 20 + (n / 3) * 32) };
                btn.Click += (s, e) => ToggleTest(type);
                _testButtons[type] = btn;
                _grpTests.Controls.Add(btn);
                n++;
            }

            _lblStatus.Dock = DockStyle.Top;
            _lblStatus.Height = 22;

            _textLog.Multiline = true;
            _textLog.ReadOnly = true;
            _textLog.ScrollBars = ScrollBars.Vertical;
            _textLog.Dock = DockStyle.Fill;
            _ucMultiCodeResult.Dock = DockStyle.Fill;
            _ucDepthResult.Dock = DockStyle.Fill;
            AddTab(en ? "Codes" : "读码结果", _ucMultiCodeResult);
            AddTab(en ? "Test log" : "测试记录", _textLog);
            AddTab(en ? "Depth" : "景深", _ucDepthResult);
            _tabResults.Dock = DockStyle.Fill;

            // The model's tune options get a tab of their own, so the reports keep their room.
            _tuneSetting = CreateTuningSetting();
            if (_tuneSetting != null)
                AddTab(en ? "Auto tune" : "自动调试", _tuneSetting);
            _panelRight.Dock = DockStyle.Right;
            _panelRight.Width = 380;
            _panelRight.Controls.Add(_tabResults);
            _panelRight.Controls.Add(_lblStatus);
            _panelRight.Controls.Add(_grpTests);
            _panelRight.Controls.Add(_grpOptions);

            ucLiveViewer1.Dock = DockStyle.Fill;
            Controls.Add(ucLiveViewer1);
            Controls.Add(_panelRight);

            _chkSmartMode.CheckedChanged += (s, e) => ChangeReadingOpt(o => o.EnableSmartMode = _chkSmartMode.Checked);
            _chkDetectRoi.CheckedChanged += (s, e) => ChangeReadingOpt(o => o.EnableDetectRoi = _chkDetectRoi.Checked);
            _numFocus.ValueChanged += (s, e) => ChangeReadingOpt(o => o.FocusValue = (int)_numFocus.Value);
            _numIllum.ValueChanged += (s, e) => ChangeReadingOpt(o => o.IllumValue = (int)_numIllum.Value);
            ResumeLayout(false);
            UpdateTestStatus();
        }

        /// <summary>
        /// The model's auto-tune options panel, or null when the model tunes with the options of
        /// its configuration as they are.
        /// </summary>
        protected virtual IUCTuningSetting CreateTuningSetting() => null;

        private static void AddRow(Control parent, int top, string text, Control input)
        {
            parent.Controls.Add(new Label { Text = text, Location = new Point(12, top + 23), AutoSize = true });
            input.Location = new Point(110, top + 20);
            input.Width = 150;
            parent.Controls.Add(input);
        }

        private void AddTab(string text, Control content)
        {
            var page = new TabPage(text);
            page.Controls.Add(content);
            _tabResults.TabPages.Add(page);
        }

        /// <summary>
        /// The bank the tests run on: the one selected, else the first.
        /// </summary>
        protected int BankId => _cbxBank.SelectedItem is int id ? id : 1;

        public override void Initialize(Reader reader)
        {
            base.Initialize(reader);
            if (reader == null)
                return;
            _ucMultiCodeResult.Initialize(reader);
            reader.Events.ReceiveImage += (s, e) => OnUI(() => ucLiveViewer1.SetImage(e.Image));
            reader.Events.ReceiveCodes += (s, e) => OnUI(() => ShowCodes(e));
            reader.Events.TuneProgress += (s, e) => OnUI(() => ShowTuneResult(e.Result));
            reader.Events.ReportReadRateTest += (s, e) => OnUI(() => ShowReadRate(e));
            reader.Events.ReportTactTest += (s, e) => OnUI(() => ShowTact(e.RptTactTest));
            reader.Events.ReportDoFTest += (s, e) => OnUI(() => ShowDoF(e.RptDoFTest));
            reader.Events.ReportFocusResult += (s, e) => OnUI(ShowFocusDone);
        }

        /// <summary>
        /// Fills the options from the changing configuration: the banks it holds and its reading
        /// options, and the tune options when the model has a tuning panel.
        /// </summary>
        public override void OnLoadSucc()
        {
            _loading = true;
            try
            {
                int bank = BankId;
                _cbxBank.Items.Clear();
                var banks = BankOpt()?.Banks;
                for (int i = 1; i <= Math.Max(1, banks?.Count ?? 0); i++)
                    _cbxBank.Items.Add(banks != null && banks.Count >= i && banks[i - 1].Id.HasValue ? banks[i - 1].Id.Value : i);
                _cbxBank.SelectedItem = _cbxBank.Items.Contains(bank) ? bank : _cbxBank.Items[0];

                var opt = ReadingOpt();
                _grpOptions.Enabled = opt != null;
                if (opt != null)
                {
                    _chkSmartMode.Checked = opt.EnableSmartMode ?? false;
                    _chkDetectRoi.Checked = opt.EnableDetectRoi ?? false;
                    _numFocus.Value = Clamp(_numFocus, opt.FocusValue ?? 0);
                    _numIllum.Value = Clamp(_numIllum, opt.IllumValue ?? 0);
                }
                var tune = AutoTuneOpt()?.TuneOpt;
                if (_tuneSetting != null && tune != null)
                    _tuneSetting.InitUI(tune);
            }
            finally
            {
                _loading = false;
            }
            UpdateTestStatus();
        }

        private static decimal Clamp(NumericUpDown num, int value) => Math.Min(num.Maximum, Math.Max(num.Minimum, value));

        /// <summary>
        /// An edit writes into the changing configuration and marks it to be sent.
        /// </summary>
        private void ChangeReadingOpt(Action<ReadingOpt> change)
        {
            if (_loading || Reader == null)
                return;
            var opt = ReadingOpt();
            if (opt == null)
                return;
            change(opt);
            UploadUIHandler?.Invoke(true);
        }

        /// <summary>
        /// Starts the test, or stops it when it runs. Only one test runs at a time beside the
        /// monitor; a test that may not start now is ignored.
        /// </summary>
        protected void ToggleTest(TestType_E type)
        {
            if (Reader == null || !IsOperationEnable(type))
                return;
            bool start = !dicIsTesting[type];
            Command cmd;
            switch (type)
            {
                case TestType_E.Monitor:
                    cmd = CommandBank.TurnOnOffLiveview(start);
                    break;
                case TestType_E.Focus:
                    cmd = CommandBank.AutoFocus(start);
                    break;
                case TestType_E.AutoTune:
                    if (start)
                    {
                        var tuneOpt = AutoTuneOpt();
                        var tOpt = _tuneSetting != null && tuneOpt?.TuneOpt != null ? _tuneSetting.UpdateTuneOpt() : tuneOpt?.TuneOpt ?? new TuneOpt();
                        cmd = CommandBank.StartAutoTune(BankId, tOpt, tuneOpt?.SymbologyOpt ?? new SymbologyOpt());
                    }
                    else
                        cmd = CommandBank.CancelTune();
                    break;
                case TestType_E.ReadRate:
                    cmd = CommandBank.CtrlReadRateTest(BankId, start);
                    break;
                case TestType_E.Tact:
                    cmd = CommandBank.CtrlTactTest(BankId, start);
                    break;
                default:
                    if (start)
                        _ucDepthResult.ClearResult();
                    cmd = CommandBank.CtrlDoFTest(BankId, start);
                    break;
            }
            dicIsTesting[type] = start;
            CoreUIManager.Instance.ExecCommand(cmd);
            if (type == TestType_E.Monitor)
            {
                // The host's picture and file tools stay off while the live image runs.
                UpdatePreviewHandler?.Invoke(!start);
                if (!start)
                    ucLiveViewer1.Clear();
            }
            Log($"{_testButtons[type].Text}: {(start ? "start" : "stop")}");
            UpdateTestStatus();
        }

        /// <summary>
        /// Test buttons: a running test is highlighted, the others are enabled only while they may
        /// start. The options are locked and the host is frozen while a test other than the
        /// monitor runs.
        /// </summary>
        private void UpdateTestStatus()
        {
            foreach (var item in _testButtons)
            {
                item.Value.Enabled = IsOperationEnable(item.Key);
                item.Value.BackColor = dicIsTesting[item.Key] ? Color.LightBlue : SystemColors.Control;
            }
            _grpOptions.Enabled = IsIdleOrMonitor() && (Reader == null || ReadingOpt() != null);
            FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
        }

        private void StopTest(TestType_E type)
        {
            dicIsTesting[type] = false;
            UpdateTestStatus();
        }

        private void OnUI(Action action)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void Log(string line)
        {
            _textLog.AppendText(line + Environment.NewLine);
        }

        private void ShowCodes(ReaderEvents.RptCodeEventArgs e)
        {
            if (e.Codes == null)
                return;
            ucLiveViewer1.SetPolygon(e.Codes);
            _lblStatus.Text = string.Join(" | ", e.Codes.Codes.Select(c => c.Code?.ToStringUtf8() ?? ""));
        }

        private void ShowReadRate(ReaderEvents.ReadRateEventArgs e)
        {
            if (e.RptReadRate?.ReadRate != null)
            {
                _lblStatus.Text = $"{_testButtons[TestType_E.ReadRate].Text}: {e.RptReadRate.ReadRate}%";
                Log(_lblStatus.Text);
            }
        }

        private void ShowTact(Ixtelin.Reader.Test.RptTactTest rpt)
        {
            if (rpt == null)
                return;
            _lblStatus.Text = $"{_testButtons[TestType_E.Tact].Text}: {rpt.ReadTime} ms (min {rpt.MinReadTime}, max {rpt.MaxReadTime}) {rpt.Code?.ToStringUtf8()}";
            Log(_lblStatus.Text);
        }

        private void ShowDoF(Ixtelin.Reader.Test.RptDoFTest rpt)
        {
            if (rpt == null)
                return;
            _tabResults.SelectedIndex = 2;
            if (rpt.Progress.HasValue)
                _ucDepthResult.UpdateProgress(rpt.Progress.Value);
            Log($"{_testButtons[TestType_E.DOF].Text}: {rpt.Nearpos} - {rpt.Remotepos}, {rpt.Readrate}%");
            // The depth control reads focus, near and far of every report it is given.
            if (!rpt.Focus.HasValue || !rpt.Nearpos.HasValue || !rpt.Remotepos.HasValue)
                return;
            if (rpt.BFinished == true)
            {
                _ucDepthResult.AddResult(rpt);
                _ucDepthResult.UpdateData(rpt);
                StopTest(TestType_E.DOF);
            }
            else
                _ucDepthResult.UpdateData(new Ixtelin.Reader.Test.RptDoFTest(rpt) { BFinished = false });
        }

        private void ShowFocusDone()
        {
            Log($"{_testButtons[TestType_E.Focus].Text}: OK");
            StopTest(TestType_E.Focus);
        }

        /// <summary>
        /// Progress while tuning; at 100% the tune stops, and on success the codes it read are
        /// shown.
        /// </summary>
        private void ShowTuneResult(RptTuneResult result)
        {
            if (result == null)
                return;
            _lblStatus.Text = $"{_testButtons[TestType_E.AutoTune].Text}: {result.Progress ?? 0}%";
            // Only the report at 100% ends the tune; it tells whether the tune succeeded.
            if (result.Progress != 100)
                return;
            StopTest(TestType_E.AutoTune);
            Log(_lblStatus.Text + (result.Success == true ? " OK" : " NG"));
            if (result.Success != true)
            {
                MessageBox.Show(this, AppConfig.Instance.Lan == "en" ? "Tuning failed" : "学习失败");
                return;
            }
            var counts = new Dictionary<Ixtelin.Reader.Bank.Code.CodeType_E, int>();
            var banks = new List<int>();
            foreach (var box in result.Results)
            {
                if (box.Bank?.Id != null && !banks.Contains(box.Bank.Id.Value))
                    banks.Add(box.Bank.Id.Value);
                foreach (var code in box.Codes)
                    counts[code.CodeType] = counts.TryGetValue(code.CodeType, out int c) ? c + 1 : 1;
            }
            using (var frm = new FrmTuneFinish(banks, BankChannelOpt(BankId), BankOpt()?.MultiCodeOpt, counts, result.CodeCnt ?? 0))
            {
                frm.ShowDialog(this);
                // The tuned bank already stands in the changing configuration: kept, it waits to
                // be sent; declined, the panels show the configuration anew.
                if (frm.IsUseROIs)
                    UploadUIHandler?.Invoke(true);
                else
                    Reader.Events.HandleLoadConfigSucc(this, DeviceSN);
            }
        }
    }
}
