// Part of DeviceStandIn (a stand-in for reader devices): a binary (protobuf) reader, VS110 to VS640.
using System.Collections.Generic;
using Ixtelin.Reader.Dev;

namespace DeviceStandIn
{
    public class ProtobufReader
    {
        public static readonly Dictionary<string, DeviceType_E> Models = new Dictionary<string, DeviceType_E>
        {
            ["VS110"] = DeviceType_E.DtypeVs110, ["VS111"] = DeviceType_E.DtypeVs111, ["VS120"] = DeviceType_E.DtypeVs120,
            ["VS200"] = DeviceType_E.DtypeVs200, ["VS210"] = DeviceType_E.DtypeVs210, ["VS600"] = DeviceType_E.DtypeVs600,
            ["VS601"] = DeviceType_E.DtypeVs601, ["VS602"] = DeviceType_E.DtypeVs602, ["VS610"] = DeviceType_E.DtypeVs610,
            ["VS620"] = DeviceType_E.DtypeVs620, ["VS630"] = DeviceType_E.DtypeVs630, ["VS633"] = DeviceType_E.DtypeVs633,
            ["VS640"] = DeviceType_E.DtypeVs640,
        };

        readonly string _model, _ip;
        readonly int _number;

        public ProtobufReader(string model, string ip, int number)
        {
            _model = model; _ip = ip; _number = number;
        }

        public void Start()
        {
            Program.Log(_model, "binary readers wait for the program's protocol classes to build");
        }
    }
}
