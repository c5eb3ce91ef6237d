/*
 * Serializable holder of a window's size and its state (normal, minimized or maximized).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.View.Common.View.PictureViewer
{
    [Serializable()]
    public class PictureViewerFormSettings
    {
        public Size WindowSize { get; set; }

        public FormWindowState WindowState { get; set; }
    }
}
