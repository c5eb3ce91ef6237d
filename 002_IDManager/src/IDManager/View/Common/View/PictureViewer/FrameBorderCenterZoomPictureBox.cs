/*
 * Picture box that draws a 2-pixel frame in a chosen color over the center-zoomed image, painting
 * it after the base so it sits on top.
 */
using IDManager.ZComponent;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Common.View.PictureViewer
{
    public class FrameBorderCenterZoomPictureBox : CenterZoomPictureBox
    {
        Color _borderColor;

        public Color FrameBorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                // Repaints at once so a new color shows immediately.
                Refresh();
            }
        }

        public FrameBorderCenterZoomPictureBox()
        {
            FrameBorderColor = Color.Transparent;
            // Double buffering keeps these extra repaints from flickering.
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            using (Pen pen = new Pen(FrameBorderColor, 2))
            {
                pe.Graphics.DrawRectangle(pen, ClientRectangle);
            }
        }
    }
}
