/*
 * Buffers incoming bytes and turns them into protocol commands. Each AppendData call adds bytes to
 * the buffer. Parsing is skipped while a header has been received and the buffer still holds fewer
 * bytes than the announced payload. Otherwise ProtocolBase.ParseFrom parses the buffer, and the
 * bytes it reports as processed are removed, so a partial frame waits for the next call.
 */
using IDManager.DAL.Protocol.Base;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IDManager.DAL.Communicate
{
    public class DataReceiver
    {
        List<byte> _Data = new List<byte>();

        ProtocolBase.ParseResult _ParseResult = new ProtocolBase.ParseResult();


        /// <summary>
        /// 添加数据并进行处理
        /// </summary>
        /// <param name="data"></param>
        public List<Command> AppendData(byte[] data)
        {
            

                    _Data.AddRange(data);
            if (_ParseResult.ReceivedHeadPart && _ParseResult.NeededPayloadLen > 0
                && _Data.Count < _ParseResult.NeededPayloadLen)
            {
                return null;
            }

            var cmds = ProtocolBase.ParseFrom(_Data.ToArray(), ref _ParseResult);
            if (_ParseResult.ProcessedDataLen > 0)
            {

                _Data.RemoveRange(0, _ParseResult.ProcessedDataLen);
            }
                    return cmds;

        }
        
    }
}
