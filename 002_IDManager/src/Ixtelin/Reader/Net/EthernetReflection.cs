#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Net {

  /// <summary>Holder for reflection information generated from Ethernet.proto</summary>
  public static partial class EthernetReflection {
    #region Descriptor
    /// <summary>File descriptor for Ethernet.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter's first use, so the getter
      // returns a built descriptor. If construction failed, callers get a
      // TypeInitializationException instead of null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed after that, so every caller shares
    /// one descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain. If anything in it throws, every later use of this
    /// class rethrows the failure wrapped in a TypeInitializationException.
    /// </summary>
    static EthernetReflection() {
      // The string pieces are joined back into one base64 text and decoded into raw descriptor
      // bytes. A malformed character would raise FormatException here and fail the type
      // initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5FdGhlcm5ldC5wcm90bxIObnRqLnJlYWRlci5uZXQaHmdvb2dsZS9wcm90",
            "b2J1Zi93cmFwcGVycy5wcm90bxoLQmFzZXMucHJvdG8aDkdyb3VwaW5nLnBy",
            "b3RvGglGdHAucHJvdG8aDkZpZWxkYnVzLnByb3RvIswBCgtFdGhlcm5ldE9w",
            "dBIuCgplbmFibGVESENQGAEgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xW",
            "YWx1ZRIvCglpcEFkZHJlc3MYAiABKAsyHC5nb29nbGUucHJvdG9idWYuU3Ry",
            "aW5nVmFsdWUSLQoHc3VibWFzaxgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5T",
            "dHJpbmdWYWx1ZRItCgdnYXRld2F5GAQgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlN0cmluZ1ZhbHVlImcKDFRDUFNlcnZlck9wdBIrCgdlbmFibGVkGAEgASgL",
            "MhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRIqCgRwb3J0GAIgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlIscBChFFdGhlcm5ldFNlcnZl",
            "ck9wdBI8CghvYnNvbGV0ZRgBIAEoDjIqLm50ai5yZWFkZXIubmV0LkV0aGVy",
            "bmV0U2VydmVyT3B0Lk1ldGhvZF9FEjIKDHRjcFNlcnZlck9wdBgCIAEoCzIc",
            "Lm50ai5yZWFkZXIubmV0LlRDUFNlcnZlck9wdCJACghNZXRob2RfRRIRCg1N",
            "ZXRob2RVbmtub3duEAASEgoOTWV0aG9kRGlzYWJsZWQQARINCglNZXRob2RU",
            "Q1AQAiKoAwoRRXRoZXJuZXRDbGllbnRPcHQSPAoIb2Jzb2xldGUYASABKA4y",
            "Ki5udGoucmVhZGVyLm5ldC5FdGhlcm5ldENsaWVudE9wdC5NZXRob2RfRRI/",
            "Cgp0Y3BDbGllbnRzGAIgAygLMisubnRqLnJlYWRlci5uZXQuRXRoZXJuZXRD",
            "bGllbnRPcHQuQ2xpZW50T3B0Ej8KCnVkcENsaWVudHMYAyADKAsyKy5udGou",
            "cmVhZGVyLm5ldC5FdGhlcm5ldENsaWVudE9wdC5DbGllbnRPcHQalQEKCUNs",
            "aWVudE9wdBIrCgdlbmFibGVkGAEgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJv",
            "b2xWYWx1ZRIvCglpcEFkZHJlc3MYAiABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "U3RyaW5nVmFsdWUSKgoEcG9ydBgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZSI7CghNZXRob2RfRRIRCg1NZXRob2RVbmtub3duEAASDQoJ",
            "TWV0aG9kVENQEAESDQoJTWV0aG9kVURQEAIiDAoKUExDT3B0aW9ucyK4AwoO",
            "U2V0RXRoZXJuZXRPcHQSMAoLbG9jYWxOd2tPcHQYASABKAsyGy5udGoucmVh",
            "ZGVyLm5ldC5FdGhlcm5ldE9wdBIwCgtncm91cGluZ09wdBgCIAEoCzIbLm50",
            "ai5yZWFkZXIubmV0Lkdyb3VwaW5nT3B0EjwKEWV0aGVybmV0U2VydmVyT3B0",
            "GAMgASgLMiEubnRqLnJlYWRlci5uZXQuRXRoZXJuZXRTZXJ2ZXJPcHQSPAoR",
            "ZXRoZXJuZXRDbGllbnRPcHQYBCABKAsyIS5udGoucmVhZGVyLm5ldC5FdGhl",
            "cm5ldENsaWVudE9wdBIsCghvYnNvbGV0ZRgFIAEoCzIaLm50ai5yZWFkZXIu",
            "bmV0LlBMQ09wdGlvbnMSMgoMZnRwT3V0cHV0T3B0GAYgASgLMhwubnRqLnJl",
            "YWRlci5mdHAuRnRwT3V0cHV0T3B0Ei0KCGNvbmZpZ0lkGAcgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkludDMyVmFsdWUSNQoLZmllbGRidXNPcHQYCCABKAsy",
            "IC5udGoucmVhZGVyLm5ldC5mYnVzLkZpZWxkYnVzT3B0IjwKElNldEV0aGVy",
            "bmV0T3B0UmVzcBImCghyZXNwb25zZRgBIAEoCzIULm50ai5yZWFkZXIuUmVz",
            "cEJhc2ViBnByb3RvMw=="));
      // The dependency array makes the wrappers, Bases, Grouping, Ftp and Fieldbus descriptors
      // build first, because this descriptor's fields refer to their types. The outer type info
      // gives no top-level enums or extensions and lists one entry per message. Those entries are
      // matched to the descriptor's messages by position, so their order must follow it. Each
      // entry names the CLR type, its parser and its property names in field order.
      // EthernetServerOpt and EthernetClientOpt also register their nested Method_E enum, and
      // EthernetClientOpt registers its nested ClientOpt message. PLCOptions passes null for
      // property names because it has no fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, global::Ixtelin.Reader.Net.GroupingReflection.Descriptor, global::Ixtelin.Reader.Ftp.FtpReflection.Descriptor, global::Ixtelin.Reader.Net.Fbus.FieldbusReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.EthernetOpt), global::Ixtelin.Reader.Net.EthernetOpt.Parser, new[]{ "EnableDHCP", "IpAddress", "Submask", "Gateway" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.TCPServerOpt), global::Ixtelin.Reader.Net.TCPServerOpt.Parser, new[]{ "Enabled", "Port" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.EthernetServerOpt), global::Ixtelin.Reader.Net.EthernetServerOpt.Parser, new[]{ "Obsolete", "TcpServerOpt" }, null, new[]{ typeof(global::Ixtelin.Reader.Net.EthernetServerOpt.Types.Method_E) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.EthernetClientOpt), global::Ixtelin.Reader.Net.EthernetClientOpt.Parser, new[]{ "Obsolete", "TcpClients", "UdpClients" }, null, new[]{ typeof(global::Ixtelin.Reader.Net.EthernetClientOpt.Types.Method_E) }, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt), global::Ixtelin.Reader.Net.EthernetClientOpt.Types.ClientOpt.Parser, new[]{ "Enabled", "IpAddress", "Port" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.PLCOptions), global::Ixtelin.Reader.Net.PLCOptions.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.SetEthernetOpt), global::Ixtelin.Reader.Net.SetEthernetOpt.Parser, new[]{ "LocalNwkOpt", "GroupingOpt", "EthernetServerOpt", "EthernetClientOpt", "Obsolete", "FtpOutputOpt", "ConfigId", "FieldbusOpt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Net.SetEthernetOptResp), global::Ixtelin.Reader.Net.SetEthernetOptResp.Parser, new[]{ "Response" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
