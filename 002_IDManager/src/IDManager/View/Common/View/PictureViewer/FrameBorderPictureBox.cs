/*
 * Picture box that draws a two-pixel frame in a settable color over its image. Setting the color
 * repaints at once, and transparent leaves no visible frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Common.View.PictureViewer
{
    public class FrameBorderPictureBox : PictureBox
    {
        private Color _borderColor;
        public Color FrameBorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                _borderColor = value;
                // Refresh repaints immediately, so the new border shows without waiting for
                // another invalidation.
                this.Refresh();
            }
        }

        public FrameBorderPictureBox()
        {
            // The color is set before DoubleBuffered, so this first Refresh runs before buffering
            // is enabled.
            this.FrameBorderColor = Color.Transparent;
            this.DoubleBuffered = true;
        }

        public void ClearFrameBorderColor()
        {
            this.FrameBorderColor = Color.Transparent;
        }

        /// <summary>
        /// Clears only when the current color equals the argument and leaves any other color in
        /// place.
        /// </summary>
        public void ClearFrameBorderColor(Color color)
        {
            if (this.FrameBorderColor.Equals(color))
            {
                this.ClearFrameBorderColor();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base paint runs first, so the border is drawn on top of the image.
            base.OnPaint(pe);
            using (Pen pen = new Pen(this.FrameBorderColor, 2))
            {
                pe.Graphics.DrawRectangle(pen, this.ClientRectangle);
            }
        }
    }
}
