// Stand-in for the DevExpress editors, which no package registry serves here: the on/off switch of
// the VS95 reading panel (IsOn, Toggled, and the Properties the designer sets), and the
// HorzAlignment it places its glyph by. A click flips the switch; every change of IsOn raises
// Toggled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far,
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;

    /// <summary>Display settings of a ToggleSwitch; changes redraw the switch outside Begin/EndInit.</summary>
    public class ToggleSwitchProperties : ISupportInitialize
    {
        private readonly Control _owner;
        private int _initCount;
        private string _onText = "On";
        private string _offText = "Off";
        private bool _showText = true;
        private HorzAlignment _glyphAlignment = HorzAlignment.Default;

        internal ToggleSwitchProperties(Control owner) { _owner = owner; }

        public string OnText { get => _onText; set { _onText = value; Changed(); } }

        public string OffText { get => _offText; set { _offText = value; Changed(); } }

        public bool ShowText { get => _showText; set { _showText = value; Changed(); } }

        /// <summary>Where the switch glyph sits when text is shown: Near/Default left, Center, Far right.</summary>
        public HorzAlignment GlyphAlignment { get => _glyphAlignment; set { _glyphAlignment = value; Changed(); } }

        public void BeginInit() { _initCount++; }

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            Changed();
        }

        private void Changed()
        {
            if (_initCount == 0) _owner.Invalidate();
        }
    }

    public class ToggleSwitch : Control
    {
        private bool _isOn;

        public ToggleSwitch()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Properties = new ToggleSwitchProperties(this);
            Size = new Size(95, 24);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToggleSwitchProperties Properties { get; }

        public bool IsOn
        {
            get => _isOn;
            set
            {
                if (_isOn == value) return;
                _isOn = value;
                Invalidate();
                OnToggled(EventArgs.Empty);
            }
        }

        public event EventHandler Toggled;

        protected virtual void OnToggled(EventArgs e) => Toggled?.Invoke(this, e);

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            IsOn = !IsOn;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Parent?.BackColor ?? BackColor);
            string text = _isOn ? Properties.OnText : Properties.OffText;
            bool withText = Properties.ShowText && !string.IsNullOrEmpty(text);
            int glyphWidth = withText ? Math.Min(Width, Height * 2 + 4) : Width;
            int glyphX = 0;
            if (withText && Properties.GlyphAlignment == HorzAlignment.Far) glyphX = Width - glyphWidth;
            else if (withText && Properties.GlyphAlignment == HorzAlignment.Center) glyphX = (Width - glyphWidth) / 2;
            var track = new Rectangle(glyphX, 0, glyphWidth - 1, Height - 1);
            using (var brush = new SolidBrush(_isOn ? Color.FromArgb(80, 160, 255) : Color.Silver))
                g.FillRectangle(brush, track);
            int knob = Height - 4;
            g.FillRectangle(Brushes.White, _isOn ? track.Right - knob - 1 : track.X + 2, 2, knob, knob);
            if (withText)
            {
                Rectangle area = glyphX == 0 ? new Rectangle(glyphWidth, 0, Width - glyphWidth, Height) : new Rectangle(0, 0, glyphX, Height);
                TextRenderer.DrawText(g, text, Font, area, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
