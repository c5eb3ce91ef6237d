using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZTools;

namespace IDManager.DAL.Communicate.USB
{
    /// <summary>
    /// Sorts what a USB handheld sends into replies, decoded codes and pictures.
    /// HID: an input report (0x02; its data without the id) holds the payload length at [0], a
    /// 3-byte AIM symbology id at [1..3] (zero for anything but a decoded code), the payload from
    /// [4], and in its last byte 1 when the message goes on in the next report (ConnectionManager
    /// .portInbyte reads the same layout with the id in front).
    /// COM: the bytes as they come. A message that starts with "BM" (BMP, size in bytes 2-5) or
    /// FF D8 (JPEG, up to FF D9) is a picture and is raised as HidRecImg once complete; a decoded
    /// code is raised as HidRptCode; anything else is a reply: a HID one goes to the terminal
    /// (TerminalResp) and is handed back to the caller.
    /// </summary>
    public class HidDataReceiver
    {
        /// <summary>1 from a trigger until its result (code or picture) has arrived.</summary>
        public static int trigFinished = 0;

        private readonly List<byte> _message = new List<byte>();
        private readonly List<byte> _image = new List<byte>();
        private GlobalEvents.ImgType _imageType;
        private bool _inImage;
        private byte[] _comData;

        /// <summary>
        /// One HID input report; returns the reply it completes, or null.
        /// </summary>
        public byte[] AppendData(byte[] data)
        {
            if (data == null || data.Length < 5)
                return null;
            int len = Math.Min(data[0], data.Length - 4);
            _message.AddRange(data.Skip(4).Take(len));
            if (data[data.Length - 1] == 1)
                return null;
            byte[] msg = _message.ToArray();
            _message.Clear();
            if (data[1] != 0)
            {
                RaiseCode(msg);
                return null;
            }
            if (AppendImage(msg, StartOfImage(msg)))
                return null;
            GlobalEvents.Instance.TerminalEvent(msg);   // the USB terminal shows each reply, as the serial path does
            return msg;
        }

        /// <summary>
        /// Bytes from the serial port; true when they belong to a picture of the given type.
        /// Other bytes are kept for AppendComData.
        /// </summary>
        public bool AppendImgData(byte[] buf, GlobalEvents.ImgType type)
        {
            _comData = null;
            if (buf == null || buf.Length == 0)
                return false;
            GlobalEvents.ImgType? start = StartOfImage(buf);
            if (AppendImage(buf, start == type ? start : null))
                return true;
            _comData = buf;
            return false;
        }

        /// <summary>
        /// The serial bytes kept by AppendImgData: a reply, or null when they were a decoded code
        /// (a trigger was running and they hold no ACK/ENQ item ends).
        /// </summary>
        public byte[] AppendComData()
        {
            byte[] data = _comData;
            _comData = null;
            if (data != null && trigFinished == 1 && !data.Contains((byte)0x06) && !data.Contains((byte)0x05))
            {
                RaiseCode(data);
                return null;
            }
            return data;
        }

        private static void RaiseCode(byte[] data)
        {
            trigFinished = 0;
            GlobalEvents.Instance.HidRptCodeEvent(Encoding.UTF8.GetString(data).TrimEnd('\r', '\n', '\0'));
        }

        private static GlobalEvents.ImgType? StartOfImage(byte[] data)
        {
            if (data.Length >= 6 && data[0] == (byte)'B' && data[1] == (byte)'M')
                return GlobalEvents.ImgType.BMP;
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xD8)
                return GlobalEvents.ImgType.JPG;
            return null;
        }

        private bool AppendImage(byte[] data, GlobalEvents.ImgType? start)
        {
            if (!_inImage)
            {
                if (start == null)
                    return false;
                _inImage = true;
                _imageType = start.Value;
                _image.Clear();
                GlobalEvents.Instance.HidIsStartEvent(true);
            }
            _image.AddRange(data);
            if (ImageComplete())
            {
                byte[] img = _image.ToArray();
                _image.Clear();
                _inImage = false;
                trigFinished = 0;
                Logger.Debug("HidDataReceiver image " + img.Length);
                GlobalEvents.Instance.HidReceiveImgEvent(img);
            }
            return true;
        }

        private bool ImageComplete()
        {
            int n = _image.Count;
            if (_imageType == GlobalEvents.ImgType.BMP)
                return n >= 6 && n >= BitConverter.ToInt32(new[] { _image[2], _image[3], _image[4], _image[5] }, 0);
            return n >= 4 && _image[n - 2] == 0xFF && _image[n - 1] == 0xD9;
        }
    }
}
