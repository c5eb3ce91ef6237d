using System.Windows.Forms;

namespace IDManager.ZComponent
{
    /// <summary>
    /// Picture box that centres its image: at its own size while it fits, shrunk to fit (keeping
    /// its proportions) when it is larger than the box.
    /// </summary>
    public class CenterZoomPictureBox : PictureBox
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            var image = Image;
            var mode = image != null && (image.Width > ClientSize.Width || image.Height > ClientSize.Height)
                ? PictureBoxSizeMode.Zoom
                : PictureBoxSizeMode.CenterImage;
            if (SizeMode != mode)
            {
                SizeMode = mode;
            }
            base.OnPaint(pe);
        }
    }
}
