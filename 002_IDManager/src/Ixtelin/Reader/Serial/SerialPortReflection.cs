/*
 * Builds the protobuf file descriptor for the serial-port messages and enums once per process and
 * exposes it through Descriptor. The static constructor decodes an embedded base64 text into
 * serialized descriptor bytes and passes them to FileDescriptor.FromGeneratedCode, along with the
 * descriptors this one depends on and the CLR types to bind. The first read of Descriptor runs
 * that constructor. The constructor in turn reads the wrapper-types and Bases descriptors, which
 * builds them first, so callers need no particular call order.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Serial {

  /// <summary>Holder for reflection information generated from SerialPort.proto</summary>
  public static class SerialPortReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor; because the runtime completes a type's static
    /// constructor before any static member is used, Descriptor never returns it unset.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static SerialPortReflection() {
      // The string pieces are concatenated and then base64-decoded in one step. If the text were
      // malformed, FromBase64String would throw here, and every later use of SerialPortReflection
      // would fail with a TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBTZXJpYWxQb3J0LnByb3RvEhFudGoucmVhZGVyLnNlcmlhbBoeZ29vZ2xl",
            "L3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvGgtCYXNlcy5wcm90byKPAwoNU2Vy",
            "aWFsUG9ydE9wdBIzCgpjb21tTWV0aG9kGAEgASgOMh8ubnRqLnJlYWRlci5z",
            "ZXJpYWwuQ29tbU1ldGhvZF9FEi8KCGJhdWRyYXRlGAIgASgOMh0ubnRqLnJl",
            "YWRlci5zZXJpYWwuQmF1ZHJhdGVfRRIvCghkYXRhQml0cxgDIAEoDjIdLm50",
            "ai5yZWFkZXIuc2VyaWFsLkRhdGFCaXRzX0USLwoIc3RvcEJpdHMYBCABKA4y",
            "HS5udGoucmVhZGVyLnNlcmlhbC5TdG9wQml0c19FEisKBnBhcml0eRgFIAEo",
            "DjIbLm50ai5yZWFkZXIuc2VyaWFsLlBhcml0eV9FEisKBmhlYWRlchgGIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5CeXRlc1ZhbHVlEi4KCXRlcm1pbmFvchgH",
            "IAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5CeXRlc1ZhbHVlEiwKCGlzRW5hYmxl",
            "GAggASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZSJ6ChBTZXRTZXJp",
            "YWxQb3J0T3B0EjcKDXNlcmlhbFBvcnRPcHQYASABKAsyIC5udGoucmVhZGVy",
            "LnNlcmlhbC5TZXJpYWxQb3J0T3B0Ei0KCGNvbmZpZ0lkGAIgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkludDMyVmFsdWUiPgoUU2V0U2VyaWFsUG9ydE9wdFJl",
            "c3ASJgoIcmVzcG9uc2UYASABKAsyFC5udGoucmVhZGVyLlJlc3BCYXNlKmgK",
            "CkJhdWRyYXRlX0USDwoLQmF1ZFVua25vd24QABIMCghCYXVkOTYwMBABEg0K",
            "CUJhdWQxOTIwMBACEg0KCUJhdWQzODQwMBADEg0KCUJhdWQ1NzYwMBAEEg4K",
            "CkJhdWQxMTUyMDAQBSo/CgpEYXRhQml0c19FEhMKD0RhdGFCaXRzVW5rbm93",
            "bhAAEg0KCURhdGFCaXRzNxABEg0KCURhdGFCaXRzOBACKkwKCFBhcml0eV9F",
            "EhEKDVBhcml0eVVua25vd24QABIOCgpQYXJpdHlOb25lEAESDgoKUGFyaXR5",
            "RXZlbhACEg0KCVBhcml0eU9kZBADKj8KClN0b3BCaXRzX0USEwoPU3RvcEJp",
            "dHNVbmtub3duEAASDQoJU3RvcEJpdHMxEAESDQoJU3RvcEJpdHMyEAIqZwoM",
            "Q29tbU1ldGhvZF9FEhUKEUNvbW1NZXRob2RVbmtub3duEAASEgoOQ29tbU1l",
            "dGhvZE5vbmUQARIWChJDb21tTWV0aG9kUGFzc1JUcnkQAhIUChBDb21tTWV0",
            "aG9kQWNrTmFrEANiBnByb3RvMw=="));
      // The dependencies are supplied as their own Descriptor properties, which forces their
      // static constructors to run first. The type info binds five enum types and three message
      // types. Each message gets its parser and its property names in field order. The library
      // pairs these entries with the descriptor's declarations by position, so reordering either
      // list would bind the wrong types. The null arguments mean no extensions at file level and,
      // per message, no oneofs, nested enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Ixtelin.Reader.Serial.Baudrate_E), typeof(global::Ixtelin.Reader.Serial.DataBits_E), typeof(global::Ixtelin.Reader.Serial.Parity_E), typeof(global::Ixtelin.Reader.Serial.StopBits_E), typeof(global::Ixtelin.Reader.Serial.CommMethod_E), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Serial.SerialPortOpt), global::Ixtelin.Reader.Serial.SerialPortOpt.Parser, new[]{ "CommMethod", "Baudrate", "DataBits", "StopBits", "Parity", "Header", "Terminaor", "IsEnable" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Serial.SetSerialPortOpt), global::Ixtelin.Reader.Serial.SetSerialPortOpt.Parser, new[]{ "SerialPortOpt", "ConfigId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Serial.SetSerialPortOptResp), global::Ixtelin.Reader.Serial.SetSerialPortOptResp.Parser, new[]{ "Response" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
