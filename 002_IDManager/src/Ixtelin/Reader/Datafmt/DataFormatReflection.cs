#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Datafmt {

  /// <summary>Holder for reflection information generated from DataFormat.proto</summary>
  public static class DataFormatReflection {
    #region Descriptor
    /// <summary>File descriptor for DataFormat.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor; the runtime runs that constructor before
      // the first member access, so callers never see the field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only once, in the static constructor, and never reassigned afterward.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain; if decoding or building the descriptor throws, every later
    /// access to this type throws TypeInitializationException instead.
    /// </summary>
    static DataFormatReflection() {
      // The Base64 text is split into chunks and joined with string.Concat before decoding;
      // changing any chunk changes the decoded bytes, which must stay consistent with the message
      // classes registered below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBEYXRhRm9ybWF0LnByb3RvEhJudGoucmVhZGVyLmRhdGFmbXQaHmdvb2ds",
            "ZS9wcm90b2J1Zi93cmFwcGVycy5wcm90bxoLQmFzZXMucHJvdG8iqwgKC0Rh",
            "dGFJdGVtT3B0EjEKDWJBZGRTeW1ib2xvZ3kYASABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuQm9vbFZhbHVlEjMKD2JBZGRTeW1ib2xvZ3lJZBgCIAEoCzIaLmdv",
            "b2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSLwoLYkFkZFNjYW5DbnQYAyABKAsy",
            "Gi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEjAKDGJBZGRSZWFkVGltZRgE",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSLgoKYkFkZEJhbmtJ",
            "ZBgFIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSMgoOYkFkZENv",
            "ZGVWZXJ0ZXgYBiABKAsyGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEjIK",
            "DmJBZGRDb2RlQ2VudGVyGAcgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xW",
            "YWx1ZRIyCg5iQWRkTWF0Y2hMZXZlbBgIIAEoCzIaLmdvb2dsZS5wcm90b2J1",
            "Zi5Cb29sVmFsdWUSMAoMYkFkZFZlcjE1NDE1GAkgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLkJvb2xWYWx1ZRIwCgxiQWRkVmVyMjkxNTgYCiABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuQm9vbFZhbHVlEi4KCmJBZGRWZXJTQUUYCyABKAsyGi5n",
            "b29nbGUucHJvdG9idWYuQm9vbFZhbHVlEi8KC2JBZGRWZXJTRU1JGAwgASgL",
            "MhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZRIzCg9iQWRkVmVySmFwYW5l",
            "c2UYDSABKAsyGi5nb29nbGUucHJvdG9idWYuQm9vbFZhbHVlEjAKDGJBZGRW",
            "ZXIxNjAyMhgOIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSMQoN",
            "YkFkZEdyb3VwTmFtZRgPIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFs",
            "dWUSNQoRYkFkZE1hc3RlclNsYXZlSWQYECABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuQm9vbFZhbHVlEisKB2JBZGRVRUMYESABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuQm9vbFZhbHVlEiwKCGJBZGRUaW1lGBIgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLkJvb2xWYWx1ZRIzCg9iQWRkSW1nRmlsZU5hbWUYEyABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuQm9vbFZhbHVlEi4KCmJBZGRDaGtzdW0YFCABKAsyGi5n",
            "b29nbGUucHJvdG9idWYuQm9vbFZhbHVlEi8KC2JBZGREYXRhTGVuGBUgASgL",
            "MhouZ29vZ2xlLnByb3RvYnVmLkJvb2xWYWx1ZSLlAgoNRGF0YUZvcm1hdE9w",
            "dBIuCgpiVXNlU2NycGl0GAEgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xW",
            "YWx1ZRIyCg1wYXJ0aXRpb25NYXJrGAIgASgLMhsuZ29vZ2xlLnByb3RvYnVm",
            "LkJ5dGVzVmFsdWUSMwoOaW50ZXJEZWxpbWl0ZXIYAyABKAsyGy5nb29nbGUu",
            "cHJvdG9idWYuQnl0ZXNWYWx1ZRI0CgtkYXRhSXRlbU9wdBgEIAEoCzIfLm50",
            "ai5yZWFkZXIuZGF0YWZtdC5EYXRhSXRlbU9wdBIrCgZzY3JpcHQYBSABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuQnl0ZXNWYWx1ZRIrCgZwcmVmaXgYBiABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuQnl0ZXNWYWx1ZRIrCgZzdWZmaXgYByABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuQnl0ZXNWYWx1ZSJ1CgxTZXRGb3JtYXRSZXES",
            "LQoIY29uZmlnSWQYASABKAsyGy5nb29nbGUucHJvdG9idWYuSW50MzJWYWx1",
            "ZRI2CgtkYXRhX2Zvcm1hdBgCIAEoCzIhLm50ai5yZWFkZXIuZGF0YWZtdC5E",
            "YXRhRm9ybWF0T3B0IjcKDVNldEZvcm1hdFJlc3ASJgoIcmVzcG9uc2UYASAB",
            "KAsyFC5udGoucmVhZGVyLlJlc3BCYXNlYgZwcm90bzM="));
      // The dependency array must list the descriptors that the serialized file imports, and
      // reading their Descriptor properties here forces their own static initialization first. The
      // two leading nulls mean the file has no top-level enums or extensions. Each inner
      // GeneratedClrTypeInfo pairs a message class and its static Parser with property names that
      // must match that message's fields in declaration order. Its four trailing nulls mean no
      // oneofs, nested enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor, global::Ixtelin.Reader.BasesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Datafmt.DataItemOpt), global::Ixtelin.Reader.Datafmt.DataItemOpt.Parser, new[]{ "BAddSymbology", "BAddSymbologyId", "BAddScanCnt", "BAddReadTime", "BAddBankId", "BAddCodeVertex", "BAddCodeCenter", "BAddMatchLevel", "BAddVer15415", "BAddVer29158", "BAddVerSAE", "BAddVerSEMI", "BAddVerJapanese", "BAddVer16022", "BAddGroupName", "BAddMasterSlaveId", "BAddUEC", "BAddTime", "BAddImgFileName", "BAddChksum", "BAddDataLen" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Datafmt.DataFormatOpt), global::Ixtelin.Reader.Datafmt.DataFormatOpt.Parser, new[]{ "BUseScrpit", "PartitionMark", "InterDelimiter", "DataItemOpt", "Script", "Prefix", "Suffix" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Datafmt.SetFormatReq), global::Ixtelin.Reader.Datafmt.SetFormatReq.Parser, new[]{ "ConfigId", "DataFormat" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Ixtelin.Reader.Datafmt.SetFormatResp), global::Ixtelin.Reader.Datafmt.SetFormatResp.Parser, new[]{ "Response" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
