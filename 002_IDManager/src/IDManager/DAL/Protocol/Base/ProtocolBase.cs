/*
 * Frames commands for a byte-stream protocol, parses them back, and decodes two image payload
 * layouts. Pack turns a Command into one frame: 0x5A 0x5A head, four flag bytes, an optional
 * 10-byte serial number, type and index bytes, an optional 3-byte length, a one-byte header
 * checksum, the payload with a 16-bit checksum, and a 0xA5 tail. ParseFrom and ParseFrom1 scan a
 * received buffer for such frames and step forward one byte at a time past bad input. Both report
 * through a ParseResult how far they consumed and how much an incomplete frame still needs. Test
 * runs one Command through Pack and ParseFrom1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZTools;

namespace IDManager.DAL.Protocol.Base
{
    public class ProtocolBase
    {
        #region Encoding
        /// <summary>
        /// Shared by Pack and both parsers, so the serial number is written and read with the same
        /// UTF-8 encoding.
        /// </summary>
        private static UTF8Encoding mEncoding = new UTF8Encoding();
        #endregion

        #region Pack
        /// <summary>
        /// Returns null for a null command. Pack also writes into cmd.Flag, OR-ing in the HasData
        /// and HasSN bits when a payload or a 10-character serial number is present, so the
        /// caller's Command is changed by the call.
        /// </summary>
        public static byte[] Pack(Command cmd)
        {
            if (cmd == null)
                return null;
            int dataLen = (cmd.DataPart == null) ? 0 : cmd.DataPart.Length;
            // The SN field is 10 bytes; any other length sends no SN (and no HasSN flag).
            int deviceSNLen = (cmd.SerialNumber == null || cmd.SerialNumber.Length != 10) ? 0 : 10;

            if (dataLen > 0)
                cmd.Flag |= (int)Command.FlagBit_E.HasData;

            if (deviceSNLen > 0)
                cmd.Flag |= (int)Command.FlagBit_E.HasSN;

            // Frame size is head 2, flag 4, SN 0 or 10, type 1, index 1, length 3 when data
            // exists, header checksum 1, then data, a 2-byte data checksum when data exists, and
            // tail 1. With no SN and no data this is 10, the minimum the parsers wait for. With a
            // 10-character SN and 6 data bytes it is 2+4+10+1+1+3+1+6+2+1 = 31.
            int totalLen = 2 + 4 + deviceSNLen + 1 + 1 + (dataLen > 0 ? 3 : 0) + 1 + dataLen
                           + (dataLen > 0 ? 2 : 0) + 1;
            byte[] buf = null;
            buf = new byte[totalLen];
            int startIdx = 0; 

            buf[startIdx++] = 0x5a;
            buf[startIdx++] = 0x5a;

            //flag
            buf[startIdx++] = (byte)(cmd.Flag >> 24);
            buf[startIdx++] = (byte)(cmd.Flag >> 16); 
            // The third flag byte carries the top byte of the data length instead of bits 8 to 15
            // of Flag. The parsers read it back as flagLen and shift it into bits 24 to 31 of the
            // length, so those Flag bits never reach the wire.
            buf[startIdx++] = (byte)(dataLen >> 24);
            buf[startIdx++] = (byte)(cmd.Flag); 
            //SN
            if(deviceSNLen > 0)
            { 
                // Encodes 10 characters at the current offset; the length test above guarantees
                // the serial number has exactly that many.
                mEncoding.GetBytes(cmd.SerialNumber, 0, deviceSNLen, buf, startIdx);
                startIdx += deviceSNLen;
            }

            //cmd type
            buf[startIdx++] = cmd.CmdType;

            //cmd index
            buf[startIdx++] = cmd.CmdIndex;

            //data length
            if (dataLen > 0)
            {
                Logger.Debug("*******Data dataLen24: " + dataLen);
                // Lower three bytes of the length, most significant first; together with the byte
                // in the flag area they form a 32-bit length.
                buf[startIdx++] = (byte)((dataLen >> 16) & 0xFF);
                Logger.Debug("*******Data dataLen16: " + dataLen);
                buf[startIdx++] = (byte)((dataLen >> 8) & 0xFF);
                Logger.Debug("*******Data dataLen8: " + dataLen);
                buf[startIdx++] = (byte)((dataLen) & 0xFF);
                Logger.Debug("*******Data dataLen: " + dataLen);
            }

            // The header checksum covers everything after the two head bytes up to here: flag, SN,
            // type, index and length bytes. Only its low byte is stored. With no SN and no data,
            // startIdx is 8 here, so 6 bytes are summed.
            int tmpLen = startIdx - 2;
            //head check sum, excluding the 2 byte head
            buf[startIdx++] = (byte)CheckSum.GetCheckSum(buf, 2, tmpLen);

            //data
            if (dataLen > 0)
            { 
                cmd.DataPart.CopyTo(buf, startIdx);

                startIdx += dataLen;

                //data check sum
                uint chkSum = CheckSum.GetCheckSum(cmd.DataPart, 0, dataLen);

                // The data checksum is stored big-endian as its low 16 bits, matching the parsers'
                // two-byte compare against the sum masked with 0xFFFF.
                buf[startIdx++] = (byte)(chkSum >> 8);

                buf[startIdx++] = (byte)(chkSum);
            }

            //tail
            buf[startIdx++] = 0xa5;

            return buf;
        }
        #endregion 

        #region ParseResult
        /// <summary>
        /// Carries parse state out of ParseFrom and ParseFrom1 to the caller. The parsers reset its
        /// fields at the start of each call or frame attempt, so it holds only the outcome of the
        /// latest call.
        /// </summary>
        public  class ParseResult
        {
            /// <summary>
            /// ParseFrom sets this true once a frame's header checksum matches and clears it at the
            /// next frame attempt; ParseFrom1 only ever clears it.
            /// </summary>
            private bool _ReceivedHeadPart = false;
            public bool ReceivedHeadPart
            {
                get { return _ReceivedHeadPart; }
                set { _ReceivedHeadPart = value; }
            }

            /// <summary>
            /// Offset in the buffer passed to the parser up to which bytes were consumed, either as
            /// whole frames or skipped while resynchronising. A frame that was cut short starts at
            /// this offset.
            /// </summary>
            private int _ProcessedDataLen = 0;
            public int ProcessedDataLen
            {
                get { return _ProcessedDataLen; }
                set { _ProcessedDataLen = value; }
            }

            /// <summary>
            /// Full head-to-tail length of the frame whose payload had not all arrived when parsing
            /// stopped; zero when no such frame ended the scan.
            /// </summary>
            private int _NeededPayloadLen = 0;
            public int NeededPayloadLen
            {
                get { return _NeededPayloadLen; }
                set { _NeededPayloadLen = value; }
            }
        }
        #endregion

        #region Unpack
        /// <summary>
        /// Returns null for a null or empty buffer, leaving result untouched; otherwise returns the
        /// frames decoded from offset 0 on. Offsets restart at 0 on each call, so the buffer must
        /// begin with bytes not yet consumed.
        /// </summary>
        public static List<Command> ParseFrom(byte[] revBuf, ref ParseResult result)
        {
            if (revBuf == null || revBuf.Length == 0)
                return null;

            List<Command> cmdList = new List<Command>();
            result.ProcessedDataLen = 0;
                        
            int dataPartLen = 0;
            // Counts the bytes from ProcessedDataLen to the end of the buffer; every length test
            // below compares against it rather than against an absolute index.
            int revBufLen = revBuf.Length;
            Logger.Debug("Receive Data Len: " + revBufLen);
            // 10 bytes is the smallest possible frame, so when fewer remain the scan ends and
            // leaves them unconsumed.
            while (revBufLen >= 10)
            {
                var tmpIndex = result.ProcessedDataLen;
                result.ReceivedHeadPart = false;
                result.NeededPayloadLen = 0;
                //head 0x5a5a
                if (revBuf[tmpIndex++] == 0x5a && revBuf[tmpIndex++] == 0x5a)
                {
                    string snContent = string.Empty;
                    dataPartLen = 0;
                    UInt32 tempDataPartLen = 0;

                    // Bytes 2, 3 and 5 of the frame form the flag (bits 31-24, 23-16 and 7-0).
                    // Byte 4 is kept apart as the top byte of the payload length, mirroring Pack.
                    UInt32 flag = (UInt32)revBuf[tmpIndex++] << 24;
                    flag += (UInt32)revBuf[tmpIndex++] << 16;

                    Byte flagLen = revBuf[tmpIndex++];

                    flag += (UInt32)revBuf[tmpIndex++];

                    // The mask is a long constant, so only bit 31 of the flag can match; that bit
                    // means a 10-byte serial number follows. A frame without it is not accepted,
                    // and the scan steps past its first byte.
                    if ((flag & 0xFFFFFFFF80000000) != 0)
                    {
                        byte snLen = 10;
                        // Needs 10 header bytes plus the SN in what remains. Otherwise the scan
                        // stops with the frame start unconsumed, so the frame can be retried once
                        // more bytes arrive.
                        if (revBufLen >= 10 + snLen)
                        {
                            snContent = mEncoding.GetString(revBuf, tmpIndex, snLen);
                            // The serial number is accepted when no device SN is known, when it
                            // matches, or when the command type byte right after it is 0x34.
                            if (string.IsNullOrEmpty(CoreUIManager.Instance.DeviceSN) || snContent.Equals(CoreUIManager.Instance.DeviceSN) || revBuf[tmpIndex + snLen] == 0x34)
                            {
                                tmpIndex += snLen;
                            }
                            else
                            {
                                if (snContent.Equals(CoreUIManager.Instance.DeviceSN))
                                {
                                    Logger.Debug("error sn: " + snContent);
                                    goto End;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        goto End;
                    }

                    byte cmdType = revBuf[tmpIndex++];
                    Logger.Debug("000" + cmdType);
                    byte cmdIndex = revBuf[tmpIndex++];

                    // Bit 30 means a length field is present. The test asks for the 3 length
                    // bytes, the header checksum and the tail beyond the bytes read so far.
                    if ((flag & 0x40000000) != 0)
                    {
                        if (revBufLen >= (tmpIndex - result.ProcessedDataLen + 5))
                        {
                            Logger.Debug("******* dadd: " + flagLen);
                            // Example: flagLen 0 and length bytes 0x00 0x01 0x00 give 0x000100 =
                            // 256 payload bytes.
                            tempDataPartLen += (uint)flagLen << 24;
                            Logger.Debug("******* dlen24: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++] << 16;
                            Logger.Debug("******* dlen16: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++] << 8;
                            Logger.Debug("******* dlen8: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++];
                            Logger.Debug("******* dlen: " + tempDataPartLen);
                            // The fixed indices 18 to 21 are the three length bytes and the header
                            // checksum of a frame at offset 0 that carries an SN: 2 head + 4 flag
                            // + 10 SN + type + index = 18.
                            Logger.Debug("18: " + revBuf[18] + " 19: " + revBuf[19] + " 20: " + revBuf[20] + " 21: " + revBuf[21]);
                        }
                        else
                        {
                            Logger.Debug("break: "+ revBufLen + " tmpIndex "+ tmpIndex + " ProcessedDataLen "+ result.ProcessedDataLen);
                            break;
                        }

                    }

                    // Recomputes the header checksum from the flag bytes up to the byte before the
                    // stored checksum, as Pack did. A mismatch drops only one byte, so a head
                    // inside the bad bytes can still be found.
                    byte chkSum1 = (byte)CheckSum.GetCheckSum(revBuf, result.ProcessedDataLen + 2,
                        tmpIndex - result.ProcessedDataLen - 2);
                    if (chkSum1 != revBuf[tmpIndex++])
                    {
                        Logger.Debug("chkSum1 error: " + chkSum1 + " revBuf "+ revBuf[tmpIndex-1] + " tmpIndex "+tmpIndex);
                        goto Sync;
                    }
                    result.ReceivedHeadPart = true;
                    // tmpIndex is now just past the header checksum, so adding 1 for the tail
                    // gives the frame length without payload. For the 31-byte frame traced in
                    // Pack, 22 header bytes + 1 = 23, and adding 2 + 6 below gives 31.
                    int commandLen = tmpIndex - result.ProcessedDataLen + 1;
                    byte[] datagram = null;
                    // A zero length, whether bit 30 is clear or the field holds 0, means no
                    // payload and no data checksum follow. This matches Pack, which writes neither
                    // when the data part is empty.
                    if (tempDataPartLen != 0)
                    {
                        dataPartLen = (int)tempDataPartLen;
                        commandLen += 2 + dataPartLen;
                        if (revBufLen >= commandLen)
                        {
                            var preIndex = tmpIndex;
                            tmpIndex += dataPartLen;
                            UInt32 checkSum = (UInt32)revBuf[tmpIndex++] << 8;
                            checkSum += (UInt32)revBuf[tmpIndex++];
                            // The two stored checksum bytes are big-endian and are compared with
                            // the low 16 bits of the sum over the payload.
                            if (checkSum != (CheckSum.GetCheckSum(revBuf, preIndex, dataPartLen) & 0xFFFF))
                            {
                                Logger.Debug("checkSum error: " + checkSum);
                                goto Sync;
                            }

                            datagram = new byte[dataPartLen];
                            Array.Copy(revBuf, preIndex, datagram, 0, dataPartLen);
                        }
                        else
                        {
                            // The payload is incomplete, so report the total frame size and stop
                            // with ProcessedDataLen still at the frame start. The whole frame can
                            // then be parsed again once more bytes are present.
                            result.NeededPayloadLen = commandLen;
                            break;
                        }
                    }
                    //tail
                    if (revBuf[tmpIndex++] != 0xA5)
                    {
                        Logger.Debug("revBuf error: " + revBuf[tmpIndex -1]);
                        goto Sync;
                    }
                      
                    // Only frames whose head, header checksum, payload checksum and tail all match
                    // reach here; DataPart stays null for frames without payload.
                    cmdList.Add(new Command(false) {
                                         CmdIndex = cmdIndex, 
                                         CmdType = cmdType, 
                                         Flag = (int)flag, 
                                         SerialNumber = snContent,
                                         DataPart = datagram,
                                        });

                    // Consume the whole frame so the next pass starts at the byte after its tail.
                    result.ProcessedDataLen += commandLen;
                    revBufLen -= commandLen;

                    continue;
                }

            // Shared resync path for bad heads, a missing SN bit and checksum or tail failures:
            // step one byte forward and try again.
            End:
            Sync:
                result.ProcessedDataLen++;
                revBufLen--;
            }

            Logger.Debug("Rev Command Count: " + cmdList.Count + "datalen:" + result.ProcessedDataLen);
            return cmdList; 
        }

        /// <summary>
        /// Same frame scan and ParseResult rules as ParseFrom. Here header checksum, payload
        /// checksum and tail failures all take the End path without logging, ReceivedHeadPart is
        /// never set true, and the payload bounds test comes before any payload read.
        /// </summary>
        public static List<Command> ParseFrom1(byte[] revBuf, ref ParseResult result)
        {
            if (revBuf == null || revBuf.Length == 0)
                return null;

            List<Command> cmdList = new List<Command>();
            result.ProcessedDataLen = 0;
            
            int revBufLen = revBuf.Length;
            Logger.Debug("Receive Data Len: " + revBufLen );
            while (revBufLen >= 10)
            {
                var tmpIndex = result.ProcessedDataLen;
                result.ReceivedHeadPart = false;
                result.NeededPayloadLen = 0;
                //head 0x5a5a
                if (revBuf[tmpIndex++] == 0x5a && revBuf[tmpIndex++] == 0x5a)
                {
                    string sn = string.Empty;
                    byte snLen = 0;
                    UInt32 tempDataPartLen = 0;

                    UInt32 flag = (UInt32)revBuf[tmpIndex++] << 24;                    
                    flag += (UInt32)revBuf[tmpIndex++] << 16;

                    Byte flagLen = revBuf[tmpIndex++];

                    flag += (UInt32)revBuf[tmpIndex++];

                    if ((flag & 0xFFFFFFFF80000000) != 0)
                    {
                        snLen = 10;
                        if (revBufLen >= 10 + snLen)
                        {
                            sn = mEncoding.GetString(revBuf, tmpIndex, snLen);
                            if (string.IsNullOrEmpty(CoreUIManager.Instance.DeviceSN) || sn.Equals(CoreUIManager.Instance.DeviceSN) || revBuf[tmpIndex+ snLen] == 0x34)
                            {
                                tmpIndex += snLen;
                            }
                            else
                            {
                                if (sn.Equals(CoreUIManager.Instance.DeviceSN))
                                {
                                    Logger.Debug("error sn: " + sn);
                                    goto End;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        goto End;
                    }

                    byte cmdType = revBuf[tmpIndex++];
                    Logger.Debug("000" + cmdType);
                    byte cmdIndex = revBuf[tmpIndex++];

                    if ((flag & 0x40000000) != 0)
                    {
                        if (revBufLen >= (tmpIndex - result.ProcessedDataLen + 5))
                        {
                            Logger.Debug("******* dadd: " + flagLen);
                            tempDataPartLen += (uint)flagLen << 24;
                            Logger.Debug("******* dlen24: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++] << 16;
                            Logger.Debug("******* dlen16: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++] << 8;
                            Logger.Debug("******* dlen8: " + tempDataPartLen);
                            tempDataPartLen += (UInt32)revBuf[tmpIndex++];
                            Logger.Debug("******* dlen: " + tempDataPartLen);
                            Logger.Debug("18: " + revBuf[18] + " 19: " + revBuf[19] + " 20: " + revBuf[20] + " 21: " + revBuf[21]);
                        }
                        else
                        {
                            Logger.Debug("break: " + revBufLen + " tmpIndex " + tmpIndex + " ProcessedDataLen " + result.ProcessedDataLen);
                            break;
                        }
                    }

                    byte chkSum1 = (byte)CheckSum.GetCheckSum(revBuf, result.ProcessedDataLen + 2, 
                        tmpIndex - result.ProcessedDataLen - 2 );
                    if (chkSum1 != revBuf[tmpIndex++])
                    {
                        Logger.Debug("chkSum1 error: " + chkSum1 + " revBuf " + revBuf[tmpIndex - 1] + " tmpIndex " + tmpIndex);
                        goto End;
                    }
                    int commandLen = tmpIndex - result.ProcessedDataLen + 1;
                    byte[] datagram = null; 
                    if (tempDataPartLen != 0)
                    {
                        commandLen += 2 + (int)tempDataPartLen;
                        // The frame is larger than what remains, so record the size needed and
                        // stop, leaving the frame start unconsumed.
                        if (revBufLen < commandLen)
                        {
                            result.NeededPayloadLen = commandLen;
                            break;
                        }
                        var preIndex = tmpIndex;
                        tmpIndex += (int)tempDataPartLen;
                        UInt32 checkSum = (UInt32)revBuf[tmpIndex++] << 8;
                        checkSum += (UInt32)revBuf[tmpIndex++];
                        if (checkSum != (CheckSum.GetCheckSum(revBuf, preIndex, (int)tempDataPartLen) & 0xFFFF))
                            goto End;
                        // The uint length makes Array.Copy use its long-length overload.
                        datagram = new byte[tempDataPartLen];
                        Array.Copy(revBuf, preIndex, datagram, 0, tempDataPartLen);
                    }
                    //tail
                    if (revBuf[tmpIndex++] != 0xA5)
                        goto End;

                    cmdList.Add(new Command(false)
                    {
                        CmdIndex = cmdIndex,
                        CmdType = cmdType,
                        Flag = (int)flag,
                        SerialNumber = sn,
                        DataPart = datagram,
                    });

                    result.ProcessedDataLen += commandLen;
                    revBufLen -= commandLen;

                    continue;
                }

                End:
                result.ProcessedDataLen++;
                revBufLen--;
            }
          
            return cmdList;
        }
        #endregion

        #region Image Parse
        /// <summary>
        /// i picks the payload layout: 0 for a 15-byte header that states the pixel length, 1 for a
        /// 12-byte header followed by a fixed-size block. Returns null when the buffer is null or
        /// too short for the chosen layout. Any other i returns a ZImage with no fields set.
        /// </summary>
        public static ZImage ParseImage(byte[] revBuf, int i)
        {
            ZImage image = new ZImage();

            if (i == 0)
            {
                if (revBuf == null || revBuf.Length < 15)
                    return null;

                // Layout 0 header: bank id at byte 0, image type at 1, 32-bit timestamp at 2,
                // format at 6, 16-bit width at 7, height at 9 and 32-bit pixel length at 11;
                // pixels start at 15.
                image.BankId = (uint)revBuf[0];
                image.ImageType = (Ixtelin.Reader.File.ImgType_E)revBuf[1];
                image.TimeStamp = ZTools.Buffer.GetU32(revBuf, 2);
                image.ImageFormat = (Ixtelin.Reader.File.ImgFormat_E)revBuf[6];
                image.Width = ZTools.Buffer.GetU16(revBuf, 7);
                image.Height = ZTools.Buffer.GetU16(revBuf, 9);
                UInt32 imageLen = ZTools.Buffer.GetU32(revBuf, 11);


                // Rejects a buffer shorter than the stated pixel length plus the header, so the
                // copy below stays in range.
                if (revBuf.Length < imageLen + 15)
                    return null;

                image.ImageData = new byte[imageLen];

                Array.Copy(revBuf, 15, image.ImageData, 0, imageLen);
            }   
            else if (i == 1)
            {
                if (revBuf == null || revBuf.Length < 12)
                    return null;
                // Layout 1 reads width at byte 1 and height at byte 5 and carries no timestamp, so
                // the time of parsing in Unix milliseconds is used instead.
                image.Width = ZTools.Buffer.GetU16(revBuf, 1);
                image.Height = ZTools.Buffer.GetU16(revBuf, 5);
                image.TimeStamp = (UInt64)DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                // Fixed size of 1280 * 1024 = 1,310,720 bytes, so the buffer must hold at least
                // 1,310,732 bytes; the width and height read from the header do not change this.
                int imageLen = 1280 * 1024;

                if (revBuf.Length < imageLen + 12) return null;
                image.ImageData = new byte[imageLen];
                Array.Copy(revBuf, 12, image.ImageData, 0, imageLen);
            }
            return image;
        }
        #endregion
    
    /// <summary>
    /// Packs one Command and parses it back with ParseFrom1, returning true when at least one
    /// command comes out. The serial number has 8 characters, so Pack sends no SN field and does
    /// not add the HasSN bit. The 6 data bytes add the length field, payload and data checksum.
    /// </summary>
    public static bool Test()
        {
            Command cmd = new Command(false) { CmdIndex = 1, CmdType = 2, Flag = 22, SerialNumber = "12345678", DataPart = new byte[] { 1, 2, 3, 4, 5, 6 } };
            byte[] buf = Pack(cmd);
            ParseResult result = new ParseResult();
            List<Command> cmdList = ParseFrom1(buf, ref result);
            return cmdList != null && cmdList.Count > 0;
        }
    }
}
