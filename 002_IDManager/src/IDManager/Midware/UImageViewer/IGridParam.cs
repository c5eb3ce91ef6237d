/*
 * Holds a grid's division counts, gaps between cells and their limits. The settings dialog bounds
 * its spinners with the limits, writes the user's values back, and calls IsValidAllRegionSize to
 * decide whether OK is enabled and an error icon is shown.
 */
using IDManager.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IDManager.Midware.UImageViewer
{
    public class IGridParam
    {
        /// <summary>
        /// check if region is valid
        /// </summary>
        public bool IsValidAllRegionSize(Size sensorSize)
        {
            // Zero or negative divisions are rejected first, so no empty grid passes the later
            // size checks.
            if (DivH <= 0 || DivV <= 0)
                return false;
            // The cell count is DivH times DivV; for example, 4 by 4 gives 16, which must not
            // exceed MaxAvailableRegionNum.
            if ((DivH * DivV) > MaxAvailableRegionNum)
                return false;
            // N columns need N minimum-width cells plus N-1 gaps; for example, DivH 3 with
            // IntervalH 10 needs 3 minimum widths plus 20.
            int requireWidth = Constants.MinRoiSize.Width * DivH + IntervalH * (DivH - 1);
            if (sensorSize.Width < requireWidth)
                return false;
            int requireHeight = Constants.MinRoiSize.Height * DivV + IntervalV * (DivV - 1);
            if (sensorSize.Height < requireHeight)
                return false;

            return true;
        }

        public int DivH
        {
            get;
            set;
        }

        public int DivV
        {
            get;
            set;
        }

        public int IntervalH
        {
            get;
            set;
        }

        public int IntervalV
        {
            get;
            set;
        }

        public int MaxAvailableRegionNum
        {
            get;
            set;
        }

        public int MaxDivision
        {
            get;
            set;
        }

        public int MinDivision
        {
            get;
            set;
        }
        public int MaxInterval
        {
            get;
            set;
        }
        public int MinInterval
        {
            get;
            set;
        }

        public event EventHandler RegioniSizeValidationUpdated;
    }
}
