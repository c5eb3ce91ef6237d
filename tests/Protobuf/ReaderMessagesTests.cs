using System;
using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;
using Ixtelin.Reader.Net;
using Xunit;

namespace IDManager.Tests.Protobuf
{
    // The reader's protocol messages: each file descriptor must build from its generated
    // Reflection class, and each message class must sit at the index its Descriptor getter names.
    public class ReaderMessagesTests
    {
        [Fact]
        public void EveryDescriptorBuildsAndEveryMessageSitsAtItsIndex()
        {
            var types = typeof(ConfigReflection).Assembly.GetTypes()
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("Ixtelin.Reader")).ToList();
            var reflections = types.Where(t => t.Name.EndsWith("Reflection") && t.IsAbstract && t.IsSealed).ToList();
            Assert.Equal(28, reflections.Count);
            foreach (var r in reflections)
                Assert.NotNull((FileDescriptor)r.GetProperty("Descriptor").GetValue(null));

            var messages = types.Where(t => typeof(IMessage).IsAssignableFrom(t) && !t.IsInterface).ToList();
            foreach (var m in messages)
            {
                var d = (MessageDescriptor)m.GetProperty("Descriptor").GetValue(null);
                Assert.True(d.ClrType == m, m.FullName + " is bound to " + d.FullName);
            }
        }

        // The configuration the program reads with GetConfigOpt and edits in its views.
        [Fact]
        public void ReaderConfigurationRoundTripsThroughBytes()
        {
            var bank = new BankChannelOpt
            {
                Id = 1,
                CommonOpt = new CommonOpt { Enable = true, TryCount = 3, DecoderType = DecoderType_E.DecoderTypeHighWeight },
                CodeOpt = new CodeOpt { CodeMode = CodeOpt.Types.CodeMode_E.Reverse, OutputLen = 0 },
                LightOpt = new LightOpt { Polarization = LightOpt.Types.Polarizing_E.PolarOn },
            };
            bank.CommonOpt.RoiIds.Add(new int?[] { 2, 5 });
            bank.CodeOpt.Codes.Add(new CodeItemOpt
            {
                CodeTypeE = CodeType_E.CodeQr,
                Enable = true,
                DetailOpt = Any.Pack(new DetailOptQR { Model2Verions = 40 }),
            });
            var normal = new NormalConfigOpt { Id = 1, Name = "cfg", BankOpt = new SetBankOpt() };
            normal.BankOpt.Banks.Add(bank);
            var global = new GlobalOpt
            {
                DeviceName = ByteString.CopyFromUtf8("reader"),
                EthernetOpt = new SetEthernetOpt { LocalNwkOpt = new EthernetOpt { IpAddress = "127.0.0.2", Submask = "255.0.0.0" } },
            };
            var resp = new GetConfigOptResp
            {
                Response = new RespBase { RetCode = RespBase.Types.RespType_E.RespSuccess },
                NormalConfigOpt = normal,
                GlobalOpt = global,
                StartupCfgId = 0,
            };

            var back = GetConfigOptResp.Parser.ParseFrom(resp.ToByteArray());

            Assert.Equal(resp, back);
            var code = back.NormalConfigOpt.BankOpt.Banks[0].CodeOpt.Codes[0];
            Assert.Equal(40L, code.DetailOpt.Unpack<DetailOptQR>().Model2Verions);
            Assert.Equal(new int?[] { 2, 5 }, back.NormalConfigOpt.BankOpt.Banks[0].CommonOpt.RoiIds.ToArray());
            Assert.Equal(0, back.StartupCfgId);
            Assert.Null(back.NormalConfigOpt.BankOpt.Banks[0].CodeOpt.StartOffset);
            Assert.Equal("reader", back.GlobalOpt.DeviceName.ToStringUtf8());
        }
    }
}
