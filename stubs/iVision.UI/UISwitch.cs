// Stand-in for the iVision.UI control library, which no package registry serves here: the on/off
// switch of the VS630 tune settings (Active, ActiveText, InActiveText); a click flips it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace iVision.UI
{
    public class UISwitch : Control
    {
        private bool _active;
        private string _activeText = "On";
        private string _inActiveText = "Off";

        public UISwitch()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(75, 29);
        }

        public bool Active
        {
            get => _active;
            set
            {
                if (_active == value) return;
                _active = value;
                Invalidate();
            }
        }

        public string ActiveText
        {
            get => _activeText;
            set { _activeText = value; Invalidate(); }
        }

        public string InActiveText
        {
            get => _inActiveText;
            set { _inActiveText = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Active = !Active;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Parent?.BackColor ?? BackColor);
            var track = new Rectangle(0, 0, Width - 1, Height - 1);
            using (var brush = new SolidBrush(_active ? Color.FromArgb(80, 160, 255) : Color.Silver))
                g.FillRectangle(brush, track);
            int knob = Height - 4;
            int x = _active ? Width - knob - 2 : 2;
            g.FillRectangle(Brushes.White, x, 2, knob, knob);
            var textArea = _active ? new Rectangle(0, 0, Width - knob - 2, Height) : new Rectangle(knob + 2, 0, Width - knob - 2, Height);
            TextRenderer.DrawText(g, _active ? _activeText : _inActiveText, Font, textArea, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
