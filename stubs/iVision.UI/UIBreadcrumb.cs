// Stand-in for the iVision.UI control library, which no package registry serves here: the step
// bar of the Ethernet wizard header, drawing Items as a row of steps and marking those up to
// ItemIndex.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace iVision.UI
{
    /// <summary>Colour scheme of a control; the wizard header uses its own colours.</summary>
    public enum UIStyle
    {
        Custom,
    }

    public class UIBreadcrumb : Control
    {
        private int _itemIndex;
        private int _itemWidth = 160;
        private int _interval = 1;

        public UIBreadcrumb()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Items = new ItemCollection(this);
        }

        public ItemCollection Items { get; }

        /// <summary>The current step; steps before and at it are drawn as reached.</summary>
        public int ItemIndex
        {
            get => _itemIndex;
            set { _itemIndex = value; Invalidate(); }
        }

        public int ItemWidth
        {
            get => _itemWidth;
            set { _itemWidth = value; Invalidate(); }
        }

        /// <summary>Gap in pixels between two steps.</summary>
        public int Interval
        {
            get => _interval;
            set { _interval = value; Invalidate(); }
        }

        public UIStyle Style { get; set; } = UIStyle.Custom;

        public string TagString { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(Parent?.BackColor ?? BackColor);
            int tip = Height / 2;
            for (int i = 0; i < Items.Count; i++)
            {
                int x = i * (_itemWidth + _interval - tip);
                Point[] shape =
                {
                    new Point(x, 0), new Point(x + _itemWidth - tip, 0), new Point(x + _itemWidth, tip),
                    new Point(x + _itemWidth - tip, Height), new Point(x, Height), new Point(x + (i == 0 ? 0 : tip), tip),
                };
                bool reached = i <= _itemIndex;
                using (var brush = new SolidBrush(reached ? Color.FromArgb(80, 160, 255) : Color.Gainsboro))
                    g.FillPolygon(brush, shape);
                TextRenderer.DrawText(g, Items[i]?.ToString(), Font, new Rectangle(x + tip, 0, _itemWidth - 2 * tip, Height),
                    reached ? Color.White : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>The step captions; changing them redraws the bar.</summary>
        public class ItemCollection : Collection<object>
        {
            private readonly Control _owner;

            internal ItemCollection(Control owner) { _owner = owner; }

            public void AddRange(object[] items)
            {
                foreach (object item in items) Items.Add(item);
                _owner.Invalidate();
            }

            protected override void InsertItem(int index, object item) { base.InsertItem(index, item); _owner.Invalidate(); }

            protected override void SetItem(int index, object item) { base.SetItem(index, item); _owner.Invalidate(); }

            protected override void RemoveItem(int index) { base.RemoveItem(index); _owner.Invalidate(); }

            protected override void ClearItems() { base.ClearItems(); _owner.Invalidate(); }
        }
    }
}
