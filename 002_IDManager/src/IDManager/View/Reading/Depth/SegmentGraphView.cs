using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ixtelin.Reader.Test;

namespace IDManager.View.Reading.Depth
{
    /// <summary>
    /// This holds the result of one depth-of-field test: read rate, stability, focus score and
    /// whether the test finished.
    /// </summary>
    public class DepthTestResult
    {
        /// <summary>
        /// 计分卡测试报告
        /// </summary>
        private RptDoFTest rpt;

        /// <summary>
        /// 测试完成
        /// </summary>
        private const string FLAG_COMPLETED = "F";

        /// <summary>
        /// These are the keys for the bank, rate, stability, focus, ppc and flag fields of a result
        /// record.
        /// </summary>
        private const string INVALIANT_NAME_BANK = "bank";
        private const string INVALIANT_NAME_RATE = "rate";
        private const string INVALIANT_NAME_STABILITY = "stability";
        private const string INVALIANT_NAME_FOCUS = "focus";
        private const string INVALIANT_NAME_PPC = "ppc";
        private const string INVALIANT_NAME_FLAG = "flag";

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return "DOF测试";
            }
        }

        public int ReadRate
        {
            get;
            set;
        }
        public int Stability
        {
            get;
            set;
        }
        public int Focus
        {
            get;
            set;
        }
        public bool Completed
        {
            get;
            set;
        }
    }
    /// <summary>
    /// This draws a horizontal bar split into coloured segments. Each segment has a title above it
    /// and a start value below it, with an optional dashed marker for a measured value. It renders
    /// into an owned bitmap shown by a docked PictureBox.
    /// </summary>
    public class SegmentGraphView : System.Windows.Forms.UserControl
    {
        private const int TITLE_HEIGHT = 15;
        private const int BAR_HEIGHT = 25;
        private const int VALUE_HEIGHT = 15;
        private const int PLOT_SIZE = 8;
        private System.Windows.Forms.PictureBox _pictureBoxGraph;
        public Collection<Segment> Segments { get; private set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public float LabelMaxValue { get; set; }
        public float LabelMinValue { get; set; }
        public float PlotValue { get; set; }
        public string ValueFormat { get; set; }
        public string PlotValueFormat { get; set; }
        [System.ComponentModel.Localizable(true), System.ComponentModel.DefaultValue("")]
        public string Unit { get; set; }
        public bool VisibleMinValue { get; set; }
        public bool VisibleMaxValue { get; set; }
        private readonly System.Drawing.Color PLOT_COLOR = System.Drawing.Color.DarkBlue;
        private readonly System.Drawing.Color PLOT_LABEL_COLOR = System.Drawing.Color.Beige;
        private readonly System.Drawing.Font GRAPH_FONT = new System.Drawing.Font("Tahoma", 7.25f);
        private System.ComponentModel.IContainer components = null;
        public SegmentGraphView()
        {
            InitializeComponent();
            Segments = new Collection<Segment>();
        }
        public void DrawGraph(bool plotDraw)
        {
            float graphWidth = 220f;
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(_pictureBoxGraph.Width, _pictureBoxGraph.Height);
            float graphLeft = 25f;
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                using (System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(this.BackColor))
                {
                    graphics.FillRectangle(solidBrush, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                float segmentMinValue = this.GetSegmentMinValue();
                foreach (Segment segment in Segments)
                {
                    // Segment positions map linearly from [MinValue, MaxValue] onto a fixed
                    // 220-pixel bar starting 25 pixels from the left. With MinValue 0 and MaxValue
                    // 100, a segment starting at 40 sits 88 pixels into the bar. MaxValue equal to
                    // MinValue divides by zero and yields infinite or NaN coordinates.
                    float segmentOffset = graphWidth * (segment.MinValue - MinValue) / (MaxValue - MinValue);
                    System.Drawing.PointF segmentLocation = new System.Drawing.PointF(graphLeft + segmentOffset, 15f);
                    float segmentRange = segment.MaxValue - segment.MinValue;
                    // A zero or reversed segment range is widened to one unit so the bar still
                    // gets a visible width. The centred title further down keeps using the raw
                    // range, so it can sit at the segment start or left of it.
                    if (segmentRange <= 0f)
                    {
                        segmentRange = 1f;
                    }
                    System.Drawing.SizeF segmentSize = new System.Drawing.SizeF(graphWidth * segmentRange / (MaxValue - MinValue), 25f);
                    // Test the gradient colour before it gets overwritten below. Once a segment
                    // has been drawn, its GradientBackColor holds BackColor, so later redraws also
                    // take the blended path.
                    bool isColorBlend = !segment.GradientBackColor.IsEmpty;
                    if (!isColorBlend)
                    {
                        // This writes into the caller's Segment object and does not stay local to
                        // this draw.
                        segment.GradientBackColor = segment.BackColor;
                    }
                    using (System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.RectangleF(segmentLocation, segmentSize), segment.BackColor, segment.BackColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal))
                    {
                        if (isColorBlend)
                        {
                            System.Drawing.Drawing2D.ColorBlend colorBlend = new System.Drawing.Drawing2D.ColorBlend();
                            colorBlend.Colors = new System.Drawing.Color[]
                            {
                                segment.GradientBackColor,
                                System.Drawing.Color.White,
                                segment.GradientBackColor,
                                segment.BackColor
                            };
                            // The positions must match the four colours one to one and run from 0
                            // to 1. The white highlight band lies between 20% and 30% of the
                            // segment width.
                            colorBlend.Positions = new float[]
                            {
                                0f,
                                0.2f,
                                0.3f,
                                1f
                            };
                            linearGradientBrush.InterpolationColors = colorBlend;
                        }
                        // The extra half pixel closes the seam that anti-aliasing leaves between
                        // neighbouring segments.
                        graphics.FillRectangle(linearGradientBrush, segmentLocation.X, segmentLocation.Y, segmentSize.Width + 0.5f, segmentSize.Height);
                    }
                    graphics.DrawString(segment.Title, GRAPH_FONT, System.Drawing.Brushes.Green, graphLeft + segmentOffset + graphWidth * (segment.MaxValue - segment.MinValue) / ((MaxValue - MinValue) * 2f) - graphics.MeasureString(segment.Title, GRAPH_FONT).Width / 2f, (15f - graphics.MeasureString(segment.Title, GRAPH_FONT).Height) / 2f);
                    string text = segment.MinValue.ToString(ValueFormat);
                    // Only the left-most segment gets an open-ended label such as "5～", and only
                    // when the label minimum lies below the plotted range. This shows that values
                    // under MinValue are folded into the first segment.
                    if (segment.MinValue <= segmentMinValue && LabelMinValue < MinValue)
                    {
                        text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}～", LabelMinValue.ToString(ValueFormat));
                    }
                    if (segment.ScalePosition != ValueScalePosition.None)
                    {
                        System.Drawing.SizeF labelSize = graphics.MeasureString(text, GRAPH_FONT);
                        // Labels for Hight segments sit directly under the bar. Other non-None
                        // positions drop one text line lower so close labels do not overlap.
                        float labelOffset = (segment.ScalePosition == ValueScalePosition.Hight) ? 0f : labelSize.Height;
                        graphics.DrawString(text, GRAPH_FONT, System.Drawing.Brushes.Black, graphLeft + segmentOffset - labelSize.Width / 2f, 40f + (15f - labelSize.Height) / 2f + labelOffset);
                    }
                }
                graphics.DrawRectangle(System.Drawing.Pens.Black, graphLeft, 15f, graphWidth, 25f);
                if (VisibleMaxValue)
                {
                    string text = MaxValue.ToString(ValueFormat);
                    // When LabelMaxValue is above the plotted maximum, the right edge reads "～N"
                    // to show that larger values share the last segment.
                    if (MaxValue < LabelMaxValue)
                    {
                        text = string.Format(System.Globalization.CultureInfo.CurrentCulture, "～{0}", LabelMaxValue.ToString(ValueFormat));
                    }
                    graphics.DrawString(text, GRAPH_FONT, System.Drawing.Brushes.Black, graphLeft + graphWidth - graphics.MeasureString(text, GRAPH_FONT).Width / 2f, 40f + (15f - graphics.MeasureString(text, GRAPH_FONT).Height) / 2f);
                }
                if (plotDraw && (!float.IsNaN(PlotValue)))
                {
                    float rectangleHeight = 23f;
                    float plotHalfSize = 4f;
                    // The marker is clamped to [MinValue, MaxValue] so it stays on the bar. Its
                    // label still prints the unclamped PlotValue. With a range of 0 to 100, a
                    // PlotValue of 130 is drawn at the right edge and labelled 130.
                    float clampedValue = System.Math.Min(PlotValue, MaxValue);
                    clampedValue = System.Math.Max(clampedValue, MinValue);
                    System.Drawing.PointF plotPoint = new System.Drawing.PointF(graphLeft + graphWidth * (clampedValue - MinValue) / (MaxValue - MinValue) - plotHalfSize, rectangleHeight);
                    System.Drawing.SizeF plotLabelSize = graphics.MeasureString(PlotValue.ToString(PlotValueFormat), GRAPH_FONT);
                    // In the left half of the range the label goes to the right of the marker.
                    // Past the midpoint it shifts left by its own width plus 8 pixels so it stays
                    // inside the control. This test uses PlotValue, not the clamped value.
                    float labelShift = ((MaxValue - MinValue) / 2f >= PlotValue - MinValue) ? 8f : ((graphics.MeasureString(PlotValue.ToString(PlotValueFormat), GRAPH_FONT).Width + 8f) * -1f);
                    System.Drawing.PointF plotLabelPoint = new System.Drawing.PointF(plotPoint.X + plotHalfSize + labelShift, plotPoint.Y + plotHalfSize - plotLabelSize.Height / 2f);
                    plotLabelPoint.X -= 10f;
                    // The vertical position computed above is replaced, so the value label always
                    // sits in the 15-pixel title strip above the bar.
                    plotLabelPoint.Y = (15f - graphics.MeasureString(PlotValue.ToString(PlotValueFormat), GRAPH_FONT).Height) / 2f;
                    // A zero-width range makes the X coordinate NaN. The dashed line is then
                    // skipped, but the label is still drawn.
                    if (!float.IsNaN(plotPoint.X) && !float.IsNaN(plotPoint.Y))
                    {
                        System.Drawing.Pen dashPen = new System.Drawing.Pen(System.Drawing.Color.Red);
                        dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        using (System.Drawing.Pen linePen = dashPen)
                        {
                            graphics.DrawLine(linePen, plotPoint.X, 0f, plotPoint.X, 80f);
                        }
                    }
                    graphics.DrawString(PlotValue.ToString(PlotValueFormat), GRAPH_FONT, System.Drawing.Brushes.Black, plotLabelPoint.X, plotLabelPoint.Y);
                }
                if (!string.IsNullOrEmpty(Unit))
                {
                    System.Drawing.SizeF unitSize = graphics.MeasureString(Unit, GRAPH_FONT);
                    graphics.DrawString(Unit, GRAPH_FONT, System.Drawing.Brushes.Black, new System.Drawing.PointF(graphWidth - unitSize.Width + 40f, 0f));
                }
            }
            // The previous bitmap is disposed before the new one is assigned so repeated redraws
            // do not hold on to GDI handles.
            if (_pictureBoxGraph.Image != null)
            {
                _pictureBoxGraph.Image.Dispose();
                _pictureBoxGraph.Image = null;
            }
            _pictureBoxGraph.Image = bitmap;
        }
        public void ClearGraph()
        {
            // This clears by painting a fresh bitmap in the background colour, not by setting
            // Image to null, so the picture box keeps its auto-sized dimensions.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(_pictureBoxGraph.Width, _pictureBoxGraph.Height);
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                using (System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(this.BackColor))
                {
                    graphics.FillRectangle(solidBrush, new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
            }
            if (_pictureBoxGraph.Image != null)
            {
                _pictureBoxGraph.Image.Dispose();
                _pictureBoxGraph.Image = null;
            }
            _pictureBoxGraph.Image = bitmap;
        }
        /// <summary>
        /// The smallest segment start identifies the left-most segment for the open-ended label.
        /// With no segments it returns MinValue. The loop is only reached when segments exist, so
        /// float.MaxValue is never returned.
        /// </summary>
        private float GetSegmentMinValue()
        {
            if (Segments.Count == 0)
            {
                return MinValue;
            }
            float minValue = float.MaxValue;
            foreach (Segment segment in Segments)
            {
                minValue = System.Math.Min(minValue, segment.MinValue);
            }
            return minValue;
        }
        protected override void Dispose(bool disposing)
        {
            // GRAPH_FONT is created per instance, so each control releases its own font.
            if (disposing && GRAPH_FONT != null)
            {
                GRAPH_FONT.Dispose();
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            _pictureBoxGraph = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(_pictureBoxGraph)).BeginInit();
            SuspendLayout();
            // 
            // _pictureBoxGraph
            // 
            _pictureBoxGraph.BackColor = System.Drawing.SystemColors.Control;
            _pictureBoxGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            _pictureBoxGraph.Location = new System.Drawing.Point(0, 0);
            _pictureBoxGraph.Margin = new System.Windows.Forms.Padding(2);
            _pictureBoxGraph.Name = "_pictureBoxGraph";
            _pictureBoxGraph.Size = new System.Drawing.Size(175, 34);
            _pictureBoxGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pictureBoxGraph.TabIndex = 0;
            _pictureBoxGraph.TabStop = false;
            // 
            // SegmentGraphView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_pictureBoxGraph);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "SegmentGraphView";
            Size = new System.Drawing.Size(175, 34);
            ((System.ComponentModel.ISupportInitialize)(_pictureBoxGraph)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
