/*
 * A serializable rectangular region with an id, drawn onto a Graphics surface. The constructor
 * stores the id, the maximum range and the rectangle, then sets a zero width or height of _rect to
 * 1. The override draws an orange outline with an optional id label; the plain overload draws a
 * blue outline. Both do nothing for null graphics or a zero-sized rectangle.
 */
using System;
using System.Drawing;

namespace IDManager.Midware.UImageViewer.ROI
{
    [Serializable]
    public class ZRoi :IZRoi
    {
        public Size MinSize = new Size(10,10);

        public ZRoi(int id, Rectangle maxRect, Rectangle roi)
        {
            Id = id;
            _MaxROIRange = maxRect;
            Rect = roi;
            if (_rect.Width == 0)
                _rect.Width = 1;
            if (_rect.Height == 0)
                _rect.Height = 1;
        }

        public override void Draw(Graphics g, bool bShowRoiID)
        {
            if (g == null) return;

            if (Rect.Width == 0 || Rect.Height == 0)
                return;

            g.DrawRectangle(new Pen(Color.DarkOrange, 2), Rect);
            if (bShowRoiID)
            {
                 // The id label sits on a filled 20x20 box anchored at the rectangle's top-left
                 // corner.
                 g.FillRectangle(_RoiIdBrush, new RectangleF(Rect.X, Rect.Y, 20, 20));
                g.DrawString(Id.ToString(), _FontOfString, _FontBrushID, Rect.X, Rect.Y);
            }
        }

        public void Draw(Graphics g)
        {
            if (g == null) return;

            if (Rect.Width == 0 || Rect.Height == 0)
                return;
            g.DrawRectangle(new Pen(Color.Blue, 2), Rect);
        }
    }


}
