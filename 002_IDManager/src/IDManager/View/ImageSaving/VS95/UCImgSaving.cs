using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Protocol.Base;

namespace IDManager.View.ImageSaving.VS95
{
    /// <summary>
    /// 图像保存 of the VS95 text reader: which images the reader keeps, their format, quality and
    /// count, and the FTP server it sends them to. Each change goes to the reader at once as a text
    /// command; the values shown come from the reader's parameter dump (ParamMap).
    /// </summary>
    public class UCImgSaving : IBaseCtrl
    {
        private readonly CheckBox _chkSucc = new CheckBox { Text = "保存读码成功图像", AutoSize = true, Location = new Point(20, 20) };
        private readonly CheckBox _chkErr = new CheckBox { Text = "保存读码失败图像", AutoSize = true, Location = new Point(20, 50) };
        private readonly ComboBox _cbxFormat = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 80), Width = 120 };
        private readonly NumericUpDown _numQuality = new NumericUpDown { Minimum = 1, Maximum = 100, Location = new Point(120, 110), Width = 120 };
        private readonly ComboBox _cbxSaveMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(120, 140), Width = 120 };
        private readonly NumericUpDown _numCount = new NumericUpDown { Minimum = 0, Maximum = 10000, Location = new Point(120, 170), Width = 120 };
        private readonly TextBox _tbFtpIp = new TextBox { Location = new Point(120, 210), Width = 160 };
        private readonly TextBox _tbFtpName = new TextBox { Location = new Point(120, 240), Width = 160 };
        private readonly TextBox _tbFtpPwd = new TextBox { Location = new Point(120, 270), Width = 160, UseSystemPasswordChar = true };

        /// <summary>Set while controls are filled from the reader, so nothing is sent back.</summary>
        private bool _IsNoise = false;

        public UCImgSaving()
        {
            _cbxFormat.Items.AddRange(new object[] { "BMP", "JPG" });
            _cbxSaveMode.Items.AddRange(new object[] { "本地", "FTP" });
            string[] labels = { "图像格式", "图像质量", "保存方式", "保存数量", "FTP地址", "FTP用户名", "FTP密码" };
            int[] rows = { 80, 110, 140, 170, 210, 240, 270 };
            for (int i = 0; i < labels.Length; i++)
                Controls.Add(new Label { Text = labels[i], AutoSize = true, Location = new Point(20, rows[i] + 3) });
            Controls.AddRange(new Control[] { _chkSucc, _chkErr, _cbxFormat, _numQuality, _cbxSaveMode, _numCount, _tbFtpIp, _tbFtpName, _tbFtpPwd });

            _chkSucc.CheckedChanged += (s, e) => Send("ReadImageSucc", _chkSucc.Checked ? "1" : "0", CommandBank.SetReadImgSucc(_chkSucc.Checked ? 1 : 0));
            _chkErr.CheckedChanged += (s, e) => Send("ReadImageErr", _chkErr.Checked ? "1" : "0", CommandBank.SetReadImgErr(_chkErr.Checked ? 1 : 0));
            _cbxFormat.SelectedIndexChanged += (s, e) => Send("ImageFormat", _cbxFormat.SelectedIndex.ToString(), CommandBank.SetImgFormat(_cbxFormat.SelectedIndex));
            _numQuality.ValueChanged += (s, e) => Send("ImageQuality", _numQuality.Value.ToString(), CommandBank.SetImgQuality((int)_numQuality.Value));
            _cbxSaveMode.SelectedIndexChanged += (s, e) => Send("ImageSaveMode", _cbxSaveMode.SelectedIndex.ToString(), CommandBank.SetImgSaveMode(_cbxSaveMode.SelectedIndex));
            _numCount.ValueChanged += (s, e) => Send("SaveImageCount", _numCount.Value.ToString(), CommandBank.SetImgSaveCount((int)_numCount.Value));
            // The FTP texts go out once the user leaves the box, not on every keystroke.
            _tbFtpIp.Validated += (s, e) => Send("FtpAddress", _tbFtpIp.Text, CommandBank.SetFtpIp(_tbFtpIp.Text));
            _tbFtpName.Validated += (s, e) => Send("FtpAdminerName", _tbFtpName.Text, CommandBank.SetFtpName(_tbFtpName.Text));
            _tbFtpPwd.Validated += (s, e) => Send("FtpAdminerPwd", _tbFtpPwd.Text, CommandBank.SetFtpPwd(_tbFtpPwd.Text));
        }

        private void Send(string key, string value, List<string> cmd)
        {
            if (_IsNoise)
                return;
            var map = CoreUIManager.Instance.DeviceManager.ParamMap;
            // An unchanged text (leaving a box without editing) is not sent again.
            if (map.ContainsKey(key) && map[key] != null && map[key].Length > 0 && map[key][0] == value)
                return;
            CoreUIManager.Instance.ExecCommand(cmd);
            map[key] = new[] { value };
        }

        public override void OnLoadSucc()
        {
            var map = CoreUIManager.Instance.DeviceManager.ParamMap;
            Func<string, string> first = key => map.ContainsKey(key) && map[key] != null && map[key].Length > 0 ? map[key][0] : null;
            Func<string, int, int> num = (key, dflt) => int.TryParse(first(key), out int v) ? v : dflt;
            _IsNoise = true;
            try
            {
                _chkSucc.Checked = num("ReadImageSucc", 0) == 1;
                _chkErr.Checked = num("ReadImageErr", 0) == 1;
                _cbxFormat.SelectedIndex = Math.Min(Math.Max(num("ImageFormat", 0), 0), _cbxFormat.Items.Count - 1);
                _numQuality.Value = Math.Min(Math.Max(num("ImageQuality", 80), 1), 100);
                _cbxSaveMode.SelectedIndex = Math.Min(Math.Max(num("ImageSaveMode", 0), 0), _cbxSaveMode.Items.Count - 1);
                _numCount.Value = Math.Min(Math.Max(num("SaveImageCount", 0), 0), 10000);
                _tbFtpIp.Text = first("FtpAddress") ?? "";
                _tbFtpName.Text = first("FtpAdminerName") ?? "";
                _tbFtpPwd.Text = first("FtpAdminerPwd") ?? "";
            }
            finally
            {
                _IsNoise = false;
            }
        }
    }
}
