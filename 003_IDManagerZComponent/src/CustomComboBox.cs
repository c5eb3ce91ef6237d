using System.ComponentModel;
using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Combo box that, while <see cref="ReadOnly"/>, shows its selection but lets the user neither
    /// drop it down nor change it by keys or wheel.
    /// </summary>
    public class CustomComboBox : ComboBox
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        [DefaultValue(false)]
        public bool ReadOnly { get; set; }

        protected override void WndProc(ref Message m)
        {
            if (ReadOnly && (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONDBLCLK))
            {
                Focus();
                return;
            }
            base.WndProc(ref m);
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            return ReadOnly || base.ProcessKeyEventArgs(ref m);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var handled = e as HandledMouseEventArgs;
            if (ReadOnly && handled != null)
            {
                handled.Handled = true;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnDropDown(System.EventArgs e)
        {
            if (ReadOnly)
            {
                DroppedDown = false;
                return;
            }
            base.OnDropDown(e);
        }
    }
}
