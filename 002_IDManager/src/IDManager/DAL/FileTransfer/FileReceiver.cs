/*
 * Rebuilds a file from numbered packages that one device sends in order. A package with index 1
 * carries the file info, sets the buffer size and starts a new transfer. Each later package is
 * appended only if its index is the next one expected. When the package whose index equals the
 * package count arrives, the registered callbacks get the whole buffer with the device serial
 * number, and the state resets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Security.Policy;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader.File;

namespace IDManager.DAL.FileTransfer
{
    public class FileReceiver
    {
        public string DeviceSN { get; set; }
        private FileInfo _FileInfo;
        private byte[] _FileContent;

        public delegate void OnFileReceived(FileEventArgs args);
        public OnFileReceived _OnFileReceived;

        /// <summary>
        /// _CurWritePos is the byte offset for the next package's data; _NexPackageIndex is the
        /// package index that will be accepted next, starting at 1.
        /// </summary>
        private int _CurWritePos = 0, _NexPackageIndex = 1;
               
        public FileReceiver(string sn)
        {
            DeviceSN = sn; 
        }

        public void RegisterOnReceiveFile(OnFileReceived func)
        {
            _OnFileReceived += func; 
        }

        public void ReceiveFilePackage(SendFile pkg)
        {
            if (pkg == null || pkg.FilePkg == null)
                return;

            // Index 1 always restarts the transfer, so any partial file still in progress is
            // dropped. A first package without file info is ignored and leaves the old state
            // alone.
            if (pkg.FilePkg.Index == 1)
            {
                if (pkg.FileInfo == null)
                    return;

                _FileInfo = pkg.FileInfo;
                _CurWritePos = 0;
                _NexPackageIndex = 1;
                _FileContent = new byte[_FileInfo.FileSize];
            }

            // Duplicate, skipped or out-of-order packages don't match the expected index and are
            // silently ignored, since there is no reordering.
            if (_NexPackageIndex == pkg.FilePkg.Index)
            { 
                byte[] data = pkg.FilePkg.Data.ToByteArray();
                // With a FileSize of 10 and 4 bytes already written, a 7-byte package fails
                // because 7 > 6. The transfer is then abandoned until the next index 1 arrives.
                if (_FileContent == null || data.Length > _FileContent.Length - _CurWritePos)
                {
                    _NexPackageIndex = 1;
                    _FileContent = null;
                    return;
                }
                data.CopyTo(_FileContent, _CurWritePos);
                _CurWritePos += data.Length;
                _NexPackageIndex++;
                if (pkg.FilePkg.Index == pkg.FilePkg.PkgCnt)
                {
                    _OnFileReceived?.Invoke(new FileEventArgs(DeviceSN, _FileInfo, _FileContent));
                    _NexPackageIndex = 1;
                    _FileContent = null;
                }
            }
        }
    }
}
