using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;

namespace IDManager.View.Reading.Tuning
{
    /// <summary>
    /// 初调完成: shows how many codes of each type the tune found, and asks whether the tuned
    /// regions are kept (IsUseROIs).
    /// </summary>
    public class FrmTuneFinish : Form
    {
        public bool IsUseROIs { get; private set; }

        public FrmTuneFinish(List<int> openBankList, BankChannelOpt bankChannelOpt, MultiCodeOpt multiCodeOpt,
            Dictionary<CodeType_E, int> codeCounts, int codeCnt)
        {
            Text = "初调完成";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 260);

            var list = new ListBox { Location = new Point(12, 36), Size = new Size(296, 160), IntegralHeight = false };
            foreach (var item in codeCounts)
                list.Items.Add($"{item.Key}: {item.Value}");
            if (openBankList.Count > 0)
                list.Items.Add("Bank: " + string.Join(",", openBankList));
            var label = new Label { Location = new Point(12, 12), AutoSize = true, Text = $"识别码数: {codeCnt}" };
            var btnUse = new Button { Text = "使用ROI", Location = new Point(132, 212), Size = new Size(84, 30), DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "取消", Location = new Point(224, 212), Size = new Size(84, 30), DialogResult = DialogResult.Cancel };
            btnUse.Click += (s, e) => IsUseROIs = true;
            Controls.AddRange(new Control[] { label, list, btnUse, btnCancel });
            AcceptButton = btnUse;
            CancelButton = btnCancel;
        }
    }
}
