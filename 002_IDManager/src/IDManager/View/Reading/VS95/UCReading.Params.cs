using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;

namespace IDManager.View.Reading.VS95
{
    /// <summary>
    /// The handlers the VS95 designer wires. Each change goes straight to the reader as its text
    /// command and is mirrored into ParamMap at the field positions OnLoadSucc reads; nothing is
    /// sent while _IsNoise is set (controls filled from the reader, which also fills both the
    /// ASCII and the hex box itself).
    /// </summary>
    public partial class UCReading : IUCReading
    {
        /// <summary>
        /// The panel's tasks. Monitor is 0: the status checks treat the zero member as the one
        /// task that may run beside others, and SetAllStatus walks the values 0..9.
        /// </summary>
        private new enum TestType_E
        {
            Monitor = 0,
            Focus,
            AutoTune,
            ReadRate,
            Tact,
            DOF,
            BindLib,
            Detail,
            TuneOpt,
            TargetLib,
        }

        /// <summary>
        /// Sends a command whose values differ from ParamMap[key] and stores the values there.
        /// Equal values (the same change seen by two events of one box) are not sent again.
        /// </summary>
        private void SendParam(string key, string[] values, List<string> cmd)
        {
            if (_IsNoise)
                return;
            var map = CoreUIManager.Instance.DeviceManager.ParamMap;
            if (map.ContainsKey(key) && map[key] != null && map[key].SequenceEqual(values))
                return;
            CoreUIManager.Instance.ExecCommand(cmd);
            map[key] = values;
        }

        private string ParamAt(string key, int index, string dflt)
        {
            var map = CoreUIManager.Instance.DeviceManager.ParamMap;
            return map.ContainsKey(key) && map[key] != null && map[key].Length > index ? map[key][index] : dflt;
        }

        #region 码制
        /// <summary>
        /// Any code-type box sends the nine flags in the reader's order: 39, 128, UPC, EAN, 2of5, 93,
        /// DM, QR, PDF.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            var boxes = new[] { _chk39, _chk128, _chkUPC, _chkEan, _chk2of5, _chk93, _chkDm, _chkQr, _chkPdf };
            int[] flags = boxes.Select(b => b.Checked ? 1 : 0).ToArray();
            SendParam("CodeSelected", flags.Select(f => f.ToString()).ToArray(), CommandBank.SetCodeSelected(flags));
        }

        private void _chkAllSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            // The boxes are set quietly and the nine flags go out once.
            _IsNoise = true;
            foreach (var box in new[] { _chk39, _chk128, _chkUPC, _chkEan, _chk2of5, _chk93, _chkDm, _chkQr, _chkPdf, _chkVer })
                box.Checked = _chkAllSelected.Checked;
            _IsNoise = false;
            _chkAllSelected.Text = _chkAllSelected.Checked ? "全不选" : "全选";
            CheckedChanged(sender, e);
        }
        #endregion

        #region 自动曝光范围
        private void SendAutoExpRange()
        {
            int[] v = { (int)_expMin.Value, (int)_expMax.Value, (int)_GainMin.Value, (int)_GainMax.Value, (int)_TargetValue.Value };
            SendParam("AutoExpRange", v.Select(x => x.ToString()).ToArray(), CommandBank.SetAutoExpRange(v[0], v[1], v[2], v[3], v[4]));
        }

        private void _expMin_TextChanged(object sender, EventArgs e) { SendAutoExpRange(); }

        private void _expMax_TextChanged(object sender, EventArgs e) { SendAutoExpRange(); }

        private void _GainMin_TextChanged(object sender, EventArgs e) { SendAutoExpRange(); }

        private void _GainMax_TextChanged(object sender, EventArgs e) { SendAutoExpRange(); }

        private void _TargetValue_TextChanged(object sender, EventArgs e) { SendAutoExpRange(); }
        #endregion

        #region 解码时间
        /// <summary>
        /// DecodeTime field 0 is the re-decode time and field 3 the decode time (as OnLoadSucc reads
        /// them); fields 1 and 2 go back as the reader gave them.
        /// </summary>
        private void SendDecodeTime()
        {
            int reDecode = (int)_numReDecodeTime.Value, decode = (int)_numDecodeTime.Value;
            int.TryParse(ParamAt("DecodeTime", 1, "0"), out int f1);
            int.TryParse(ParamAt("DecodeTime", 2, "0"), out int f2);
            SendParam("DecodeTime", new[] { reDecode.ToString(), f1.ToString(), f2.ToString(), decode.ToString() },
                CommandBank.SetDecodeTime(reDecode, f1, f2, decode));
        }

        private void _numDecodeTime_ValueChanged(object sender, EventArgs e) { SendDecodeTime(); }

        private void _numDecodeTime_TextChanged(object sender, EventArgs e) { SendDecodeTime(); }

        private void _numReDecodeTime_TextChanged(object sender, EventArgs e) { SendDecodeTime(); }

        private void _numTriInterval_TextChanged(object sender, EventArgs e)
        {
            int val = (int)_numNoReadTime.Value;
            SendParam("NoReadTime", new[] { val.ToString() }, CommandBank.SetNoReadTime(val));
        }
        #endregion

        #region 读取失败/触发命令
        private void SendErrRead()
        {
            int en = _chkErrRead.Checked ? 1 : 0;
            SendParam("ErrReadCmd", new[] { en.ToString(), _tbErrorAscii.Text }, CommandBank.SetErrReadCmd(en, _tbErrorAscii.Text));
        }

        private void _chkErrRead_CheckedChanged(object sender, EventArgs e)
        {
            _groupBoxReadErrorCode.Enabled = _chkErrRead.Checked;
            SendErrRead();
        }

        private void _tbErrorAscii_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.AsciiToHexControl(_tbErrorHex, _tbErrorAscii);
            SendErrRead();
        }

        private void _tbErrorHex_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.HexToAsciiControl(_tbErrorHex, _tbErrorAscii);
            SendErrRead();
        }

        private void SendTriggerCmd()
        {
            SendParam("TriggerCmd", new[] { _tbTriggerOnAscii.Text, _tbTriggerOffAscii.Text },
                CommandBank.SetTriggerCmd(_tbTriggerOnAscii.Text, _tbTriggerOffAscii.Text));
        }

        private void _tbTriggerOnAscii_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.AsciiToHexControl(_tbTriggerOnHex, _tbTriggerOnAscii);
            SendTriggerCmd();
        }

        private void _tbTriggerOnHex_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.HexToAsciiControl(_tbTriggerOnHex, _tbTriggerOnAscii);
            SendTriggerCmd();
        }

        private void _tbTriggerOffAscii_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.AsciiToHexControl(_tbTriggerOffHex, _tbTriggerOffAscii);
            SendTriggerCmd();
        }

        private void _tbTriggerOffHex_TextChanged(object sender, EventArgs e)
        {
            if (_IsNoise)
                return;
            _converter.HexToAsciiControl(_tbTriggerOffHex, _tbTriggerOffAscii);
            SendTriggerCmd();
        }
        #endregion

        #region 串口
        /// <summary>
        /// Sends enable, baud, data bits, parity letter (N/E/O by index) and stop bits.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cusBaudRate.SelectedItem == null || _cusDataBit.SelectedItem == null || _cusStopBit.SelectedItem == null || _cusParityBit.SelectedIndex < 0)
                return;
            int en = _chkSerEnable.Checked ? 1 : 0;
            string parity = new[] { "N", "E", "O" }[Math.Min(_cusParityBit.SelectedIndex, 2)];
            string baud = _cusBaudRate.SelectedItem.ToString(), data = _cusDataBit.SelectedItem.ToString(), stop = _cusStopBit.SelectedItem.ToString();
            SendParam("SerialportSet", new[] { en.ToString(), baud, data, parity, stop },
                CommandBank.SetSerialportSet(en, Convert.ToInt32(baud), Convert.ToInt32(data), parity, Convert.ToInt32(stop)));
        }

        private void _chkSerEnable_CheckedChanged(object sender, EventArgs e)
        {
            _grpSerial.Enabled = _chkSerEnable.Checked;
            SelectedIndexChanged(sender, e);
        }
        #endregion

        #region 帧头/帧尾
        private void HeaderSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            _tbHostHeadHex.Enabled = _tbHostHeadAscii.Enabled = _rbHeadSelf.Checked;
            if (_rbHeadNone.Checked)
                _tbHostHeadHex.Text = "";
            else if (_rbHeadStx.Checked)
                _tbHostHeadHex.Text = "02";
            else if (_rbHeadEsc.Checked)
                _tbHostHeadHex.Text = "1B";
        }

        private void TerminatorSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            _tbHostTermHex.Enabled = _tbHostTermAscii.Enabled = _rbTermSelf.Checked;
            if (_rbTermCr.Checked)
                _tbHostTermHex.Text = "0D";
            else if (_rbTermEtx.Checked)
                _tbHostTermHex.Text = "03";
            else if (_rbTermCrLf.Checked)
                _tbHostTermHex.Text = "0D0A";
        }

        private void _tbHostHeadAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControl(_tbHostHeadHex, _tbHostHeadAscii);
        }

        private void _tbHostHeadHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostHeadHex, _tbHostHeadAscii);
        }

        private void _tbHostTermAscii_TextChanged(object sender, EventArgs e)
        {
            _converter.AsciiToHexControl(_tbHostTermHex, _tbHostTermAscii);
        }

        private void _tbHostTermHex_TextChanged(object sender, EventArgs e)
        {
            _converter.HexToAsciiControl(_tbHostTermHex, _tbHostTermAscii);
        }
        #endregion

        #region 照明/瞄准/网络/界面
        private void _togSwiLed_Toggled(object sender, EventArgs e)
        {
            int val = _togSwiLed.IsOn ? 1 : 0;
            SendParam("SwitchLed", new[] { val.ToString() }, CommandBank.SetLed(val));
        }

        private void _togSwiAimer_Toggled(object sender, EventArgs e)
        {
            int val = _togSwiAimer.IsOn ? 1 : 0;
            SendParam("SwitchAimer", new[] { val.ToString() }, CommandBank.SetAimer(val));
        }

        private void checkBoxTCPReturn_CheckedChanged(object sender, EventArgs e)
        {
            _ServerReturn = checkBoxTCPReturn.Checked ? 1 : 0;
            if (_IsNoise)
                return;
            CoreUIManager.Instance.ExecCommand(CommandBank.SetServer(_ServerEnable, 1024, textBoxSPort.Text, _ServerReturn));
        }

        /// <summary>
        /// Continuous or trigger mode is kept in AppConfig.ScannerMode, from which the constructor
        /// sets the two radio buttons.
        /// </summary>
        private void radioBtnContinuous_CheckedChanged(object sender, EventArgs e)
        {
            radioBtnTrigger.Checked = !radioBtnContinuous.Checked;
            if (AppConfig.Instance.ScannerMode == radioBtnContinuous.Checked)
                return;
            AppConfig.Instance.ScannerMode = radioBtnContinuous.Checked;
            AppConfig.Instance.Save2File();
        }

        private void _cusPicNum_ValueChanged(object sender, EventArgs e)
        {
            _picNum = (int)_cusPicNum.Value;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox3.Enabled = checkBox1.Checked;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            panel8.Enabled = radioButton1.Checked;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            panel7.Enabled = radioButton2.Checked;
        }
        #endregion
    }
}
