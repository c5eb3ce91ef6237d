using System.Reflection;
using System.Windows.Forms;

namespace ZTools
{
    public static class ControlEx
    {
        /// <summary>Turns double buffering of any control on or off (the property is protected).</summary>
        public static void DoubleBuffered(Control control, bool enable)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, enable, null);
        }
    }
}
