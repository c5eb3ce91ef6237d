using Google.Protobuf;
using IDManager.DAL;
using IDManager.DAL.Communicate;
using IDManager.DAL.Protocol.Base;
using Ixtelin.Reader;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace IDManager.Tests.Dal
{
    [CollectionDefinition("Dal", DisableParallelization = true)]
    public class DalCollection { }

    // The rules ProtocolBase.ParseFrom applies to what readers send, fed as the connections feed
    // it: through DataReceiver, byte chunks as TCP hands them over.
    [Collection("Dal")]
    public class FrameRulesTests
    {
        private const string Sn = "SIM0000001";
        private static readonly SetConfigOptResp Resp = new SetConfigOptResp { Response = new RespBase { RetCode = RespBase.Types.RespType_E.RespSuccess } };

        private static byte[] Reply(string sn = Sn) => ReaderPeer.Frame(Command.CommandType_E.SetConfigOpt, 3, Resp, sn);

        private static List<Command> Feed(params byte[][] chunks)
        {
            var receiver = new DataReceiver();
            var cmds = new List<Command>();
            foreach (byte[] chunk in chunks)
                cmds.AddRange(receiver.AppendData(chunk) ?? new List<Command>());
            return cmds;
        }

        [Fact]
        public void FrameSplitAcrossReadsIsJoined()
        {
            CoreUIManager.Instance.DeviceSN = Sn;
            byte[] two = Reply().Concat(Reply()).ToArray();
            int cut = Reply().Length + 15;

            List<Command> cmds = Feed(two.Take(cut).ToArray(), two.Skip(cut).ToArray());

            Assert.Equal(2, cmds.Count);
            Assert.All(cmds, c => Assert.Equal(Resp.ToByteArray(), c.DataPart));
            Assert.True(cmds[1].IsResponse);
            Assert.Equal(Sn, cmds[1].SerialNumber);
            Assert.Equal(3, cmds[1].CmdIndex);
        }

        [Fact]
        public void FrameWithBadHeaderChecksumOrForeignSerialIsDropped()
        {
            CoreUIManager.Instance.DeviceSN = Sn;
            byte[] bad = Reply();
            bad[21]++;   // header checksum: 2 head + 4 flag + 10 SN + type + index + 3 length

            Assert.Single(Feed(bad.Concat(Reply()).ToArray()));
            // The second parser keeps the same rules and reads the data part.
            var result = new ProtocolBase.ParseResult();
            Assert.Equal(Resp.ToByteArray(), Assert.Single(ProtocolBase.ParseFrom1(bad.Concat(Reply()).ToArray(), ref result)).DataPart);
            Assert.Single(Feed(Reply("OTHER00001").Concat(Reply()).ToArray()));
            CoreUIManager.Instance.DeviceSN = null;   // nothing selected yet (discovery): any SN
            Assert.Equal(2, Feed(Reply("OTHER00001").Concat(Reply()).ToArray()).Count);
        }
    }
}
