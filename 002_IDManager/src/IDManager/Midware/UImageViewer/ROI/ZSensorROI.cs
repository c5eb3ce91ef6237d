/*
 * A plain holder that pairs a region id with a rectangle, both as public fields.
 */
using System.Drawing;

namespace IDManager.Midware.UImageViewer.ROI
{
    public class ZSensorROI
    {
        public int Id;

        public Rectangle Rect;
    }


}
