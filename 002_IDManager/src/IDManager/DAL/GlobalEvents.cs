/*
 * Holds a process-wide set of events for HID data, images, barcode results, terminal replies,
 * image type and connection changes, so code that receives data can notify forms without holding
 * references to them. Each raise method wraps its argument in a new EventArgs object and fires the
 * matching event with a null sender. It does nothing when there are no subscribers. Producers and
 * consumers must use the same instance, normally Instance, for notifications to reach their
 * subscribers.
 */
using System;

namespace IDManager.DAL
{
    public class GlobalEvents
    {
        /// <summary>
        /// The constructor is public, so other instances can be created, and each keeps its own
        /// subscriber lists apart from Instance.
        /// </summary>
        public GlobalEvents() { }
        public static GlobalEvents Instance => Nested._instance;
        /// <summary>
        /// The nested class's static constructor creates the shared instance the first time
        /// Instance is read. The runtime runs it only once, which gives lazy, thread-safe creation.
        /// </summary>
        private class Nested
        {
            static Nested() => _instance = new GlobalEvents();
            internal static GlobalEvents _instance;
        }
         
        /// <summary>
        /// 接收数据事件参数
        /// </summary>
        public class HidDataRecEventArgs : EventArgs
        {
            public byte[] Data {  get; set; }
            public HidDataRecEventArgs(byte[] data)
            {
                this.Data = data;
            }
        }
        public event EventHandler<HidDataRecEventArgs> HidRecData;
        /// <summary>
        /// 接收数据状态
        /// </summary>
        /// <param name="data"></param>
        public void HidRecDataEvent(byte[] data)
        {
            // The byte array is handed on by reference, not copied, so subscribers see any later
            // changes the producer makes to it.
            HidRecData?.Invoke(null, new HidDataRecEventArgs(data));
        }

        /// <summary>
        /// 值变化事件参数
        /// </summary>
        public class HidDataValueChangeEventArgs : EventArgs
        {
            public bool isChange { get; set; }
            public HidDataValueChangeEventArgs(bool change)
            {
                this.isChange = change;
            }
        }
        public event EventHandler<HidDataValueChangeEventArgs> HidRecValueChange;
        /// <summary>
        /// 接收数据状态
        /// </summary>
        /// <param name="data"></param>
        public void HidRecValueChangeEvent(bool data)
        {
            HidRecValueChange?.Invoke(null, new HidDataValueChangeEventArgs(data));
        }

        /// <summary>
        /// Reuses the value-change argument type, with isChange carrying the new terminal
        /// visibility.
        /// </summary>
        public event EventHandler<HidDataValueChangeEventArgs> TerminalVisible;
        /// <summary>
        /// 终端显示状态变化
        /// </summary>
        /// <param name="data"></param>
        public void TermVisibleChangeEvent(bool data)
        {
            TerminalVisible?.Invoke(null, new HidDataValueChangeEventArgs(data));
        }



        /// <summary>
        /// TCP接收到的图片类型事件的事件参数
        /// </summary>
        public class ComImgTypeEventArgs : EventArgs
        {
            public ImgType Type { get; set; }

            public ComImgTypeEventArgs(ImgType type)
            {
                this.Type = type;
            }
        }

        public event EventHandler<ComImgTypeEventArgs> ComImgType;
        /// <summary>
        /// TCP接收到的图片类型事件
        /// </summary>
        /// <param name="type"></param>
        public void ComImgTypeEvent(ImgType type)
        {
            ComImgType?.Invoke(null, new ComImgTypeEventArgs(type));
        }

        /// <summary>
        /// Raised for both connects and disconnects, so handlers must check IsConnected rather than
        /// rely on the event name.
        /// </summary>
        public event EventHandler<DisconnectEventArgs> Disconnect;
        public class DisconnectEventArgs : EventArgs
        {
            /// <summary>
            /// True when the device connected and false when it disconnected.
            /// </summary>
            public bool IsConnected = false;
            public string Sn = "";
            public DisconnectEventArgs(string sn, bool conn)
            {
                Sn = sn;
                IsConnected = conn;
            }
        }
        /// <summary>
        /// 断开连接事件
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="type">true：连接；false：断开</param>
        public void DisconnectEvent(string sn, bool type)
        {
            // For example, DisconnectEvent("A1", false) delivers Sn "A1" with IsConnected false.
            Disconnect?.Invoke(null, new DisconnectEventArgs(sn, type));
        }

        public event EventHandler<TerminalEventArgs> TerminalResp;
        public class TerminalEventArgs : EventArgs
        {
            public byte[] Data;
            public TerminalEventArgs(byte[] data)
            {
                Data = data;
            }
        }
        /// <summary>
        /// 终端返回的数据
        /// </summary>
        /// <param name="data"></param>
        public void TerminalEvent(byte[] data)
        {
            TerminalResp?.Invoke(null, new TerminalEventArgs(data));
        }


        /// <summary>
        /// HID接收到的图像数据事件
        /// </summary>
        public event EventHandler<HidDataRecEventArgs> HidRecImg;

        /// <summary>
        /// HID接收到的图像数据事件
        /// </summary>
        public void HidReceiveImgEvent(byte[] data)
        {
            // Uses the same argument type as HidRecData but a separate event, so image subscribers
            // do not receive plain data packets.
            HidRecImg?.Invoke(null, new HidDataRecEventArgs(data));
        }

        public event EventHandler<HidResultEventArgs> HidRptCode;
        public  class HidResultEventArgs : EventArgs
        {
            public string Result { get; set; }
            public HidResultEventArgs(string result)
            {
                Result = result;
            }
        }
        /// <summary>
        /// HID返回的条码事件
        /// </summary>
        public void HidRptCodeEvent(string code)
        {
            HidRptCode?.Invoke(null, new HidResultEventArgs(code));
        }

        /// <summary>
        /// IsStart passes the flag through unchanged, and this class keeps no record of whether a
        /// picture is in progress.
        /// </summary>
        public event EventHandler<HidIsStartEventArgs> HidPicStart;
        public class HidIsStartEventArgs : EventArgs
        {
            public bool IsStart { get; set; }
            public HidIsStartEventArgs(bool start)
            {
                IsStart = start;
            }
        }
        /// <summary>
        /// 图片信息的开始
        /// </summary>
        public void HidIsStartEvent(bool start)
        {
            HidPicStart?.Invoke(null, new HidIsStartEventArgs(start));
        }

        /// <summary>
        /// The values are set explicitly, so casting a received number gives BMP for 0 and JPG for
        /// 1. Any other number casts to an unnamed ImgType value.
        /// </summary>
        public enum ImgType
        {
            BMP = 0,
            JPG = 1
        }
    }
}
