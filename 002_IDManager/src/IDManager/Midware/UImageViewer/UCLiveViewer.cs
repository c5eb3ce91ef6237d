using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IDManager.Common;
using IDManager.DAL.Protocol.Base;
using IDManager.DAL.Storage.Configuration;
using IDManager.Midware.UImageViewer.ROI;

namespace IDManager.Midware.UImageViewer
{
    /// <summary>
    /// Image view of the reader's sensor with the regions of interest and the outlines of decoded
    /// codes drawn over it. While ShowROI is set the user draws a region by dragging on the image,
    /// moves or resizes one by dragging it or its edges, and removes one with a right click; each
    /// such change raises <see cref="ROIChanged"/>. Regions and outlines are in sensor pixels
    /// (<see cref="SensorSize"/>, or the image size while that is empty).
    /// With IsScale set the wheel zooms about the cursor and IsFit fits the image to the view;
    /// otherwise the image is laid out by SizeMode.
    /// </summary>
    public class UCLiveViewer : PictureBox
    {
        private const int HIT_TOLERANCE = 4;

        private Image _image;
        private readonly List<ZSensorROI> _rois = new List<ZSensorROI>();
        private readonly List<ZCode> _codes = new List<ZCode>();
        private Size _sensorSize;
        private bool _drawMask, _isFit, _isScale, _showCodeIdx, _showDetectROI, _showROI = true, _showROIId;
        private float _zoom = 1f;
        private PointF _origin;

        // The region being drawn, moved or resized, in view pixels.
        private ZSensorROI _editTarget;
        private PointArea_E _editArea;
        private Point _dragStart;
        private Rectangle _dragFrom;
        private ZRoi _editRoi;

        public event EventHandler ROIChanged;

        [DefaultValue(false)]
        public bool DrawMask { get { return _drawMask; } set { _drawMask = value; Invalidate(); } }

        [DefaultValue(false)]
        public bool IsFit { get { return _isFit; } set { _isFit = value; Invalidate(); } }

        [DefaultValue(false)]
        public bool IsScale { get { return _isScale; } set { _isScale = value; Invalidate(); } }

        [DefaultValue(false)]
        public bool ShowCodeIdx { get { return _showCodeIdx; } set { _showCodeIdx = value; Invalidate(); } }

        // Draws the bounding box of each decoded code as well as its outline.
        [DefaultValue(false)]
        public bool ShowDetectROI { get { return _showDetectROI; } set { _showDetectROI = value; Invalidate(); } }

        [DefaultValue(true)]
        public bool ShowROI { get { return _showROI; } set { _showROI = value; Invalidate(); } }

        [DefaultValue(false)]
        public bool ShowROIId { get { return _showROIId; } set { _showROIId = value; Invalidate(); } }

        public Size SensorSize { get { return _sensorSize; } set { _sensorSize = value; Invalidate(); } }

        // Set while outlines of decoded codes are shown.
        [Browsable(false)]
        public bool DecodeSucc { get; protected set; }

        public void FitImg()
        {
            _isFit = true;
            Invalidate();
        }

        /// <summary>Shows a copy of the image; the caller keeps its own.</summary>
        public void SetImage(Image image, bool clearCodes = true)
        {
            ShowImage(image == null ? null : new Bitmap(image), clearCodes);
        }

        /// <summary>Shows a frame from the reader: raw 8-bit grey, or BMP/JPEG bytes.</summary>
        public void SetImage(ZImage image, bool clearCodes = true)
        {
            if (image == null || !image.IsValidImage())
            {
                return;
            }
            Image bitmap = image.ImageFormat == Ixtelin.Reader.File.ImgFormat_E.ImgFmtRaw
                ? ZTools.ImageTool.ByteToGrayBitmap(image.ImageData, image.Width, image.Height)
                : ZTools.ImageTool.BytesToImage(image.ImageData);
            if (bitmap != null)
            {
                ShowImage(bitmap, clearCodes);
            }
        }

        private void ShowImage(Image image, bool clearCodes)
        {
            Image old = _image;
            _image = image;
            old?.Dispose();
            if (clearCodes)
            {
                _codes.Clear();
                DecodeSucc = false;
            }
            Invalidate();
        }

        public void SetPolygon(Ixtelin.Reader.RptCode codes)
        {
            var list = new List<ZCode>();
            if (codes != null)
            {
                for (int i = 0; i < codes.Codes.Count; i++)
                {
                    var position = codes.Codes[i].CodePosition;
                    if (position != null && position.Points.Count > 0)
                    {
                        list.Add(new ZCode { CodeIndex = i + 1, CodeRect = position.Points.Select(p => new Point(p.X, p.Y)).ToArray() });
                    }
                }
            }
            SetCodes(list);
        }

        public void SetPolygon(List<CodeResults> codes)
        {
            SetCodes(codes?.Select((c, i) => new ZCode
            {
                CodeIndex = i + 1,
                CodeRect = new[] { new Point(c.P1X, c.P1Y), new Point(c.P2X, c.P2Y), new Point(c.P3X, c.P3Y), new Point(c.P4X, c.P4Y) },
            }).ToList());
        }

        public void SetCodes(List<ZCode> codes)
        {
            _codes.Clear();
            if (codes != null)
            {
                _codes.AddRange(codes.Where(c => c?.CodeRect != null && c.CodeRect.Length > 0));
            }
            DecodeSucc = _codes.Count > 0;
            Invalidate();
        }

        /// <summary>Removes the image and the code outlines; the regions stay.</summary>
        public void Clear()
        {
            ShowImage(null, true);
        }

        /// <summary>Copies of the regions whose id is at least minId, in sensor pixels.</summary>
        public List<ZSensorROI> GetSensorROIs(int minId = 0)
        {
            return _rois.Where(r => r.Id >= minId).Select(r => new ZSensorROI { Id = r.Id, Rect = r.Rect }).ToList();
        }

        public void SetSensorROIs(List<ZSensorROI> rois)
        {
            _rois.Clear();
            if (rois != null)
            {
                _rois.AddRange(rois.Select(r => new ZSensorROI { Id = r.Id, Rect = r.Rect }));
            }
            Invalidate();
        }

        // Size of what is shown, in sensor pixels.
        private Size ContentSize
        {
            get
            {
                if (!_sensorSize.IsEmpty && _sensorSize.Width > 0 && _sensorSize.Height > 0)
                    return _sensorSize;
                return _image?.Size ?? Size.Empty;
            }
        }

        // Where the content lies in the view.
        private RectangleF ContentRect()
        {
            Size content = ContentSize;
            Rectangle client = ClientRectangle;
            if (content.Width <= 0 || content.Height <= 0)
            {
                return RectangleF.Empty;
            }
            if (_isScale && !_isFit)
            {
                return new RectangleF(_origin, new SizeF(content.Width * _zoom, content.Height * _zoom));
            }
            if (_isScale || SizeMode == PictureBoxSizeMode.Zoom)
            {
                float scale = Math.Min((float)client.Width / content.Width, (float)client.Height / content.Height);
                var size = new SizeF(content.Width * scale, content.Height * scale);
                return new RectangleF((client.Width - size.Width) / 2, (client.Height - size.Height) / 2, size.Width, size.Height);
            }
            switch (SizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return client;
                case PictureBoxSizeMode.CenterImage:
                    return new RectangleF((client.Width - content.Width) / 2f, (client.Height - content.Height) / 2f, content.Width, content.Height);
                default:
                    return new RectangleF(PointF.Empty, content);
            }
        }

        private ZScaleHeper Scaler(RectangleF contentRect)
        {
            return new ZScaleHeper(Rectangle.Round(contentRect)) { SensorSize = ContentSize };
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            RectangleF contentRect = ContentRect();
            ZScaleHeper scaler = Scaler(contentRect);
            if (_image != null)
            {
                g.DrawImage(_image, contentRect);
            }

            if (_showROI)
            {
                var viewRects = _rois.Where(r => r != _editTarget).Select(r => new { r.Id, Rect = scaler.RealRect2UIRect(r.Rect) }).ToList();
                if (_drawMask && viewRects.Count > 0)
                {
                    using (var mask = new Region(contentRect))
                    using (var brush = new SolidBrush(Color.FromArgb(96, Color.Black)))
                    {
                        viewRects.ForEach(r => mask.Exclude(r.Rect));
                        g.FillRegion(brush, mask);
                    }
                }
                viewRects.ForEach(r => new ZRoi(r.Id, Rectangle.Empty, r.Rect).Draw(g, _showROIId));
                _editRoi?.Draw(g);
            }

            using (var pen = new Pen(Color.LimeGreen, 2))
            using (var detectPen = new Pen(Color.Yellow, 1))
            {
                foreach (ZCode code in _codes)
                {
                    Point[] points = code.CodeRect.Select(scaler.RealPoint2UIPoint).ToArray();
                    if (points.Length > 1)
                        g.DrawPolygon(pen, points);
                    if (_showDetectROI)
                    {
                        g.DrawRectangle(detectPen, Rectangle.FromLTRB(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y)));
                    }
                    if (_showCodeIdx)
                    {
                        g.DrawString(code.CodeIndex.ToString(), Font, Brushes.LimeGreen, points[0]);
                    }
                }
            }
            base.OnPaint(pe);
        }

        private ZSensorROI FindRoi(Point p, ZScaleHeper scaler, out PointArea_E area)
        {
            for (int i = _rois.Count - 1; i >= 0; i--)
            {
                area = new ZRoi(_rois[i].Id, Rectangle.Empty, scaler.RealRect2UIRect(_rois[i].Rect)).HitTest(p, HIT_TOLERANCE);
                if (area != PointArea_E.Out)
                {
                    return _rois[i];
                }
            }
            area = PointArea_E.Out;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            RectangleF contentRect = ContentRect();
            if (!_showROI || contentRect.IsEmpty || _editRoi != null)
            {
                return;
            }
            ZScaleHeper scaler = Scaler(contentRect);
            PointArea_E area;
            ZSensorROI hit = FindRoi(e.Location, scaler, out area);
            if (e.Button == MouseButtons.Right)
            {
                if (hit != null)
                {
                    _rois.Remove(hit);
                    Invalidate();
                    ROIChanged?.Invoke(this, EventArgs.Empty);
                }
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (hit != null)
            {
                _editTarget = hit;
                _editArea = area;
                _dragFrom = scaler.RealRect2UIRect(hit.Rect);
            }
            else if (contentRect.Contains(e.Location) && _rois.Count < Constants.MaxRoiCount)
            {
                _editTarget = null;
                _editArea = PointArea_E.RightBottom;
                _dragFrom = new Rectangle(e.Location, Size.Empty);
            }
            else
            {
                return;
            }
            _dragStart = e.Location;
            _editRoi = new ZRoi(hit?.Id ?? 0, Rectangle.Round(contentRect), _dragFrom);
            Capture = true;
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            RectangleF contentRect = ContentRect();
            if (_editRoi == null)
            {
                PointArea_E area = PointArea_E.Out;
                if (_showROI && !contentRect.IsEmpty)
                    FindRoi(e.Location, Scaler(contentRect), out area);
                Cursor = CursorFor(area);
                return;
            }
            Rectangle bounds = Rectangle.Round(contentRect);
            Rectangle moved = Drag(_dragFrom, _editArea, e.X - _dragStart.X, e.Y - _dragStart.Y);
            if (_editArea == PointArea_E.In)
            {
                // A moved region stops at the border instead of shrinking.
                moved.X = Math.Max(bounds.Left, Math.Min(moved.X, bounds.Right - moved.Width));
                moved.Y = Math.Max(bounds.Top, Math.Min(moved.Y, bounds.Bottom - moved.Height));
            }
            _editRoi = new ZRoi(_editRoi.Id, bounds, moved);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_editRoi == null)
            {
                return;
            }
            Rectangle sensorRect = Scaler(ContentRect()).UIRect2RealRect(_editRoi.Rect);
            bool changed = sensorRect.Width >= Constants.MinRoiSize.Width && sensorRect.Height >= Constants.MinRoiSize.Height
                && (_editTarget == null || _editTarget.Rect != sensorRect);
            if (changed)
            {
                if (_editTarget != null)
                    _editTarget.Rect = sensorRect;
                else
                    _rois.Add(new ZSensorROI { Id = _rois.Count == 0 ? 1 : _rois.Max(r => r.Id) + 1, Rect = sensorRect });
            }
            _editRoi = null;
            _editTarget = null;
            Capture = false;
            Invalidate();
            if (changed)
            {
                ROIChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            RectangleF rect = ContentRect();
            if (!_isScale || rect.IsEmpty || e.Delta == 0)
            {
                return;
            }
            float zoom = rect.Width / ContentSize.Width;
            float next = Math.Max(0.05f, Math.Min(32f, zoom * (e.Delta > 0 ? 1.25f : 0.8f)));
            _origin = new PointF(e.X - (e.X - rect.X) * next / zoom, e.Y - (e.Y - rect.Y) * next / zoom);
            _zoom = next;
            _isFit = false;
            Invalidate();
        }

        private static Rectangle Drag(Rectangle r, PointArea_E area, int dx, int dy)
        {
            int left = r.Left, top = r.Top, right = r.Right, bottom = r.Bottom;
            if (area == PointArea_E.In || area == PointArea_E.LeftEdge || area == PointArea_E.LeftTop || area == PointArea_E.LeftBottom)
                left += dx;
            if (area == PointArea_E.In || area == PointArea_E.RightEdge || area == PointArea_E.RightTop || area == PointArea_E.RightBottom)
                right += dx;
            if (area == PointArea_E.In || area == PointArea_E.UpEdge || area == PointArea_E.LeftTop || area == PointArea_E.RightTop)
                top += dy;
            if (area == PointArea_E.In || area == PointArea_E.BottomEdge || area == PointArea_E.LeftBottom || area == PointArea_E.RightBottom)
                bottom += dy;
            return Rectangle.FromLTRB(Math.Min(left, right), Math.Min(top, bottom), Math.Max(left, right), Math.Max(top, bottom));
        }

        private static Cursor CursorFor(PointArea_E area)
        {
            switch (area)
            {
                case PointArea_E.In: return Cursors.SizeAll;
                case PointArea_E.LeftTop:
                case PointArea_E.RightBottom: return Cursors.SizeNWSE;
                case PointArea_E.RightTop:
                case PointArea_E.LeftBottom: return Cursors.SizeNESW;
                case PointArea_E.UpEdge:
                case PointArea_E.BottomEdge: return Cursors.SizeNS;
                case PointArea_E.LeftEdge:
                case PointArea_E.RightEdge: return Cursors.SizeWE;
                default: return Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _image?.Dispose();
                _image = null;
            }
            base.Dispose(disposing);
        }
    }
}
