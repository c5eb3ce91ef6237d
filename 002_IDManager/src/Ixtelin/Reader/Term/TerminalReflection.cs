/*
 * Builds the protobuf descriptor for the terminal-command request and response messages on first
 * use and exposes it through Descriptor. It follows the same pattern as the serial-port
 * descriptor: embedded base64 bytes, the wrapper-types and Bases descriptors as dependencies, and
 * CLR bindings for its message types.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Term {

  /// <summary>Holder for reflection information generated from Terminal.proto</summary>
  public static class TerminalReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static TerminalReflection() {
      // Decoded once, inside the type initializer; invalid base64 here would make every later
      // access to TerminalReflection throw TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5UZXJtaW5hbC5wcm90bxIPbnRqLnJlYWRlci50ZXJtGh5nb29nbGUvcHJv",
            "dG9idWYvd3JhcHBlcnMucHJvdG8aC0Jhc2VzLnByb3RvIm4KC1NlbmRUZXJt",
            "Q21kEjAKC3Rlcm1Db21tYW5kGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkJ5",
            "dGVzVmFsdWUSLQoIY29uZmlnSWQYAiABKAsyGy5nb29nbGUucHJvdG9idWYu",
            "SW50MzJWYWx1ZSJsCg9TZW5kVGVybUNtZFJlc3ASJgoIcmVzcG9uc2UYASAB",
            "KAsyFC5udGoucmVhZGVyLlJlc3BCYXNlEjEKDHRlcm1SZXNwb25zZRgCIAEo",
            "CzIbLmdvb2dsZS5wcm90b2J1Zi5CeXRlc1ZhbHVlYgZwcm90bzM="));
      // The first argument is null because no enum types are bound. Only SendTermCmd and
      // SendTermCmdResp are registered, in declaration order, each with its parser and property
      // names.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Term.SendTermCmd), global::Ixtelin.Reader.Term.SendTermCmd.Parser, new[]{ "TermCommand", "ConfigId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Term.SendTermCmdResp), global::Ixtelin.Reader.Term.SendTermCmdResp.Parser, new[]{ "Response", "TermResponse" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
