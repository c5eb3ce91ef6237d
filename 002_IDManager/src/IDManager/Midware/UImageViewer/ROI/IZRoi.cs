using System;
using System.Drawing;

namespace IDManager.Midware.UImageViewer.ROI
{
    /// <summary>
    /// Base of the regions drawn on the viewer: an id and a rectangle kept inside the allowed
    /// range, with the hit test the viewer uses to move and resize it.
    /// </summary>
    [Serializable]
    public abstract class IZRoi
    {
        protected static readonly Brush _RoiIdBrush = new SolidBrush(Color.DarkOrange);
        protected static readonly Brush _FontBrushID = Brushes.White;
        protected static readonly Font _FontOfString = new Font(FontFamily.GenericSansSerif, 9f);

        // The range the rectangle may occupy; empty means no limit.
        protected Rectangle _MaxROIRange;
        protected Rectangle _rect;

        public int Id { get; set; }

        public Rectangle Rect
        {
            get { return _rect; }
            set { _rect = _MaxROIRange.IsEmpty ? value : Rectangle.Intersect(value, _MaxROIRange); }
        }

        public abstract void Draw(Graphics g, bool bShowRoiID);

        /// <summary>
        /// Where the point lies: on a corner or an edge (within tolerance pixels), inside or out.
        /// </summary>
        public PointArea_E HitTest(Point p, int tolerance)
        {
            Rectangle r = _rect;
            bool left = Math.Abs(p.X - r.Left) <= tolerance, right = Math.Abs(p.X - r.Right) <= tolerance;
            bool top = Math.Abs(p.Y - r.Top) <= tolerance, bottom = Math.Abs(p.Y - r.Bottom) <= tolerance;
            bool inX = r.Left - tolerance <= p.X && p.X <= r.Right + tolerance;
            bool inY = r.Top - tolerance <= p.Y && p.Y <= r.Bottom + tolerance;
            if (!inX || !inY) return PointArea_E.Out;
            if (left && top) return PointArea_E.LeftTop;
            if (right && top) return PointArea_E.RightTop;
            if (left && bottom) return PointArea_E.LeftBottom;
            if (right && bottom) return PointArea_E.RightBottom;
            if (top) return PointArea_E.UpEdge;
            if (bottom) return PointArea_E.BottomEdge;
            if (left) return PointArea_E.LeftEdge;
            if (right) return PointArea_E.RightEdge;
            return PointArea_E.In;
        }
    }
}
