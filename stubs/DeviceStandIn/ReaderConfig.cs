// Part of DeviceStandIn (a stand-in for reader devices): the full configuration a binary reader
// starts with and returns to on reset. Every field of the program's own configuration messages is
// given a value (walked through the protobuf descriptors), then the reader's identity, its 16 banks
// with their code list and each code's detail options, values the program's boxes take where the
// walk leaves a field empty or at 1, and its network settings are set.
using System;
using System.Collections;
using System.Collections.Generic;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Ixtelin.Reader;
using Ixtelin.Reader.Bank;
using Ixtelin.Reader.Bank.Code;

namespace DeviceStandIn
{
    public static class ReaderConfig
    {
        public const int Banks = 16;

        public static NormalConfigOpt Normal()
        {
            var n = Filled<NormalConfigOpt>();
            n.Id = 1;
            n.Name = "Config 1";
            n.BankOpt.Banks.Clear();
            for (int i = 1; i <= Banks; i++)
            {
                var bank = Filled<BankChannelOpt>();
                bank.Id = i;
                bank.SensorOpt.Exposure = 500;
                bank.SensorOpt.Gain = 4;
                bank.CodeOpt.Codes.Clear();
                foreach (CodeType_E t in Enum.GetValues(typeof(CodeType_E)))
                    if (t != CodeType_E.CodeUnknown)
                        bank.CodeOpt.Codes.Add(new CodeItemOpt
                        {
                            CodeTypeE = t, MinLen = 1, MaxLen = 128,
                            Enable = t == CodeType_E.CodeQr || t == CodeType_E.CodeDm || t == CodeType_E.Code39,
                            DetailOpt = Details.TryGetValue(t, out MessageDescriptor d) ? Google.Protobuf.WellKnownTypes.Any.Pack(New(d, 0)) : null,
                        });
                n.BankOpt.Banks.Add(bank);
            }
            // The reader's terminals: two inputs and three outputs, as the I/O tab shows them.
            for (int i = n.InputOpt.InputOpt.Channels.Count; i < 2; i++)
                n.InputOpt.InputOpt.Channels.Add(Filled<Ixtelin.Reader.Input.InputChannelOpt>());
            for (int i = n.OutputOpt.OutputOpt.Channels.Count; i < 3; i++)
                n.OutputOpt.OutputOpt.Channels.Add(Filled<Ixtelin.Reader.Output.OutputChannelOpt>());
            // Values the program's boxes take (as a reader keeps them): trigger commands and a
            // separator that are not empty, an auto-tune exposure up limit from 30 to 100000 us.
            n.TriggerOpt.TriggerOpt.TrigCommand = ByteString.CopyFromUtf8("T");
            n.TriggerOpt.TriggerOpt.UntrigCommand = ByteString.CopyFromUtf8("S");
            n.FormatOpt.DataFormat.PartitionMark = ByteString.CopyFromUtf8(",");
            n.AutoTuneOpt.TuneOpt.ExposureUpLimit = 3000;
            return n;
        }

        // Each code's detail options, as the bank's code-detail dialogs unpack them.
        static readonly Dictionary<CodeType_E, MessageDescriptor> Details = new Dictionary<CodeType_E, MessageDescriptor>
        {
            [CodeType_E.CodeQr] = DetailOptQR.Descriptor, [CodeType_E.CodeDm] = DetailOptDM.Descriptor,
            [CodeType_E.CodePdf417] = DetailOptPDF417.Descriptor, [CodeType_E.CodeGs1DatabarRss] = DetailOptGS1Rss.Descriptor,
            [CodeType_E.Code39] = DetailOptCode39.Descriptor, [CodeType_E.CodeItf] = DetailOptITF.Descriptor,
            [CodeType_E.Code2Of5] = DetailOpt2Of5.Descriptor, [CodeType_E.CodeCodebar] = DetailOptCodebar.Descriptor,
            [CodeType_E.CodeUpcEanJan] = DetailOptUpcEanJan.Descriptor, [CodeType_E.CodeGs1128] = DetailOptGS1128.Descriptor,
            [CodeType_E.CodeCoop2Of5] = DetailOptCoop25.Descriptor, [CodeType_E.CodeCode93] = DetailOptCode93.Descriptor,
            [CodeType_E.CodePharmacode] = DetailOptPharma.Descriptor, [CodeType_E.CodePostal] = DetailOptPostal.Descriptor,
            [CodeType_E.CodeDotCode] = DetailOptDotCOde.Descriptor,
        };

        public static GlobalOpt Global(string name, string ip, string mask, string gw)
        {
            var g = Filled<GlobalOpt>();
            g.DeviceName = ByteString.CopyFromUtf8(name);
            var local = g.EthernetOpt.LocalNwkOpt;
            local.EnableDHCP = false;
            local.IpAddress = ip; local.Submask = mask; local.Gateway = gw;
            g.EthernetOpt.GroupingOpt.GrpMode = Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeDisable;
            g.EthernetOpt.GroupingOpt.GrpName = "GROUP1";
            // The reader's two TCP and two UDP client targets, as the network wizard shows them.
            var clients = g.EthernetOpt.EthernetClientOpt;
            for (int i = clients.TcpClients.Count; i < 2; i++)
                clients.TcpClients.Add(Filled<Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt>());
            for (int i = clients.UdpClients.Count; i < 2; i++)
                clients.UdpClients.Add(Filled<Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt>());
            return g;
        }

        static T Filled<T>() where T : IMessage, new()
        {
            var m = new T();
            Fill(m, 0);
            return m;
        }

        // Gives every field a plain value: wrappers and numbers 1 (ports 9000, addresses loopback),
        // enums their first value after Unknown, sub-messages filled in turn, lists one filled item.
        static void Fill(IMessage m, int depth)
        {
            foreach (FieldDescriptor f in m.Descriptor.Fields.InFieldNumberOrder())
            {
                if (f.ContainingOneof != null)
                    continue;
                string name = f.Name.ToLowerInvariant();
                if (f.IsRepeated)
                {
                    if (f.FieldType == FieldType.Message && !IsWrapperOrAny(f.MessageType) && depth < 6)
                        ((IList)f.Accessor.GetValue(m)).Add(New(f.MessageType, depth + 1));
                    continue;
                }
                switch (f.FieldType)
                {
                    case FieldType.Message:
                        if (f.MessageType.FullName == "google.protobuf.Any")
                            break;
                        if (IsWrapperOrAny(f.MessageType))
                            f.Accessor.SetValue(m, Plain(f.MessageType.Fields.InFieldNumberOrder()[0].FieldType, name));
                        else if (depth < 8)
                            f.Accessor.SetValue(m, New(f.MessageType, depth + 1));
                        break;
                    case FieldType.Enum:
                        var values = f.EnumType.Values;
                        f.Accessor.SetValue(m, Enum.ToObject(f.Accessor.GetValue(m).GetType(), values.Count > 1 ? values[1].Number : 0));
                        break;
                    default:
                        object v = Plain(f.FieldType, name);
                        if (v != null) f.Accessor.SetValue(m, v);
                        break;
                }
            }
        }

        static IMessage New(MessageDescriptor d, int depth)
        {
            var m = (IMessage)Activator.CreateInstance(d.ClrType);
            Fill(m, depth);
            return m;
        }

        static bool IsWrapperOrAny(MessageDescriptor d)
        {
            return d.File.Package == "google.protobuf";
        }

        static object Plain(FieldType t, string name)
        {
            int n = name.Contains("port") ? 9000 : 1;
            switch (t)
            {
                case FieldType.Int32: case FieldType.SInt32: case FieldType.SFixed32: return n;
                case FieldType.UInt32: case FieldType.Fixed32: return (uint)n;
                case FieldType.Int64: case FieldType.SInt64: case FieldType.SFixed64: return (long)n;
                case FieldType.UInt64: case FieldType.Fixed64: return (ulong)n;
                case FieldType.Double: return 1.0;
                case FieldType.Float: return 1f;
                case FieldType.Bool: return false;
                case FieldType.String:
                    return name.Contains("mask") ? "255.0.0.0"
                        : name.EndsWith("ip") || name.Contains("gateway") || (name.Contains("address") && !name.Contains("mac")) ? "127.0.0.1" : "";
                case FieldType.Bytes: return ByteString.Empty;
                default: return null;
            }
        }
    }
}
