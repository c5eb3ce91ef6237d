/*
 * Converts rectangles and points between sensor coordinates and a UI drawing area. The scale
 * factors are the draw-area size divided by the sensor size, and they are recomputed whenever
 * either property is set. UI-to-real conversions remove the draw area's offset and then divide;
 * real-to-UI conversions multiply and then add the offset. Until a non-zero sensor size is set,
 * both factors stay 1.
 */
using System.Drawing;
namespace IDManager.Midware.UImageViewer.ROI
{
    class ZScaleHeper
    {
        Size _SensorSize;
        Rectangle _MaxDrawRect;


        public Size SensorSize
        {
            get { return _SensorSize; }
            set{ 
                _SensorSize = value;
                UpdateScale();
            }
        }

        public Rectangle MaxDrawRect
        {
            get { return _MaxDrawRect; }
            set
            {
                _MaxDrawRect = value;
                UpdateScale();
            }
        }


        double _xScale = 1;
        double _yScale = 1;

        public ZScaleHeper(Rectangle maxDrawSize)
        {
            _MaxDrawRect = maxDrawSize;
            UpdateScale();
        }

        void UpdateScale()
        {

            // Both sensor dimensions must be non-zero to avoid dividing by zero; for example, a
            // 640x480 draw area over a 1280x960 sensor gives 0.5 on each axis.
            if (_SensorSize.Width != 0
                && _SensorSize.Height != 0)
            {
                _xScale =(double) _MaxDrawRect.Width / (double) _SensorSize.Width;
                _yScale = (double)_MaxDrawRect.Height / (double)_SensorSize.Height;

            }
            else
            {
                _xScale = 1;
                _yScale = 1;
            }
        }


        public Rectangle UIRect2RealRect(Rectangle uiRect)
        {
          // A zero-sized draw area makes a factor 0, and dividing by it is avoided by returning
          // Rectangle.Empty.
          if (_xScale == 0 || _yScale == 0)
            return Rectangle.Empty;
            // The offset is removed before scaling: with factors of 0.5 and a draw area at
            // (10,10), UI (110,60) maps to real (200,100).
            uiRect.X -= _MaxDrawRect.X;
            uiRect.Y -= _MaxDrawRect.Y;
            return new Rectangle((int)(uiRect.X / _xScale), (int)(uiRect.Y / _yScale), (int)(uiRect.Width / _xScale), (int)(uiRect.Height/ _yScale));
        }

        public Rectangle RealRect2UIRect(Rectangle realRect)
        {
            // The int casts truncate, so a round trip can drift; at scale 0.5, real X 201 becomes
            // UI 100 and maps back to 200.
            Rectangle uiRect =  new Rectangle((int)(realRect.X * _xScale), (int)(realRect.Y *_yScale), (int)(realRect.Width *_xScale), (int) (realRect.Height *_yScale));
            uiRect.X += _MaxDrawRect.X;
            uiRect.Y += _MaxDrawRect.Y;
            return uiRect;
        }
        public Point RealPoint2UIPoint(Point realPoint)
        {
            Point uiPoint = new Point((int)(realPoint.X * _xScale), (int)(realPoint.Y * _yScale));
            uiPoint.X += _MaxDrawRect.X;
            uiPoint.Y += _MaxDrawRect.Y;
            return uiPoint;
        }
        public Point UIPoint2RealPoint(Point uiPoint)
        {
            if (_xScale == 0 || _yScale == 0)
            {
                return new Point(0, 0);
            }
            return new Point((int)(uiPoint.X / _xScale), (int)(uiPoint.Y / _yScale));
        }

        /// <summary>
        /// Static and independent of the instance factors; it scales both position and size by the
        /// given factors and truncates each result.
        /// </summary>
        public static void Scale(ref Rectangle rect,double xScale,double yScale)
        {
            rect = new Rectangle((int) (rect.X*xScale), (int) (rect.Y*yScale), (int) (rect.Width* xScale),
                (int) (rect.Height*yScale));
        }

    }
}
