/*
 * Declares three sizing modes numbered 0 to 2, with Off as the default.
 */
using System.Windows.Forms;

namespace IDManager.Midware.UITools
{
    public enum ExtendedPictureBoxSizeMode
    {
        Off,
        Cover,
        Fit,
    }
}
