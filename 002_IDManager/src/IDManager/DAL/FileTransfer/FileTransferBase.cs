using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader;
using Ixtelin.Reader.File;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using ZTools;
using FileInfo = Ixtelin.Reader.File.FileInfo;

namespace IDManager.DAL.FileTransfer
{
    /// <summary>
    /// Sends a file to the device on a worker thread, one transfer at a time. Protobuf readers get
    /// SendFile packages (package 1 carries the FileInfo) and answer each with a SendFileResp before
    /// the next one goes; text readers (firmware with i == 1) get updateFW() and then 128-byte
    /// XMODEM blocks ended by EOT, each answered with ACK. Every answer sets autoEvent.
    /// </summary>
    public class FileTransferBase
    {
        public delegate void OnSendPackage(string sn, Command cmd);

        /// <summary>Set by each answer of the device while a transfer runs.</summary>
        public static AutoResetEvent autoEvent = new AutoResetEvent(false);
        /// <summary>Packages (blocks) sent so far and in all, for the progress of text readers.</summary>
        public static int frameIndex, frameCount;

        public const int PackageSize = 4096;
        private const int XmodemBlock = 128, ReplyTimeoutMs = 5000, Retries = 10;
        private const char Ack = (char)0x06;
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private OnSendPackage _onSendPackage;
        private int _busy;

        public string DeviceSN { get; set; }

        public void RegisterOnSendPackage(OnSendPackage func)
        {
            _onSendPackage += func;
        }

        /// <summary>
        /// Firmware update; md5 goes with the file info when given.
        /// </summary>
        public bool Update(FwUpdateType_E ftype, byte[] md5, string filePath, int i)
        {
            Logger.Info("Update " + ftype + ": " + filePath);
            if (i == 1)
                return Start(filePath, content => SendText(content));
            return SendFile(FileType_E.FtypUpdate, filePath, md5, null);
        }

        public bool SendConfig(string filePath)
        {
            return SendFile(FileType_E.FtypConfig, filePath, null, null);
        }

        public bool SendImage(string filePath)
        {
            return SendFile(FileType_E.FtypImage, filePath, null, null);
        }

        /// <summary>
        /// A picture for the device to decode; the ROIs go in the file info as a packed ReadingOpt.
        /// </summary>
        public bool SendImageTO(string filePath, List<Rect> rois)
        {
            Any ext = null;
            if (rois != null && rois.Count > 0)
            {
                ReadingOpt opt = new ReadingOpt();
                for (int n = 0; n < rois.Count; n++)
                    opt.Rois.Add(new ReadingOpt.Types.ROI { Id = n + 1, Rect = rois[n] });
                ext = Any.Pack(opt);
            }
            return SendFile(FileType_E.FtypImage, filePath, null, ext);
        }

        private bool SendFile(FileType_E type, string filePath, byte[] md5, Any ext)
        {
            return Start(filePath, content =>
            {
                FileInfo info = new FileInfo
                {
                    FileType = type,
                    FileSize = content.Length,
                    FileName = ByteString.CopyFromUtf8(Path.GetFileName(filePath)),
                    ExtInfo = ext,
                };
                if (md5 != null)
                    info.Md5 = ByteString.CopyFrom(md5);
                int count = Math.Max(1, (content.Length + PackageSize - 1) / PackageSize);
                for (int index = 1; index <= count; index++)
                {
                    int offset = (index - 1) * PackageSize;
                    SendFile pkg = new SendFile
                    {
                        FileInfo = index == 1 ? info : null,
                        FilePkg = new FilePackage
                        {
                            Index = index,
                            PkgCnt = count,
                            Data = ByteString.CopyFrom(content, offset, Math.Min(PackageSize, content.Length - offset)),
                        },
                    };
                    autoEvent.Reset();
                    _onSendPackage?.Invoke(DeviceSN, CommandBank.SendFilePkg(pkg));
                    if (!autoEvent.WaitOne(ReplyTimeoutMs))
                    {
                        Logger.Error("SendFile: no answer to package " + index + "/" + count);
                        return;
                    }
                }
            });
        }

        /// <summary>
        /// Text readers: the device's answers arrive as CoreUIManager.cmd_res while file_state is 1.
        /// </summary>
        private void SendText(byte[] content)
        {
            int blocks = Math.Max(1, (content.Length + XmodemBlock - 1) / XmodemBlock);
            frameIndex = 0;
            frameCount = blocks + 1;
            autoEvent.Reset();
            CoreUIManager.file_state = 1;
            CoreUIManager.Instance.ExecCommand(CommandBank.updateFW());
            if (!autoEvent.WaitOne(ReplyTimeoutMs))
            {
                Logger.Error("updateFW: no answer");
                CoreUIManager.file_state = 0;
                return;
            }
            for (int n = 0; n <= blocks; n++)
            {
                List<string> frame = n < blocks ? XmodemFrame(content, n) : CommandBank.sendFinish();
                frameIndex = n + 1;
                int tries = 0;
                do
                {
                    autoEvent.Reset();
                    CoreUIManager.Instance.ExecCommand(frame);
                    if (!autoEvent.WaitOne(ReplyTimeoutMs) || ++tries > Retries)
                    {
                        Logger.Error("XMODEM: no answer to block " + frameIndex);
                        CoreUIManager.file_state = 0;
                        return;
                    }
                } while (CoreUIManager.cmd_res == null || CoreUIManager.cmd_res.IndexOf(Ack) < 0);
            }
        }

        /// <summary>
        /// SOH, block number, its complement, 128 bytes padded with 0x1A, and the byte sum.
        /// </summary>
        private static List<string> XmodemFrame(byte[] content, int n)
        {
            byte[] frame = new byte[XmodemBlock + 4];
            frame[0] = 0x01;
            frame[1] = (byte)(n + 1);
            frame[2] = (byte)(255 - frame[1]);
            byte sum = 0;
            for (int k = 0; k < XmodemBlock; k++)
            {
                int at = n * XmodemBlock + k;
                frame[3 + k] = at < content.Length ? content[at] : (byte)0x1A;
                sum += frame[3 + k];
            }
            frame[XmodemBlock + 3] = sum;
            return new List<string> { Latin1.GetString(frame) };
        }

        private bool Start(string filePath, Action<byte[]> send)
        {
            byte[] content;
            try
            {
                content = File.ReadAllBytes(filePath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                return false;
            }
            if (Interlocked.CompareExchange(ref _busy, 1, 0) != 0)
                return false;
            new Thread(() =>
            {
                try
                {
                    send(content);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.ToString());
                }
                finally
                {
                    _busy = 0;
                }
            }) { IsBackground = true, Name = "File Transfer" }.Start();
            return true;
        }
    }
}
