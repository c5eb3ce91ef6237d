using System;
using System.Windows.Forms;
using IDManager.DAL;

namespace IDManager.View.Reading
{
    /// <summary>
    /// The codes of the reader's latest report, one row each: index, code type, data, bank, ROI
    /// and decode time. Each report replaces the rows of the one before.
    /// </summary>
    public class UCMutiCodeResult : UserControl
    {
        private readonly ListView _list = new ListView();

        public UCMutiCodeResult()
        {
            _list.Dock = DockStyle.Fill;
            _list.View = System.Windows.Forms.View.Details;
            _list.FullRowSelect = true;
            _list.GridLines = true;
            bool en = IDManager.Common.AppConfig.Instance.Lan == "en";
            _list.Columns.Add("No.", 40);
            _list.Columns.Add(en ? "Code type" : "码制", 110);
            _list.Columns.Add(en ? "Data" : "数据", 320);
            _list.Columns.Add("Bank", 50);
            _list.Columns.Add("ROI", 50);
            _list.Columns.Add(en ? "Time(ms)" : "时间(ms)", 70);
            Controls.Add(_list);
        }

        public ListView.ListViewItemCollection Rows => _list.Items;

        public void Initialize(Reader reader)
        {
            if (reader != null)
                reader.Events.ReceiveCodes += Events_ReceiveCodes;
        }

        private void Events_ReceiveCodes(object sender, ReaderEvents.RptCodeEventArgs e)
        {
            // Queued on the window's thread, so the reader's receiving thread never waits on it.
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new Action(() => ShowCodes(e)));
            else
                ShowCodes(e);
        }

        private void ShowCodes(ReaderEvents.RptCodeEventArgs e)
        {
            _list.BeginUpdate();
            _list.Items.Clear();
            int i = 1;
            if (e.Codes != null)
            {
                foreach (var code in e.Codes.Codes)
                {
                    _list.Items.Add(new ListViewItem(new[]
                    {
                        (i++).ToString(),
                        BarcodeHelper.BarcodeName(code.CodeType),
                        code.Code?.ToStringUtf8() ?? "",
                        code.BankId?.ToString() ?? "",
                        code.RoiId?.ToString() ?? "",
                        (code.DecodeTime ?? e.Codes.DecodeTime)?.ToString() ?? "",
                    }));
                }
            }
            else if (e.Codes1 != null)
            {
                foreach (var code in e.Codes1)
                    _list.Items.Add(new ListViewItem(new[] { (i++).ToString(), code.type.ToString(), new string(code.data ?? new char[0]), "", "", code.timelen.ToString() }));
            }
            _list.EndUpdate();
        }
    }
}
