/*
 * Declares two viewer modes: Normal is 0 and the default, and Capture is 1.
 */
namespace IDManager.View.Common.View.PictureViewer {
    public enum PictureModeType {
        Normal,
        Capture,
    }
}
