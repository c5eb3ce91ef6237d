/*
 * Declares eleven positions relative to a region, from None (0) to RightBottom (10).
 */
using System.Windows.Forms;

namespace IDManager.Midware.UImageViewer.ROI
{
	public enum PointArea_E
	{
		None = 0,
		Out,
		In,
		UpEdge,
		LeftEdge,
		RightEdge,
		BottomEdge,
		LeftTop,
		RightTop,
		LeftBottom,
		RightBottom,
	}
}
