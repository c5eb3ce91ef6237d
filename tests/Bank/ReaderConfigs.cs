using System.Linq;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using IDManager.DAL;
using Ixtelin.Reader;
using Ixtelin.Reader.Dev;

namespace IDManager.Tests.Bank
{
    // A reader's configuration as a connected reader hands it over: every message field set,
    // wrappers and plain fields holding small values, 16 banks and four entries in other lists.
    internal static class ReaderConfigs
    {
        private const int Banks = 16;

        public static Reader Register(string sn, DeviceType_E type)
        {
            var dm = CoreUIManager.Instance.DeviceManager;
            dm.RemoveDevice(sn);
            dm.AddDevice(new FindDeviceResp { DevInfo = new DeviceInfo { Sn = sn, DevType = type } });
            var normal = Filled<NormalConfigOpt>();
            var global = Filled<GlobalOpt>();
            for (int i = 0; i < Banks; i++)
                normal.BankOpt.Banks[i].Id = i + 1;
            dm.CurrentConfig(sn).NormalCfg = normal;
            dm.CurrentConfig(sn).GlobalCfg = global;
            dm.ChangingConfig(sn).NormalCfg = normal.Clone();
            dm.ChangingConfig(sn).GlobalCfg = global.Clone();
            return new Reader(sn);
        }

        private static T Filled<T>() where T : IMessage, new()
        {
            var m = new T();
            Fill(m, 0);
            return m;
        }

        private static void Fill(IMessage m, int depth)
        {
            foreach (FieldDescriptor f in m.Descriptor.Fields.InFieldNumberOrder())
            {
                bool message = f.FieldType == FieldType.Message;
                bool wrapper = message && f.MessageType.File.Package == "google.protobuf";
                if (message && f.MessageType.Name == "Any")
                    continue;
                if (f.IsRepeated)
                {
                    var list = (System.Collections.IList)f.Accessor.GetValue(m);
                    for (int i = 0; i < (f.Name == "banks" ? Banks : 4); i++)
                        list.Add(message && !wrapper ? New(f.MessageType, depth) : Plain(f, i));
                }
                else if (message && !wrapper)
                {
                    if (depth < 8) f.Accessor.SetValue(m, New(f.MessageType, depth));
                }
                else
                    f.Accessor.SetValue(m, Plain(f, 0));
            }
        }

        private static IMessage New(MessageDescriptor d, int depth)
        {
            var m = d.Parser.ParseFrom(new byte[0]);
            Fill(m, depth + 1);
            return m;
        }

        private static object Plain(FieldDescriptor f, int i)
        {
            FieldType t = f.FieldType == FieldType.Message ? f.MessageType.FindFieldByNumber(1).FieldType : f.FieldType;
            switch (t)
            {
                case FieldType.Bool: return false;
                case FieldType.String: return "127.0.0." + (i + 1);
                case FieldType.Bytes: return ByteString.CopyFromUtf8("A");
                case FieldType.Enum: return 1;
                case FieldType.Int64: case FieldType.SInt64: case FieldType.SFixed64: return (long)(i + 1);
                case FieldType.UInt64: case FieldType.Fixed64: return (ulong)(i + 1);
                case FieldType.UInt32: case FieldType.Fixed32: return (uint)(i + 1);
                case FieldType.Float: return 1f;
                case FieldType.Double: return 1d;
                default: return i + 1;
            }
        }
    }
}
