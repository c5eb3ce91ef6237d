/*
 * Data holders for a code read result with four corner points, a fixed-size USB report, and a USB
 * device's name and serial number.
 */
using System;

namespace IDManager.DAL.Storage.Configuration
{
    public class CodeResults
    {
        public int ID;
        public char type;
        public int P1X;
        public int P1Y;
        public int P2X;
        public int P2Y;
        public int P3X;
        public int P3Y;
        public int P4X;
        public int P4Y;
        public int success;
        public int timelen;
        public char[] data;
        public double read;
    }

    public class UsbReport
    {
        public char SendId;
        public char DataLen;
        public char AimStart;
        public char AimId;
        public char AimModifier;
        public char HhpId;
        public char HhpModifier;
        public char IsFollowPack;
        /// <summary>
        /// Each report gets its own 56-byte buffer, allocated when the object is constructed.
        /// </summary>
        public Byte[] Data = new Byte[56];
    }

    public class UsbInfo
    {
        public string UsbName;
        public string usbSerialNum;
    }
}
