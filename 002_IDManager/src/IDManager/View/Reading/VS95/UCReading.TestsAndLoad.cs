/*
 * Handles the reading-test side of the UCReading user control: it summarises a tuning result in a
 * dialog and keeps a capped test-data text box. It also toggles live monitoring and the read-rate
 * test, switches between trigger and continuous mode, and fills the settings controls from the
 * device parameter map after a configuration load. Device commands are built by CommandBank and
 * sent through CoreUIManager.Instance.ExecCommand, while the cached string arrays in
 * DeviceManager.ParamMap are kept in step with what was sent. _RunningStatus holds the running
 * state of each test type. The _IsNoise flag is set while controls are filled in code, so their
 * change handlers skip sending anything back to the device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IDManager.Common;
using Ixtelin.Reader;
using Ixtelin.Reader.Tune;
using ExpandableGridView = IDManager.CommonUtility.ExpandableGridView;
using IDManager.DAL;
using ZTools;
using System.IO.Ports;
using IDManager.CommonUtility;
using System.Timers;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics;
using Ixtelin.Reader.Bank;
using IDManager.Midware.UImageViewer.ROI;
using System.IO;
using IDManager.DAL.Storage.Configuration;
using IDManager.View.Reading.Tuning;

namespace IDManager.View.Reading.VS95
{
    /// <summary>
    /// 读码验证界面
    /// </summary>
    public partial class UCReading : IUCReading
    {
        #region 初调
        /// <summary>
        /// 初调成功
        /// </summary>
        /// <param name="result"></param>
        private void OnTuneSuccess(RptTuneResult result)
        {
            // Counts decoded codes per code type across all result boxes; for example, two boxes
            // holding codes of types A, A and B give {A: 2, B: 1}.
            var dict = new Dictionary<Ixtelin.Reader.Bank.Code.CodeType_E, int>();
            // Collects each bank id seen in the results once, in first-seen order; the Contains
            // check below drops repeats.
            var openBankList = new List<int>();
            foreach (var box in result.Results)
            {
                if (box.Bank != null)
                {
                    // BankChannelOpt is called for each box's bank, but its return value is
                    // discarded here.
                    BankChannelOpt(box.Bank.Id.Value);
                    if (!openBankList.Contains(box.Bank.Id.Value))
                        openBankList.Add(box.Bank.Id.Value);
                }

                foreach (var code in box.Codes)
                {
                    if (dict.ContainsKey(code.CodeType))
                    {
                        dict[code.CodeType] += 1;
                    }
                    else
                    {
                        dict.Add(code.CodeType, 1);
                    }
                }
            }
            // Both option sets must load before the dialog can be built; the channel options come
            // from the current _bankId, not from the banks collected above.
            var bankOpt = BankOpt();
            var bankChannelOpt = BankChannelOpt(_bankId);
            if (bankOpt == null || bankChannelOpt == null)
            {
                MessageBox.Show("参数加载失败"); return;
            }
            FrmTuneFinish frm = new FrmTuneFinish(openBankList, bankChannelOpt, bankOpt.MultiCodeOpt, dict, result.CodeCnt.Value);
            frm.ShowDialog();
            // After the modal dialog closes, the load-config-success event is raised for this
            // device's serial number unless the user chose to use ROIs.
            if (!frm.IsUseROIs)
                Reader.Events.HandleLoadConfigSucc(this, DeviceSN);
        }
        #endregion

        /// <summary>
        /// 更新测试数据文本框
        /// </summary>
        private void UpdateTestDataTextBox()
        {
            var lines = _textBoxTestData.Lines.ToList();
            // Caps the box's growth: at 500 lines or more, only the newest 300 are kept. For
            // example, 520 lines lose the first 220 before new text is appended.
            if (lines.Count >= 500)
            {
                lines.RemoveRange(0, lines.Count - 300);
                _textBoxTestData.Lines = lines.ToArray();
            }

            // The axis checkbox selects the output. When checked, each result is shown with its
            // four corner points; otherwise the plain text lines queued in _testResultList are
            // shown.
            if (_chkAxis.Checked)
            {
                foreach (var result in _allResults)
                {
                    // Builds one line of the form "text:[x1,y1],[x2,y2],[x3,y3],[x4,y4]", for
                    // example "ABC:[10,20],[30,20],[30,40],[10,40]".
                    string codeInfo = new string(result.data);
                    string P1XY = "[" + string.Format("{0},{1}", result.P1X, result.P1Y) + "]";
                    string P2XY = "[" + string.Format("{0},{1}", result.P2X, result.P2Y) + "]";
                    string P3XY = "[" + string.Format("{0},{1}", result.P3X, result.P3Y) + "]";
                    string P4XY = "[" + string.Format("{0},{1}", result.P4X, result.P4Y) + "]";
                    _textBoxTestData.AppendText(codeInfo + ":"+ P1XY + "," + P2XY + "," + P3XY + "," + P4XY + "\r\n");
                }
            }
            else
            {
                foreach (var text in _testResultList)
                    _textBoxTestData.AppendText(text + "\r\n");
            }


            // Both buffers are emptied whichever one was shown, so entries in the unused buffer
            // are dropped rather than shown on a later call.
            _testResultList.Clear();
            _allResults.Clear();

            // Moving the caret to the end and scrolling keeps the newest lines in view.
            _textBoxTestData.SelectionStart = _textBoxTestData.Text.Length;
            _textBoxTestData.ScrollToCaret();
        }
        /// <summary>
        /// Writes each ROI returned by GetSensorROIs(1), with its id, corner and size, to the debug
        /// log whenever the viewer reports an ROI change.
        /// </summary>
        private void ucLiveViewer1_OnROIChange(object sender, EventArgs e)
        {
            ucLiveViewer1.GetSensorROIs(1).ForEach(r => ZTools.Logger.Debug($"ROI [Id:{r.Id}]:({r.Rect.X},{r.Rect.Y}) w:{r.Rect.Width} h:{r.Rect.Height}"));
        }
        /// <summary>
        /// 实时监控
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            // In continuous mode the Monitor flag is toggled, and its new value decides whether
            // live view is switched on or off, with mode argument 1.
            if (radioBtnContinuous.Checked)
            {
                monitor = 1;
                ToggleRunningStatus(TestType_E.Monitor);
                CoreUIManager.Instance.ExecCommand(
                   CommandBank.TurnOnOffLive (_RunningStatus[TestType_E.Monitor],1));
                pnlDetail.Enabled = true;
            }
            else
            {
                // In trigger mode the Monitor flag is forced back to false below. Live view with
                // mode argument 2 is switched on when Connection.frame is not 1, which also
                // disables pnlDetail, and switched off when frame is 1.
                ToggleRunningStatus(TestType_E.Monitor);
                monitor = 0;
                if (Connection.frame != 1)
                {
                    CoreUIManager.Instance.ExecCommand(
                                     CommandBank.TurnOnOffLive (true,2));
                    pnlDetail.Enabled = false;
                }
                else if (Connection.frame == 1)
                {
                    CoreUIManager.Instance.ExecCommand(
                                     CommandBank.TurnOnOffLive(false,2));
                    pnlDetail.Enabled = true;
                }
                _RunningStatus[TestType_E.Monitor] = false;
            }

            // After a stop, and always after the trigger-mode branch because the flag was just
            // cleared, the live viewer image is cleared.
            if (!_RunningStatus[TestType_E.Monitor])
                SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.Clear());
        }

        /// <summary>
        /// 处理相关操作按钮显示状态
        /// </summary>
        private void UpdateTuningStatus()
        {
            // Each update goes through InvokeIfRequired, so this method can be called from a
            // worker thread. The reading group stays usable only while idle or monitoring, and a
            // running test's button is highlighted in light blue.
            SynchronizeInvoke.InvokeIfRequired(grpBoxReading, c => c.Enabled = IsIdleOrMonitor());
            SynchronizeInvoke.InvokeIfRequired(btnMonitor, c => c.Enabled = IsOperationEnable(TestType_E.Monitor));
            SynchronizeInvoke.InvokeIfRequired(btnReadRate, c => c.Enabled = IsOperationEnable(TestType_E.ReadRate));
            SynchronizeInvoke.InvokeIfRequired(btnMonitor,
                c => c.BackColor = _RunningStatus[TestType_E.Monitor] ? Color.LightBlue : SystemColors.Control);
            SynchronizeInvoke.InvokeIfRequired(btnReadRate,
                c => c.BackColor = _RunningStatus[TestType_E.ReadRate] ? Color.LightBlue : SystemColors.Control);
            // FreezeUIHandler receives true when a test other than monitoring is running. Off the
            // UI thread it is posted asynchronously with BeginInvoke, so it can run after this
            // method returns.
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => { this.FreezeUIHandler?.Invoke(!IsIdleOrMonitor()); }));
            else
                this.FreezeUIHandler?.Invoke(!IsIdleOrMonitor());
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _chkBoxSaveImage_CheckedChanged(object sender, EventArgs e)
        {
            // Returning when the stored setting already matches avoids rewriting the config file,
            // for example when the checkbox is set in code to the stored value.
            if (AppConfig.Instance.SaveImg2PC == this._chkBoxSaveImage.Checked)
                return;
            AppConfig.Instance.SaveImg2PC = this._chkBoxSaveImage.Checked;
            AppConfig.Instance.Save2File();
        }

        /// <summary>
        /// 打开目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnOpenDir_Click(object sender, EventArgs e)
        {
            // The folder is <Personal folder>\<application name>\<device serial>. It is created
            // first so that Explorer opens it instead of failing on a missing path.
            string userDir = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ApplicationName, DeviceSN);
            if (!System.IO.Directory.Exists(userDir))
            {
                System.IO.Directory.CreateDirectory(userDir);
            }
            //打开DEVID文件夹
            System.Diagnostics.Process pro = new System.Diagnostics.Process();
            // Explorer is started with the directory as its argument. Close in the finally block
            // releases only the Process component's resources, not the Explorer window.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("Explorer.exe");
            psi.Arguments = userDir;
            pro.StartInfo = psi;
            try
            {
                pro.Start();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                pro?.Close();
            }
        }

        /// <summary>
        /// 读码参数改变,读码参数配置中，适用于所以控件 
        /// </summary>
        private void ReadingOptChange()
        {
            // ReadingOpt builds the options from the current controls; a null result means nothing
            // is sent.
            var readOpt = ReadingOpt();
            if (readOpt != null)
                CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetReadingOpt(readOpt));
        }

        /// <summary>
        /// 图像获取方式
        /// </summary>
        private void cbxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while controls are filled in code, which stops OnLoadSucc from sending
            // exposure commands when it restores the saved mode.
            if (_IsNoise)
                return;
            // Index 0 shows the sensor-size group in panel3 and sends the fixed-exposure command;
            // index 1 shows the auto group and sends auto exposure. Any other index changes
            // nothing.
            if (cbxImage.SelectedIndex == 0)
            {
                _grpBoxSensorSize.Visible = true;
                _grpAuto.Visible = false;
                panel3.Controls.Clear();
                panel3.Controls.Add(_grpBoxSensorSize);
                CoreUIManager.Instance.ExecCommand(
                    CommandBank.sendExposure());
                // The "ExpMode" entry is updated so the cached parameter map matches the mode just
                // sent; "0" and "1" mirror the combo index.
                CoreUIManager.Instance.DeviceManager.ParamMap["ExpMode"][0] = (0).ToString();
            }
            else if (cbxImage.SelectedIndex == 1)
            {
                _grpBoxSensorSize.Visible = false;
                _grpAuto.Visible = true;
                panel3.Controls.Clear();
                panel3.Controls.Add(_grpAuto);
                CoreUIManager.Instance.ExecCommand(
                    CommandBank.sendAutoExposure());
                CoreUIManager.Instance.DeviceManager.ParamMap["ExpMode"][0] = (1).ToString();
            }
        }

        /// <summary>
        /// 触发模式条件
        /// </summary>
        private void radioBtnTrigger_CheckedChanged(object sender, EventArgs e)
        {
            //判断实时监控是否开启
            if (_RunningStatus[TestType_E.Monitor])
            {
                //设置运行状态为空闲状态
                _RunningStatus[TestType_E.Monitor] = false;
                //发送字段实时监控关闭的命令
                CoreUIManager.Instance.ExecCommand(
                  CommandBank.TurnOnOffLive(false, 1));
            }

            // Trigger mode shows panel4 and sets tri_param to 1. Continuous mode hides panel4,
            // sets tri_param to 0, re-enables pnlDetail and, when Connection.frame is 1, sends
            // live-off with mode argument 2.
            if (radioBtnTrigger.Checked)
            {
                panel4.Visible = true;
                tri_param = 1; //触发模式
                _RunningStatus[TestType_E.Monitor] = false;
            }
            else
            {
                panel4.Visible = false;
                tri_param = 0; //连续模式
                pnlDetail.Enabled = true;
                if (Connection.frame == 1)
                {
                    CoreUIManager.Instance.ExecCommand(
                       CommandBank.TurnOnOffLive(false, 2));
                }
            }

            // Monitor is already false at this point on both branches, so the button takes the
            // normal colour. The read-rate enablement below is read from that colour, so these two
            // calls must stay in this order.
            SynchronizeInvoke.InvokeIfRequired(btnMonitor,
                 c => c.BackColor = _RunningStatus[TestType_E.Monitor] ? Color.LightBlue : SystemColors.Control);
            SynchronizeInvoke.InvokeIfRequired(btnReadRate,
                c => c.Enabled = (btnMonitor.BackColor == Color.LightBlue ? false : true));
            SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.Clear());
            // Keeps the two radio buttons opposite each other.
            radioBtnContinuous.Checked = !radioBtnTrigger.Checked;

        }

        /// <summary>
        /// Runs after a configuration load and copies the cached device parameters into the
        /// controls. Each block checks that its key exists, and most also check that the first
        /// element is not empty. Each block sets _IsNoise around its assignments so the change
        /// handlers do not echo values back to the device.
        /// </summary>
        public override void OnLoadSucc()
        {
            // When read is 1, the detail panel and the read-rate button are re-enabled.
            if(read==1)
            {
                pnlDetail.Enabled = true;
                btnReadRate.Enabled = true;
            }
            
            int minROIId = 1;

            // The returned config is only checked for null; on null the method stops after a
            // console message and leaves every control as it was.
            DeviceConfig config = CoreUIManager.Instance.DeviceManager.ChangingConfig(null);
            if (config == null)
            {
                System.Console.WriteLine("Error");
                return;
            }

            // The viewer's sensor size is fixed here before ROIs are placed on it.
            ucLiveViewer1.SensorSize = new Size(1024, 1280);


            List<ZSensorROI> rois = new List<ZSensorROI>();
            // A "SearchROI" entry whose first element starts with "0" is treated as having no
            // ROIs. Ids are numbered from 1 upward.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("SearchROI") && !CoreUIManager.Instance.DeviceManager.ParamMap["SearchROI"][0].StartsWith("0"))
            {
                _IsNoise = true;
                if (CoreUIManager.Instance.DeviceManager.ParamMap["SearchROI"].Length > 1)
                {
                    // With several entries, each entry has the form "x1_y1_x2_y2" and becomes a
                    // rectangle with width x2-x1 and height y2-y1. For example, "100_200_400_600"
                    // gives Rect(100,200,300,400). Non-numeric fields make Convert.ToInt32 throw.
                    foreach (var roi in CoreUIManager.Instance.DeviceManager.ParamMap["SearchROI"])
                    {
                        string[] boundingBox = roi.Split('_');
                        rois.Add(new ZSensorROI()
                        {
                            Id = minROIId,
                            Rect = new Rectangle(Convert.ToInt32(boundingBox[0]), Convert.ToInt32(boundingBox[1]), Convert.ToInt32(boundingBox[2]) -
                    Convert.ToInt32(boundingBox[0]), Convert.ToInt32(boundingBox[3]) - Convert.ToInt32(boundingBox[1]))
                        });
                        minROIId += 1;
                    }
                }
                else if (CoreUIManager.Instance.DeviceManager.ParamMap["SearchROI"].Length == 1)
                {
                    // With a single entry, the corners are read from fields 1 to 4 and field 0 is
                    // skipped. For example, "1_100_200_400_600" gives Rect(100,200,300,400).
                    string roi = CoreUIManager.Instance.DeviceManager.ParamMap["SearchROI"][0];
                    string[] boundingBox = roi.Split('_');
                    rois.Add(new ZSensorROI()
                    {
                        Id = minROIId,
                        Rect = new Rectangle(Convert.ToInt32(boundingBox[1]), Convert.ToInt32(boundingBox[2]), Convert.ToInt32(boundingBox[3]) -
                    Convert.ToInt32(boundingBox[1]), Convert.ToInt32(boundingBox[4]) - Convert.ToInt32(boundingBox[2]))
                    });
                }
                _IsNoise = false;
            }
            // ROIs are always set, so a missing or disabled "SearchROI" entry clears the viewer's
            // ROIs with an empty list.
            ucLiveViewer1.SetSensorROIs(rois);


            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("Gain") && CoreUIManager.Instance.DeviceManager.ParamMap["Gain"][0] != "")
            {
                _IsNoise = true;
                _numDropGain.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["Gain"][0]);
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("Exposure") && CoreUIManager.Instance.DeviceManager.ParamMap["Exposure"][0] != "")
            {
                _IsNoise = true;
                _numDropExposure.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["Exposure"][0]);
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("ExpMode") && CoreUIManager.Instance.DeviceManager.ParamMap["ExpMode"][0] != "")
            {
                _IsNoise = true;
                // Setting the index while _IsNoise is true makes cbxImage_SelectedIndexChanged
                // return early, so the panel layout is rebuilt here without sending any exposure
                // command.
                cbxImage.SelectedIndex = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["ExpMode"][0]);
                if (cbxImage.SelectedIndex == 0)
                {
                    _grpBoxSensorSize.Visible = true;
                    _grpAuto.Visible = false;
                    panel3.Controls.Clear();
                    panel3.Controls.Add(_grpBoxSensorSize);
                }
                else if (cbxImage.SelectedIndex == 1)
                {
                    _grpBoxSensorSize.Visible = false;
                    _grpAuto.Visible = true;
                    panel3.Controls.Clear();
                    panel3.Controls.Add(_grpAuto);
                }
                _IsNoise = false;
            }

            // "TCPClinet" layout: element 0 is the enable flag, element 2 is the IP address with
            // dashes replaced by dots, and element 3 is the port; element 1 is not used here.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("TCPClinet") && CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][0] != "" &&
                CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][2] != "" && CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][3] != "")
            {
                _IsNoise = true;
                // The client checkbox handler still updates groupBox1 and _ClientEnable before its
                // _IsNoise check; only the device command is skipped.
                checkBoxClient.Checked = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][0]) == 1 ? true : false;
                textBoxIP.Text = CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][2].Replace("-", ".");
                textBoxCPort.Text = CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][3];
                _IsNoise = false;

            }

            // "TCPServer" layout: element 0 is the enable flag and element 2 is the port.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("TCPServer") && CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][0] != "" &&
                CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][2] != "")
            {
                _IsNoise = true;
                checkBoxServer.Checked = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][0]) == 1 ? true : false;
                textBoxSPort.Text = CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][2];
                _IsNoise = false;
            }

            // "AutoExpRange" holds five values in this order: minimum exposure, maximum exposure,
            // minimum gain, maximum gain and target value.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("AutoExpRange") && CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][0] != "")
            {
                _IsNoise = true;
                _expMin.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][0]);
                _expMax.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][1]);
                _GainMin.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][2]);
                _GainMax.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][3]);
                _TargetValue.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["AutoExpRange"][4]);
                _IsNoise = false;
            }

            // Only the key's presence is checked here. The hex boxes are derived from the ASCII
            // trigger texts rather than read from the map.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("TriggerCmd"))
            {
                _IsNoise = true;
                _tbTriggerOnAscii.Text = CoreUIManager.Instance.DeviceManager.ParamMap["TriggerCmd"][0];
                _tbTriggerOffAscii.Text = CoreUIManager.Instance.DeviceManager.ParamMap["TriggerCmd"][1];
                _tbTriggerOnHex.Text = BinaryConverter.AsciiToHex(_tbTriggerOnAscii.Text);
                _tbTriggerOffHex.Text = BinaryConverter.AsciiToHex(_tbTriggerOffAscii.Text);
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("NoReadTime") && CoreUIManager.Instance.DeviceManager.ParamMap["NoReadTime"][0] != "")
            {
                _IsNoise = true;
                _numNoReadTime.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["NoReadTime"][0]);
                _IsNoise = false;
            }

            // Nine "0"/"1" flags in a fixed order map to the symbology checkboxes; any nonzero
            // value counts as checked.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("CodeSelected") && CoreUIManager.Instance.DeviceManager.ParamMap["CodeSelected"][0] != "")
            {
                _IsNoise = true;
                string[] readCode = CoreUIManager.Instance.DeviceManager.ParamMap["CodeSelected"];
                _chk39.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[0]));
                _chk128.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[1]));
                _chkUPC.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[2]));
                _chkEan.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[3]));
                _chk2of5.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[4]));
                _chk93.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[5]));
                _chkDm.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[6]));
                _chkQr.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[7]));
                _chkPdf.Checked = Convert.ToBoolean(Convert.ToInt32(readCode[8]));
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("ErrReadCmd"))
            {
                _IsNoise = true;
                // Element 0 is the enable flag and element 1 is the ASCII error text. The group's
                // enabled state follows the flag and is set after _IsNoise is cleared.
                _chkErrRead.Checked = Convert.ToBoolean(Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["ErrReadCmd"][0]));
                _tbErrorAscii.Text = CoreUIManager.Instance.DeviceManager.ParamMap["ErrReadCmd"][1];
                _tbErrorHex.Text = BinaryConverter.AsciiToHex(_tbErrorAscii.Text);
                _IsNoise = false;
                _groupBoxReadErrorCode.Enabled = _chkErrRead.Checked;
            }

            // "SerialportSet" layout: element 0 is enable, 1 is baud rate, 2 is data bits, 3 is a
            // parity letter and 4 is stop bits. The combos are matched by their item values.
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("SerialportSet") && CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][0] != "")
            {
                _IsNoise = true;
                _chkSerEnable.Checked = Convert.ToBoolean(Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][0]));
                _cusBaudRate.SelectedItem = CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][1];
                _cusDataBit.SelectedItem = CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][2];
                _cusStopBit.SelectedItem = CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][4];
                _grpSerial.Enabled = _chkSerEnable.Checked;
                // Parity letters N, E and O select indices 0, 1 and 2; any other letter leaves the
                // current selection.
                switch (CoreUIManager.Instance.DeviceManager.ParamMap["SerialportSet"][3])
                {
                    case "N":
                        _cusParityBit.SelectedIndex = 0;
                        break;
                    case "E":
                        _cusParityBit.SelectedIndex = 1;
                        break;
                    case "O":
                        _cusParityBit.SelectedIndex = 2;
                        break;
                }
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("DecodeTime") && CoreUIManager.Instance.DeviceManager.ParamMap["DecodeTime"][0] != "")
            {
                _IsNoise = true;
                // Element 0 fills the re-decode time and element 3 the decode time; elements 1 and
                // 2 are not read here.
                _numReDecodeTime.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["DecodeTime"][0]);
                _numDecodeTime.Value = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["DecodeTime"][3]);
                _IsNoise = false;
            }
            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("SwitchLed") && CoreUIManager.Instance.DeviceManager.ParamMap["SwitchLed"][0] != "")
            {
                _IsNoise = true;
                // The LED and aimer toggles are on only when the stored value is exactly 1.
                _togSwiLed.IsOn = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["SwitchLed"][0]) == 1 ? true : false;
                _IsNoise = false;
            }

            if (CoreUIManager.Instance.DeviceManager.ParamMap.ContainsKey("SwitchAimer") && CoreUIManager.Instance.DeviceManager.ParamMap["SwitchAimer"][0] != "")
            {
                _IsNoise = true;
                _togSwiAimer.IsOn = Convert.ToInt32(CoreUIManager.Instance.DeviceManager.ParamMap["SwitchAimer"][0]) == 1 ? true : false;
                _IsNoise = false;
            }
        }

        /// <summary>
        /// 读码率测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadRate_Click(object sender, EventArgs e)
        {
            DoTest(TestType_E.ReadRate);
        }
        /// <summary>
        /// Uses the same numbering as the mode argument of TurnOnOffLive in btnMonitor_Click: 1 for
        /// continuous and 2 for trigger.
        /// </summary>
        private int triggerModeSelect()
        {

            //触发模式选择
            //读码率的时候选择，如果是连续触发选择1，外部触发选择2
            if (this.radioBtnContinuous.Checked == true)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }
        private void DoTest(TestType_E typeE)
        {
            // start is read before the toggle, so it is the requested new state: true when the
            // test was idle and is now starting.
            bool start = !_RunningStatus[typeE];
            ToggleRunningStatus(typeE);
            switch (typeE)
            {
                case TestType_E.ReadRate:
                    // Switches to the second tab before sending the test command with the current
                    // trigger mode.
                    tabControl.SelectedIndex = 1;
                    param = triggerModeSelect();
                    CoreUIManager.Instance.ExecCommand(CommandBank.CtrlReadRateTest(start, param));
                    // The live viewer is cleared only when the test has just been stopped.
                    if (!_RunningStatus[TestType_E.ReadRate])
                        SynchronizeInvoke.InvokeIfRequired(ucLiveViewer1, c => c.Clear());
                    break;
                default:
                    // Any test type other than ReadRate is only logged.
                    Logger.Error("Error typeE");
                    break;
            }
        }

        private void checkBoxClient_CheckedChanged(object sender, EventArgs e)
        {
            // groupBox1 is locked while the client is enabled. This and _ClientEnable are updated
            // even during loads in code, because they come before the _IsNoise check.
            if (checkBoxClient.Checked)
            {
                groupBox1.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
            }
            _ClientEnable = this.checkBoxClient.Checked ? 1 : 0;
            if (_IsNoise)
                return;
            // _IsNoise stays set while the command is sent, so any change handler raised meanwhile
            // returns early instead of sending again.
            _IsNoise = true;
            CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetClient(_ClientEnable,1024, textBoxIP.Text, textBoxCPort.Text));
            CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][0] = (checkBoxClient.Checked ? 1 : 0).ToString();
            _IsNoise = false;
        }

        private void textBoxIP_TextChanged(object sender, EventArgs e)
        {
            // ip is updated on every change, including loads in code. Each later text change,
            // keystrokes included, resends the full client settings.
            ip = textBoxIP.Text;
            if (_IsNoise)
                return;
            _IsNoise = true;
            CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetClient(_ClientEnable, 1024, textBoxIP.Text, textBoxCPort.Text));
            CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][2] = textBoxIP.Text;
            _IsNoise = false;
        }


        private void textBoxCPort_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _IsNoise = true;
            // Unlike ip, _ClientPort is updated only for changes the user makes, not during loads
            // in code.
            _ClientPort = textBoxCPort.Text;
            CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetClient(_ClientEnable, 1024, textBoxIP.Text, textBoxCPort.Text));
            CoreUIManager.Instance.DeviceManager.ParamMap["TCPClinet"][3] = textBoxCPort.Text;
            _IsNoise = false;
        }

        private void checkBoxServer_CheckedChanged(object sender, EventArgs e)
        {
            // groupBoxTCP is locked while the server is enabled. _ServerEnable is updated before
            // the _IsNoise check, so loads in code refresh it without sending anything.
            if (checkBoxServer.Checked)
            {
                groupBoxTCP.Enabled = false;
            }
            else
            {
                groupBoxTCP.Enabled = true;
            }
            _ServerEnable = this.checkBoxServer.Checked ? 1 : 0;
            if (_IsNoise)
                return;
            _IsNoise = true;
            CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetServer(_ServerEnable,1024,textBoxSPort.Text,_ServerReturn));
            CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][0] = (checkBoxServer.Checked ? 1 : 0).ToString();
            _IsNoise = false;
        }

        private void textBoxSPort_TextChanged(object sender, EventArgs e)
        {
            // Every port text change sends the full server settings with the current _ServerEnable
            // and _ServerReturn values, then stores the port in element 2 of "TCPServer".
            if (_IsNoise)
                return;
            _IsNoise = true;
            CoreUIManager.Instance.ExecCommand(
                    CommandBank.SetServer(_ServerEnable,1024, textBoxSPort.Text,_ServerReturn));
            CoreUIManager.Instance.DeviceManager.ParamMap["TCPServer"][2] = textBoxSPort.Text;
            _IsNoise = false;
        }
    }
}
