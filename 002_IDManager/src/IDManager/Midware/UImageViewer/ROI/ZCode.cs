using System.Drawing;

namespace IDManager.Midware.UImageViewer.ROI
{
    /// <summary>
    /// Outline of one decoded code in image pixels, with the index shown beside it.
    /// </summary>
    public class ZCode
    {
        public int CodeIndex { get; set; }

        public Point[] CodeRect { get; set; }
    }
}
