using System.Collections.Generic;
using System.Windows.Forms;
using IDManager.DAL;
using IDManager.DAL.Storage.Configuration;
using ZTools;

namespace IDManager.View.Reading
{
    /// <summary>
    /// 多码结果: the codes of the reader's latest result report, one line per code.
    /// </summary>
    public class UCMutiCodeResult : UserControl
    {
        private readonly ListBox _listCodes = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public UCMutiCodeResult()
        {
            Controls.Add(_listCodes);
        }

        /// <summary>
        /// Shows the codes the reader reports. A USB handheld's panel has no reader (its codes come
        /// through GlobalEvents), so a null reader leaves the list empty.
        /// </summary>
        public void Initialize(Reader reader)
        {
            if (reader == null)
                return;
            reader.Events.ReceiveCodes += (object sender, ReaderEvents.RptCodeEventArgs args) =>
            {
                if (IsHandleCreated)
                    this.InvokeIfRequired(c => c.ShowCodes(args.Codes1));
            };
        }

        private void ShowCodes(List<CodeResults> codes)
        {
            _listCodes.BeginUpdate();
            _listCodes.Items.Clear();
            foreach (var code in codes)
                _listCodes.Items.Add($"[{code.ID}] {new string(code.data)}");
            _listCodes.EndUpdate();
        }
    }
}
