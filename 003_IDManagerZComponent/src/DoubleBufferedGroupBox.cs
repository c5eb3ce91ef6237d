using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Group box painted through a back buffer, so panels full of controls do not flicker.
    /// </summary>
    public class DoubleBufferedGroupBox : GroupBox
    {
        public DoubleBufferedGroupBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
