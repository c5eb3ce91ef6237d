/*
 * Builds and exposes the schema that the Timing message classes use for reflection and JSON
 * formatting. The static constructor decodes an embedded serialized file descriptor and links it
 * to the descriptors it imports. It also registers, in a fixed order, the C# type, parser,
 * property names and nested enum types for each of the six messages. TriggerReq and TriggerResp
 * find their schema by index into that order, so the list and those indexes must agree. The
 * constructor runs once, the first time the class is touched.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Timing {

  /// <summary>Holder for reflection information generated from Timing.proto</summary>
  public static partial class TimingReflection {

    #region Descriptor
    /// <summary>File descriptor for Timing.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor has already built the descriptor by the time this getter returns.
      // The first call to any member of this class triggers that construction.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static TimingReflection() {
      // The Base64 text decodes to the serialized file descriptor bytes. Its content must stay in
      // step with the message classes registered below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxUaW1pbmcucHJvdG8SEW50ai5yZWFkZXIudGltaW5nGh5nb29nbGUvcHJv",
            "dG9idWYvd3JhcHBlcnMucHJvdG8aC0Jhc2VzLnByb3RvImIKClRyaWdnZXJS",
            "ZXESKwoGYmFua0lkGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFs",
            "dWUSJwoDYk9uGAIgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZSI1",
            "CgtUcmlnZ2VyUmVzcBImCghyZXNwb25zZRgBIAEoCzIULm50ai5yZWFkZXIu",
            "UmVzcEJhc2Ui3QEKDVRyaWdTaWduYWxPcHQSQgoLdHJpZ1NpZ25hbEUYASAB",
            "KA4yLS5udGoucmVhZGVyLnRpbWluZy5UcmlnU2lnbmFsT3B0LlRyaWdTaWdu",
            "YWxfRRI4ChNzaWduYWxFZGdlRHVyYXRpb25zGAIgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkludDMyVmFsdWUiTgoMVHJpZ1NpZ25hbF9FEhUKEVRyaWdTaWdu",
            "YWxVbmtub3duEAASEwoPVHJpZ1NpZ25hbExldmVsEAESEgoOVHJpZ1NpZ25h",
            "bEVkZ2UQAiLBBQoKVHJpZ2dlck9wdBI7Cgl0cmlnTW9kZUUYASABKA4yKC5u",
            "dGoucmVhZGVyLnRpbWluZy5UcmlnZ2VyT3B0LlRyaWdNb2RlX0USNwoNdHJp",
            "Z1NpZ25hbE9wdBgCIAEoCzIgLm50ai5yZWFkZXIudGltaW5nLlRyaWdTaWdu",
            "YWxPcHQSMAoLdHJpZ0NvbW1hbmQYAyABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "Qnl0ZXNWYWx1ZRIyCg11bnRyaWdDb21tYW5kGAQgASgLMhsuZ29vZ2xlLnBy",
            "b3RvYnVmLkJ5dGVzVmFsdWUSLwoKZXJyUmVhZE1zZxgFIAEoCzIbLmdvb2ds",
            "ZS5wcm90b2J1Zi5CeXRlc1ZhbHVlEkMKDWRhdGFTZW5kVGltZUUYBiABKA4y",
            "LC5udGoucmVhZGVyLnRpbWluZy5UcmlnZ2VyT3B0LkRhdGFTZW5kVGltZV9F",
            "EjAKC3JlUmVhZERlbGF5GAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMy",
            "VmFsdWUSMgoNYnVyc3RJbnRlcnZhbBgIIAEoCzIbLmdvb2dsZS5wcm90b2J1",
            "Zi5JbnQzMlZhbHVlEjkKFWJSdW5UZXN0TW9kZU9uU3RhcnRVcBgJIAEoCzIa",
            "Lmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUiYAoORGF0YVNlbmRUaW1lX0US",
            "FwoTRGF0YVNlbmRUaW1lVW5rbm93bhAAEhkKFURhdGFTZW5kVGltZUFmdGVy",
            "UmVhZBABEhoKFkRhdGFTZW5kVGltZUFmdGVyRGVsYXkQAiJeCgpUcmlnTW9k",
            "ZV9FEhMKD1RyaWdNb2RlVW5rbm93bhAAEhIKDlRyaWdNb2RlU2luZ2xlEAES",
            "FAoQVHJpZ01vZGVDb250aW51ZRACEhEKDVRyaWdNb2RlQnVyc3QQAyJxCg1T",
            "ZXRUcmlnZ2VyT3B0Ei0KCGNvbmZpZ0lkGAEgASgLMhsuZ29vZ2xlLnByb3Rv",
            "YnVmLkludDMyVmFsdWUSMQoKdHJpZ2dlck9wdBgCIAEoCzIdLm50ai5yZWFk",
            "ZXIudGltaW5nLlRyaWdnZXJPcHQiOwoRU2V0VHJpZ2dlck9wdFJlc3ASJgoI",
            "cmVzcG9uc2UYASABKAsyFC5udGoucmVhZGVyLlJlc3BCYXNlYgZwcm90bzM="));
      // The second argument supplies imported descriptors, including the well-known wrapper types
      // behind the nullable fields. Each GeneratedClrTypeInfo entry pairs a message type with its
      // parser and its property names in field order. Its list position becomes the MessageTypes
      // index, for example 0 for TriggerReq and 1 for TriggerResp. Nested enum types, such as
      // TrigSignal_E, are listed so that enum fields can be mapped.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.TriggerReq), global::Ixtelin.Reader.Timing.TriggerReq.Parser, new[]{ "BankId", "BOn" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.TriggerResp), global::Ixtelin.Reader.Timing.TriggerResp.Parser, new[]{ "Response" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.TrigSignalOpt), global::Ixtelin.Reader.Timing.TrigSignalOpt.Parser, new[]{ "TrigSignalE", "SignalEdgeDurations" }, null, new[]{ typeof(global::Ixtelin.Reader.Timing.TrigSignalOpt.Types.TrigSignal_E) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.TriggerOpt), global::Ixtelin.Reader.Timing.TriggerOpt.Parser, new[]{ "TrigModeE", "TrigSignalOpt", "TrigCommand", "UntrigCommand", "ErrReadMsg", "DataSendTimeE", "ReReadDelay", "BurstInterval", "BRunTestModeOnStartUp" }, null, new[]{ typeof(global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E), typeof(global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.SetTriggerOpt), global::Ixtelin.Reader.Timing.SetTriggerOpt.Parser, new[]{ "ConfigId", "TriggerOpt" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Timing.SetTriggerOptResp), global::Ixtelin.Reader.Timing.SetTriggerOptResp.Parser, new[]{ "Response" }, null, null, null, null)
          }));
    }
    #endregion
  }
}
#endregion Designer generated code
