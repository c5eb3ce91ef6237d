/*
 * A picture box built on UCLiveViewer that draws a lime-green border around the whole control on
 * top of the base painting whenever DecodeSucc is true. It creates four pens and brushes in its
 * constructor and releases them in Dispose. InvalidateOnlyUpdate repaints only when the volatile
 * _isUpdated flag is set, clearing the flag first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IDManager.DAL.Communicate;
using IDManager.Midware.UImageViewer;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace IDManager.View.Main.VideoViewer
{
    internal class UCImagePictureBox : UCLiveViewer
    {
        private const float CODE_FRAME_LINE_WIDTH = 2f;


        #region 캔버스이벤트 및 속성

        public event EventHandler<ImageEventArgs> ImageSelected = (a, c) => { };

        public int Index { get; set; }

        private Pen _successPen;
        private Pen _errorPen;
        private Pen _codePen;
        private Brush _codeBrush;

        /// <summary>
        /// Volatile so a write from another thread is seen by the thread that calls
        /// InvalidateOnlyUpdate.
        /// </summary>
        private volatile bool _isUpdated;

        #endregion

        public float CodeFrameLineWidth
        {
            get => _codePen.Width;
            set
            {
                // After Dispose the pen is null, so setting the width then does nothing.
                if (_codePen != null)
                    _codePen.Width = value;
            }
        }

        public UCImagePictureBox()
        {
            _successPen = new Pen(Brushes.LimeGreen);
            _errorPen = new Pen(Brushes.Red);
            _codePen = new Pen(Brushes.Yellow, CODE_FRAME_LINE_WIDTH);
            _codeBrush = new SolidBrush(Color.Yellow);

            ShowROI = false;
            ShowROIId = false;
            ShowCodeIdx = false;


            // Starts disabled, so WinForms sends the control no mouse input until Enabled is set
            // to true.
            Enabled = false;
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Width and Height shrink by one because a one-pixel rectangle's right and bottom
                // edges sit at X+Width; with Width 200 the edges land at x=0 and x=199, inside the
                // control.
                var frameRect = new RectangleF(0, 0, Width, Height);

                if (DecodeSucc)
                    e.Graphics.DrawRectangle(_successPen, frameRect.X, frameRect.Y, frameRect.Width - 1, frameRect.Height - 1);
            }
            catch (ArgumentException) { }
            catch (ObjectDisposedException) { }
            catch (ExternalException) { }

        }




        #region 마우스 입력 이벤트

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {

            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_successPen != null)
                {
                    _successPen.Dispose();
                    // Nulling each object lets a second Dispose call skip it.
                    _successPen = null;
                }
                if (_errorPen != null)
                {
                    _errorPen.Dispose();
                    _errorPen = null;
                }
                if (_codePen != null)
                {
                    _codePen.Dispose();
                    _codePen = null;
                }
                if (_codeBrush != null)
                {
                    _codeBrush.Dispose();
                    _codeBrush = null;
                }
            }
            base.Dispose(disposing);
        }

        public bool InvalidateOnlyUpdate()
        {
            if (_isUpdated)
            {
                // The flag is cleared first, so a second call with no new update returns false and
                // queues no repaint.
                _isUpdated = false;
                Invalidate();
                return true;
            }
            return false;
        }
    }
}
