/*
 * Builds, once per process, the protobuf reflection descriptor for the Config.proto schema and
 * exposes it through a read-only static property. The static constructor joins an embedded Base64
 * text, decodes it into serialized descriptor bytes, and passes them to
 * FileDescriptor.FromGeneratedCode. Alongside them go the descriptors of sixteen imported files
 * and a table that binds ten top-level messages, plus the nested ROI message, to their CLR types,
 * parsers and property names. Since all of this runs in the static constructor, the CLR finishes
 * it before Descriptor can return anything.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader {

  /// <summary>Holder for reflection information generated from Config.proto</summary>
  public static class ConfigReflection {
    #region Descriptor
    /// <summary>File descriptor for Config.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field with no lock or null check, because type initialization has already
      // assigned it before any caller reaches this getter.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards, so every read after
    /// initialization sees the same descriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The CLR runs this at most once and blocks concurrent first callers until it finishes. If
    /// anything inside throws, such as a decode or descriptor-building failure, the type becomes
    /// unusable for the rest of the process and later accesses raise TypeInitializationException.
    /// </summary>
    static ConfigReflection() {
      // The fragments are only split for line length, and string.Concat rejoins them in the order
      // written. Reordering, trimming or hand-editing any fragment changes the decoded bytes, and
      // invalid Base64 makes Convert.FromBase64String throw FormatException inside the static
      // constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxDb25maWcucHJvdG8SCm50ai5yZWFkZXIaHmdvb2dsZS9wcm90b2J1Zi93",
            "cmFwcGVycy5wcm90bxoLQmFzZXMucHJvdG8aCkJhbmsucHJvdG8aC0lucHV0",
            "LnByb3RvGg5FdGhlcm5ldC5wcm90bxoMT3V0cHV0LnByb3RvGgxUaW1pbmcu",
            "cHJvdG8aEERldmljZUluZm8ucHJvdG8aDkhhcmR3YXJlLnByb3RvGgpNaXNj",
            "LnByb3RvGhBTZXJpYWxQb3J0LnByb3RvGgpSZWN0LnByb3RvGhBEYXRhRm9y",
            "bWF0LnByb3RvGhFJbWFnZVNhdmluZy5wcm90bxoOVmVyaWZpZXIucHJvdG8a",
            "DkF1dG9UdW5lLnByb3RvIpwFCg9Ob3JtYWxDb25maWdPcHQSJwoCaWQYASAB",
            "KAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZRIqCgRuYW1lGAIgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlN0cmluZ1ZhbHVlEiwKB2JhbmtPcHQYAyAB",
            "KAsyGy5udGoucmVhZGVyLmJhbmsuU2V0QmFua09wdBIvCghpbnB1dE9wdBgE",
            "IAEoCzIdLm50ai5yZWFkZXIuaW5wdXQuU2V0SW5wdXRPcHQSMgoJb3V0cHV0",
            "T3B0GAUgASgLMh8ubnRqLnJlYWRlci5vdXRwdXQuU2V0T3V0cHV0T3B0EjgK",
            "C2hhcmR3YXJlT3B0GAYgASgLMiMubnRqLnJlYWRlci5oYXJkd2FyZS5TZXRI",
            "YXJkd2FyZU9wdBI0Cgp0cmlnZ2VyT3B0GAcgASgLMiAubnRqLnJlYWRlci50",
            "aW1pbmcuU2V0VHJpZ2dlck9wdBIqCgpyZWFkaW5nT3B0GAggASgLMhYubnRq",
            "LnJlYWRlci5SZWFkaW5nT3B0EiwKB21pc2NPcHQYCSABKAsyGy5udGoucmVh",
            "ZGVyLm1pc2MuU2V0TWlzY09wdBIzCglmb3JtYXRPcHQYCiABKAsyIC5udGou",
            "cmVhZGVyLmRhdGFmbXQuU2V0Rm9ybWF0UmVxEjkKCGltYWdlT3B0GAsgASgL",
            "MicubnRqLnJlYWRlci5pbWdzYXZpbmcuU2V0SW1hZ2VTYXZpbmdPcHQSNAoJ",
            "dmVyaWZ5T3B0GAwgASgLMiEubnRqLnJlYWRlci52ZXJpZmllci5TZXRWZXJp",
            "ZnlPcHQSMQoLYXV0b1R1bmVPcHQYDSABKAsyHC5udGoucmVhZGVyLnR1bmUu",
            "QXV0b1R1bmVPcHQi6QMKClJlYWRpbmdPcHQSMwoPZW5hYmxlU21hcnRNb2Rl",
            "GAEgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRIoCg5pbWdDYXB0",
            "dXJlUmVjdBgCIAEoCzIQLm50ai5yZWFkZXIuUmVjdBI8Cgxwb2xhcml6YXRp",
            "b24YAyABKA4yJi5udGoucmVhZGVyLmJhbmsuTGlnaHRPcHQuUG9sYXJpemlu",
            "Z19FEigKBHJvaXMYBCADKAsyGi5udGoucmVhZGVyLlJlYWRpbmdPcHQuUk9J",
            "Ei8KCmZvY3VzVmFsdWUYBSABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJW",
            "YWx1ZRIvCgppbGx1bVZhbHVlGAYgASgLMhsuZ29vZ2xlLnByb3RvYnVmLklu",
            "dDMyVmFsdWUSMwoPZW5hYmxlRGV0ZWN0Um9pGAcgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLkJvb2xWYWx1ZRItCglkZXRlY3Ryb2kYCCABKAsyGi5udGoucmVh",
            "ZGVyLlJlYWRpbmdPcHQuUk9JGk4KA1JPSRInCgJpZBgBIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5JbnQzMlZhbHVlEh4KBHJlY3QYAiABKAsyEC5udGoucmVh",
            "ZGVyLlJlY3QirQEKCUdsb2JhbE9wdBIzCgtldGhlcm5ldE9wdBgBIAEoCzIe",
            "Lm50ai5yZWFkZXIubmV0LlNldEV0aGVybmV0T3B0EjoKDXNlcmlhbFBvcnRP",
            "cHQYAiABKAsyIy5udGoucmVhZGVyLnNlcmlhbC5TZXRTZXJpYWxQb3J0T3B0",
            "Ei8KCmRldmljZU5hbWUYAyABKAsyGy5nb29nbGUucHJvdG9idWYuQnl0ZXNW",
            "YWx1ZSKCAgoNQ29uZmlnRmlsZU9wdBIuCgljb25maWdPcHQYASABKAsyGy5u",
            "dGoucmVhZGVyLk5vcm1hbENvbmZpZ09wdBItCgdkZXZUeXBlGAIgASgOMhwu",
            "bnRqLnJlYWRlci5kZXYuRGV2aWNlVHlwZV9FEjUKD3Byb3RvY29sVmVyc2lv",
            "bhgDIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZRIoCglnbG9i",
            "YWxPcHQYBCABKAsyFS5udGoucmVhZGVyLkdsb2JhbE9wdBIxCgxzdGFydHVw",
            "Q2ZnSWQYBSABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZSJqCg1T",
            "ZXRSZWFkaW5nT3B0Ei0KCGNvbmZpZ0lkGAEgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkludDMyVmFsdWUSKgoKcmVhZGluZ09wdBgCIAEoCzIWLm50ai5yZWFk",
            "ZXIuUmVhZGluZ09wdCI7ChFTZXRSZWFkaW5nT3B0UmVzcBImCghyZXNwb25z",
            "ZRgBIAEoCzIULm50ai5yZWFkZXIuUmVzcEJhc2Ui0AEKDFNldENvbmZpZ09w",
            "dBI0Cg9ub3JtYWxDb25maWdPcHQYASABKAsyGy5udGoucmVhZGVyLk5vcm1h",
            "bENvbmZpZ09wdBIoCglnbG9iYWxPcHQYAiABKAsyFS5udGoucmVhZGVyLkds",
            "b2JhbE9wdBIxCgxzdGFydHVwQ2ZnSWQYAyABKAsyGy5nb29nbGUucHJvdG9i",
            "dWYuSW50MzJWYWx1ZRItCghjb25maWdJZBgEIAEoCzIbLmdvb2dsZS5wcm90",
            "b2J1Zi5JbnQzMlZhbHVlIjoKEFNldENvbmZpZ09wdFJlc3ASJgoIcmVzcG9u",
            "c2UYASABKAsyFC5udGoucmVhZGVyLlJlc3BCYXNlIm8KDEdldENvbmZpZ09w",
            "dBItCghjb25maWdJZBgBIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZh",
            "bHVlEjAKDGluY0dsb2JhbE9wdBgCIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5C",
            "b29sVmFsdWUizQEKEEdldENvbmZpZ09wdFJlc3ASJgoIcmVzcG9uc2UYASAB",
            "KAsyFC5udGoucmVhZGVyLlJlc3BCYXNlEjQKD25vcm1hbENvbmZpZ09wdBgC",
            "IAEoCzIbLm50ai5yZWFkZXIuTm9ybWFsQ29uZmlnT3B0EigKCWdsb2JhbE9w",
            "dBgDIAEoCzIVLm50ai5yZWFkZXIuR2xvYmFsT3B0EjEKDHN0YXJ0dXBDZmdJ",
            "ZBgEIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5JbnQzMlZhbHVlYgZwcm90bzM="));
      // Each dependency's Descriptor property is evaluated while this argument array is built, so
      // those files' descriptors exist before this one is constructed and its references to
      // imported message types can resolve. The GeneratedClrTypeInfo table is positional: its i-th
      // entry is bound to the i-th message declared in the serialized descriptor. Within each
      // entry, the property-name array lines up with that message's fields in declaration order.
      // For example, ReadingOpt lists eight names, from EnableSmartMode to Detectroi, and its
      // single nested entry binds ReadingOpt.Types.ROI with the two names Id and Rect. The two
      // leading nulls of the outer GeneratedClrTypeInfo leave its file-level slots empty, and the
      // nulls inside each message entry leave that message's optional slots empty. Adding,
      // removing or reordering a message or field in the descriptor without matching this table
      // misaligns the bindings.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, global::Ixtelin.Reader.Bank.BankReflection.Descriptor, global::Ixtelin.Reader.Input.InputReflection.Descriptor, global::Ixtelin.Reader.Net.EthernetReflection.Descriptor, global::Ixtelin.Reader.Output.OutputReflection.Descriptor, global::Ixtelin.Reader.Timing.TimingReflection.Descriptor, global::Ixtelin.Reader.Dev.DeviceInfoReflection.Descriptor, global::Ixtelin.Reader.Hardware.HardwareReflection.Descriptor, global::Ixtelin.Reader.Misc.MiscReflection.Descriptor, global::Ixtelin.Reader.Serial.SerialPortReflection.Descriptor, global::Ixtelin.Reader.RectReflection.Descriptor, global::Ixtelin.Reader.Datafmt.DataFormatReflection.Descriptor, global::Ixtelin.Reader.Imgsaving.ImageSavingReflection.Descriptor, global::Ixtelin.Reader.Verifier.VerifierReflection.Descriptor, global::Ixtelin.Reader.Tune.AutoTuneReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.NormalConfigOpt), global::Ixtelin.Reader.NormalConfigOpt.Parser, new[]{ "Id", "Name", "BankOpt", "InputOpt", "OutputOpt", "HardwareOpt", "TriggerOpt", "ReadingOpt", "MiscOpt", "FormatOpt", "ImageOpt", "VerifyOpt", "AutoTuneOpt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.ReadingOpt), global::Ixtelin.Reader.ReadingOpt.Parser, new[]{ "EnableSmartMode", "ImgCaptureRect", "Polarization", "Rois", "FocusValue", "IllumValue", "EnableDetectRoi", "Detectroi" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.ReadingOpt.Types.ROI), global::Ixtelin.Reader.ReadingOpt.Types.ROI.Parser, new[]{ "Id", "Rect" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.GlobalOpt), global::Ixtelin.Reader.GlobalOpt.Parser, new[]{ "EthernetOpt", "SerialPortOpt", "DeviceName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.ConfigFileOpt), global::Ixtelin.Reader.ConfigFileOpt.Parser, new[]{ "ConfigOpt", "DevType", "ProtocolVersion", "GlobalOpt", "StartupCfgId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.SetReadingOpt), global::Ixtelin.Reader.SetReadingOpt.Parser, new[]{ "ConfigId", "ReadingOpt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.SetReadingOptResp), global::Ixtelin.Reader.SetReadingOptResp.Parser, new[]{ "Response" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.SetConfigOpt), global::Ixtelin.Reader.SetConfigOpt.Parser, new[]{ "NormalConfigOpt", "GlobalOpt", "StartupCfgId", "ConfigId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.SetConfigOptResp), global::Ixtelin.Reader.SetConfigOptResp.Parser, new[]{ "Response" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.GetConfigOpt), global::Ixtelin.Reader.GetConfigOpt.Parser, new[]{ "ConfigId", "IncGlobalOpt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.GetConfigOptResp), global::Ixtelin.Reader.GetConfigOptResp.Parser, new[]{ "Response", "NormalConfigOpt", "GlobalOpt", "StartupCfgId" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
