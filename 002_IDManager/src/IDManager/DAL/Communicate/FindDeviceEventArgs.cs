using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace IDManager.DAL.Communicate
{
    /// <summary>
    /// Find device event args.
    /// </summary>
    public class FindDeviceEventArgs : EventArgs
    {
        /// <summary>
        /// Gets coms.
        /// </summary>
        List<Ixtelin.Reader.FindDeviceResp> _deviceResps;
        /// <summary>
        /// Static, so every instance built with a string list shares one list and the last one
        /// constructed wins, whichever instance reads TextDeviceResps.
        /// </summary>
        static List<string> _textDeviceResps;
        /// <summary>
        /// Gets coms.
        /// </summary>
        public List<Ixtelin.Reader.FindDeviceResp> DeviceResps
        {
            get
            {
                return this._deviceResps;
            }
        }
        /// <summary>
        /// Gets coms.
        /// </summary>
        public List<string> TextDeviceResps
        {
            get
            {
                return FindDeviceEventArgs._textDeviceResps;
            }
        }
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="resps"></param>
        public FindDeviceEventArgs(List<Ixtelin.Reader.FindDeviceResp> resps)
        {
            this._deviceResps = resps;
        }

        /// <summary>
        /// Leaves DeviceResps null; listeners tell the two kinds apart by which list is set.
        /// </summary>
        public FindDeviceEventArgs(List<string> resps)
        {
            FindDeviceEventArgs._textDeviceResps = resps;
        }
    }

    /// <summary>
    /// Find group event args.
    /// </summary>
    public class FindGroupEventArgs : EventArgs
    {
        /// <summary>
        /// Gets coms.
        /// </summary>
        private List<Ixtelin.Reader.Net.FindGroupingResp> _groupResps;
        /// <summary>
        /// Gets coms.
        /// </summary>
        public List<Ixtelin.Reader.Net.FindGroupingResp> GroupResps
        {
            get
            {
                return this._groupResps;
            }
        }
        /// <summary>
        /// Construtor.
        /// </summary>
        /// <param name="resps"></param>
        public FindGroupEventArgs(List<Ixtelin.Reader.Net.FindGroupingResp> resps)
        {
            this._groupResps = resps;
        }
    }
}
