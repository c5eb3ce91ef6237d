/*
 * Serializable settings container holding one WindowFormSettings, created at construction.
 */
using System;
using IDManager.ZComponent;

namespace IDManager.View.Main.VideoViewer
{
    [Serializable]
    public class VideoViewerSettings
    {
        public WindowFormSettings FormSettings { get; set; }
        public VideoViewerSettings()
        {
            // Starts non-null so callers can use FormSettings at once; the public setter can
            // replace it.
            FormSettings = new WindowFormSettings();
        }
    }
}
