using System;
using System.Drawing;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;

namespace IDManager.View.Bank
{
    /// <summary>
    /// The symbologies of one bank: each code's enable flag and length limits, and its detail
    /// options through CodeDetailForm. The edits are made on a copy and go into the bank's CodeOpt
    /// only on OK.
    /// </summary>
    public class FrmSymbology : Form
    {
        private const int COL_NAME = 0, COL_ENABLE = 1, COL_MIN = 2, COL_MAX = 3, COL_DETAIL = 4;

        private readonly int _bankIdx;
        private readonly CodeOpt _codeOpt;
        private readonly CodeOpt _work;
        private readonly DataGridView _grid = new DataGridView();

        public FrmSymbology(int bankIdx, CodeOpt codeOpt)
        {
            _bankIdx = bankIdx;
            _codeOpt = codeOpt;
            _work = codeOpt.Clone();
            bool en = AppConfig.Instance.Lan == "en";

            Text = (en ? "Code detail setting - Bank " : "条码详细设置 - 库 ") + bankIdx;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(560, 500);

            _grid.SetBounds(12, 12, 536, 436);
            _grid.AllowUserToAddRows = _grid.AllowUserToDeleteRows = _grid.AllowUserToResizeRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = en ? "Code type" : "码制", ReadOnly = true, FillWeight = 40 });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = en ? "Enable" : "启用", FillWeight = 15 });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = en ? "Min length" : "最小长度", FillWeight = 15, ValueType = typeof(int) });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = en ? "Max length" : "最大长度", FillWeight = 15, ValueType = typeof(int) });
            _grid.Columns.Add(new DataGridViewButtonColumn { HeaderText = en ? "Detail" : "详细", Text = "...", UseColumnTextForButtonValue = true, FillWeight = 15 });
            foreach (DataGridViewColumn col in _grid.Columns)
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            foreach (CodeItemOpt code in _work.Codes)
            {
                int row = _grid.Rows.Add(BarcodeHelper.BarcodeName(code.CodeTypeE), code.Enable ?? false,
                    code.MinLen ?? 0, code.MaxLen ?? 0);
                _grid.Rows[row].Tag = code;
            }
            _grid.CellContentClick += Grid_CellContentClick;
            _grid.DataError += (s, e) => e.Cancel = true;

            Button ok = new Button { Text = en ? "OK" : "确定", Bounds = new Rectangle(392, 462, 75, 26) };
            Button cancel = new Button { Text = en ? "Cancel" : "取消", Bounds = new Rectangle(473, 462, 75, 26), DialogResult = DialogResult.Cancel };
            ok.Click += Ok_Click;
            Controls.AddRange(new Control[] { _grid, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != COL_DETAIL) return;
            CodeItemOpt code = (CodeItemOpt)_grid.Rows[e.RowIndex].Tag;
            if (code.DetailOpt == null)
            {
                MessageBox.Show(this, AppConfig.Instance.Lan == "en" ? "This code has no detail settings." : "该码制没有详细设置。");
                return;
            }
            using (CodeDetailForm frm = new CodeDetailForm(code.CodeTypeE, code, _bankIdx))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Takes the grid into the copy and the copy into the bank. A negative length, or a minimum
        /// above the maximum, keeps the dialog open.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                int min = Convert.ToInt32(row.Cells[COL_MIN].Value), max = Convert.ToInt32(row.Cells[COL_MAX].Value);
                if (min < 0 || min > max)
                {
                    MessageBox.Show(this, string.Format(AppConfig.Instance.Lan == "en"
                        ? "{0}: the lengths must not be negative, the minimum not above the maximum"
                        : "{0}: 长度不能为负，最小长度不能大于最大长度", row.Cells[COL_NAME].Value));
                    return;
                }
                CodeItemOpt code = (CodeItemOpt)row.Tag;
                code.Enable = Convert.ToBoolean(row.Cells[COL_ENABLE].Value);
                code.MinLen = min;
                code.MaxLen = max;
            }
            _codeOpt.Codes.Clear();
            _codeOpt.Codes.Add(_work.Codes);
            DialogResult = DialogResult.OK;
        }
    }
}
