/*
 * Holds the settings for one value range of a depth reading, with its title, range limits and two
 * background colors; the constructor sets its scale position to Hight.
 */
using System.Drawing;

namespace IDManager.View.Reading.Depth
{
    public class Segment
    {
        public string Title { get; set; }
        public float MinValue { get; set; }
        public float MaxValue { get; set; }
        public Color BackColor { get; set; }
        public Color GradientBackColor { get; set; }

        public ValueScalePosition ScalePosition { get; set; }

        public Segment()
        {
            ScalePosition = ValueScalePosition.Hight;
        }
    }
}
