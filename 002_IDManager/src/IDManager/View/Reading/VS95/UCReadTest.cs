using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.DAL.Storage.Configuration;

namespace IDManager.View.Reading.VS95
{
    /// <summary>
    /// 读取率: running totals of a read-rate test, from the result reports the reader sends while
    /// the test runs.
    /// </summary>
    public class UCReadTest : UserControl
    {
        private readonly Label _lbTotal = new Label { AutoSize = true, Location = new Point(12, 12) };
        private readonly Label _lbSucc = new Label { AutoSize = true, Location = new Point(12, 40) };
        private readonly Label _lbRate = new Label { AutoSize = true, Location = new Point(12, 68) };
        private readonly Label _lbTime = new Label { AutoSize = true, Location = new Point(12, 96) };
        private readonly Button _btnClear = new Button { Text = "清除", Location = new Point(12, 128), Size = new Size(75, 26) };

        public int Total { get; private set; }

        public int Success { get; private set; }

        private long _timeSum;

        public UCReadTest()
        {
            Controls.AddRange(new Control[] { _lbTotal, _lbSucc, _lbRate, _lbTime, _btnClear });
            _btnClear.Click += (s, e) => Clear();
            ShowTotals();
        }

        /// <summary>
        /// Adds one report: every code counts as a read, those with success set as good reads.
        /// </summary>
        public void UpdateData(List<CodeResults> results)
        {
            if (results == null)
                return;
            Total += results.Count;
            Success += results.Count(r => r.success != 0);
            _timeSum += results.Sum(r => (long)r.timelen);
            ShowTotals();
        }

        public void Clear()
        {
            Total = Success = 0;
            _timeSum = 0;
            ShowTotals();
        }

        private void ShowTotals()
        {
            _lbTotal.Text = $"读取次数: {Total}";
            _lbSucc.Text = $"成功次数: {Success}";
            _lbRate.Text = $"读取率: {(Total == 0 ? 0 : Success * 100.0 / Total):0.00}%";
            _lbTime.Text = $"平均时间: {(Total == 0 ? 0 : _timeSum / Total)} ms";
        }
    }
}
