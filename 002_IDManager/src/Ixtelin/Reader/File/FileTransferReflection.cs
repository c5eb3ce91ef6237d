/*
 * Builds the protobuf file descriptor for the file-transfer messages once per process and exposes
 * it through Descriptor. The static constructor decodes the embedded serialized descriptor and
 * links it against three dependency descriptors. It then binds the descriptor to the CLR enum
 * FileType_E and to four message classes, each with its parser and property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Ixtelin.Reader.File {

  /// Holder for reflection information generated from FileTransfer.proto
  public static class FileTransferReflection {
    #region Descriptor
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first read of
    /// Descriptor, so callers never see it null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The CLR runs this once per AppDomain and serializes concurrent first access, so the
    /// descriptor is built exactly once.
    /// </summary>
    static FileTransferReflection() {
      // The string pieces are joined before decoding; a malformed string would throw
      // FormatException, surfacing as TypeInitializationException on first use of this class.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJGaWxlVHJhbnNmZXIucHJvdG8SD250ai5yZWFkZXIuZmlsZRoLQmFzZXMu",
            "cHJvdG8aGWdvb2dsZS9wcm90b2J1Zi9hbnkucHJvdG8aHmdvb2dsZS9wcm90",
            "b2J1Zi93cmFwcGVycy5wcm90byLLAQoIRmlsZUluZm8SLQoIZmlsZVR5cGUY",
            "ASABKA4yGy5udGoucmVhZGVyLmZpbGUuRmlsZVR5cGVfRRIQCghmaWxlU2l6",
            "ZRgCIAEoBRIoCgNtZDUYAyABKAsyGy5nb29nbGUucHJvdG9idWYuQnl0ZXNW",
            "YWx1ZRIlCgdleHRJbmZvGAQgASgLMhQuZ29vZ2xlLnByb3RvYnVmLkFueRIt",
            "CghmaWxlTmFtZRgFIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5CeXRlc1ZhbHVl",
            "IjoKC0ZpbGVQYWNrYWdlEg0KBWluZGV4GAEgASgFEg4KBnBrZ0NudBgCIAEo",
            "BRIMCgRkYXRhGAMgASgMImYKCFNlbmRGaWxlEisKCGZpbGVJbmZvGAEgASgL",
            "MhkubnRqLnJlYWRlci5maWxlLkZpbGVJbmZvEi0KB2ZpbGVQa2cYAiABKAsy",
            "HC5udGoucmVhZGVyLmZpbGUuRmlsZVBhY2thZ2UikgEKDFNlbmRGaWxlUmVz",
            "cBImCghyZXNwb25zZRgBIAEoCzIULm50ai5yZWFkZXIuUmVzcEJhc2USLQoI",
            "cGtnSW5kZXgYAiABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZRIr",
            "CgZwa2dDbnQYAyABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1ZSpc",
            "CgpGaWxlVHlwZV9FEg8KC0ZUeXBVbmtub3duEAASDQoJRlR5cEltYWdlEAES",
            "DgoKRlR5cFVwZGF0ZRACEg4KCkZUeXBDb25maWcQAxIOCgpGVHlwU2NyaXB0",
            "EARiBnByb3RvMw=="));
      // Property-name arrays follow each message's field order, and the null arguments declare no
      // extensions, oneofs, nested enums or nested types; for example, FilePackage maps Index,
      // PkgCnt, Data to its three fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Ixtelin.Reader.BasesReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.AnyReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Ixtelin.Reader.File.FileType_E), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.File.FileInfo), global::Ixtelin.Reader.File.FileInfo.Parser, new[]{ "FileType", "FileSize", "Md5", "ExtInfo", "FileName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.File.FilePackage), global::Ixtelin.Reader.File.FilePackage.Parser, new[]{ "Index", "PkgCnt", "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.File.SendFile), global::Ixtelin.Reader.File.SendFile.Parser, new[]{ "FileInfo", "FilePkg" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.File.SendFileResp), global::Ixtelin.Reader.File.SendFileResp.Parser, new[]{ "Response", "PkgIndex", "PkgCnt" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
