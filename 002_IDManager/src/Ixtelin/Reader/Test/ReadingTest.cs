/*
 * Serializes, parses, copies, compares and merges three Google.Protobuf messages: RptTactTest,
 * RptTactTestResp and CtrlDoFTest. Their scalar and bytes fields are nullable wrappers, so an
 * unset field (null) is kept apart from a field set to zero, false or empty. RptTactTestResp wraps
 * one nested RespBase message. Each class sends writes through WriteTo to InternalWriteTo, and
 * reads through MergeFrom(CodedInputStream) to InternalMergeFrom, both via the IBufferMessage
 * interface. Tags the class does not recognise go into a per-instance unknown-field set, so they
 * survive a parse and re-serialize round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Test {

  #region Messages

  /// <summary>
  /// 测试连续读
  /// </summary>
  public sealed partial class RptTactTest : pb::IMessage<RptTactTest>
      , pb::IBufferMessage
      {
    /// <summary>
    /// One parser is shared by all callers; its factory builds a fresh empty RptTactTest for every
    /// parse, so parsed instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<RptTactTest> _parser = new pb::MessageParser<RptTactTest>(() => new RptTactTest());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle. It stays null until
    /// one is seen, and it is written back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RptTactTest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this type by its position in the file descriptor's message list. The index must
      // stay in step with that list, or reflection and JSON formatting would describe the wrong
      // message.
      get { return global::Ixtelin.Reader.Test.ReadingTestReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTest() {
      // The partial hook has no effect unless another part of this partial class supplies a body.
      // Both the default and copy constructors run it, because the copy constructor chains to this
      // one.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTest(RptTactTest other) : this() {
      // Plain assignment is enough for the wrapped ints, which are value types. ByteString is
      // immutable, so sharing code_ between the original and the copy is harmless.
      readTime_ = other.readTime_;
      minReadTime_ = other.minReadTime_;
      maxReadTime_ = other.maxReadTime_;
      code_ = other.code_;
      // The unknown-field set is cloned rather than shared, so a merge into the copy cannot change
      // the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTest Clone() {
      return new RptTactTest(this);
    }

    /// <summary>Field number for the "ReadTime" field.</summary>
    public const int ReadTimeFieldNumber = 1;
    /// <summary>
    /// Writes ReadTime as a wrapper sub-message under tag 10, which is field 1 shifted left by 3
    /// OR'd with wire type 2 (length-delimited). Because of the wrapper, an explicit 0 is still
    /// sent, and only null is left out.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_readTime_codec = pb::FieldCodec.ForStructWrapper<int>(10);
    /// <summary>
    /// Null means the field was never set or received; any int value, 0 included, means it was
    /// present.
    /// </summary>
    private int? readTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? ReadTime {
      get { return readTime_; }
      set {
        readTime_ = value;
      }
    }

    /// <summary>Field number for the "MinReadTime" field.</summary>
    public const int MinReadTimeFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, following the same wrapper encoding as ReadTime.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_minReadTime_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    private int? minReadTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? MinReadTime {
      get { return minReadTime_; }
      set {
        minReadTime_ = value;
      }
    }

    /// <summary>Field number for the "MaxReadTime" field.</summary>
    public const int MaxReadTimeFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_maxReadTime_codec = pb::FieldCodec.ForStructWrapper<int>(26);
    private int? maxReadTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? MaxReadTime {
      get { return maxReadTime_; }
      set {
        maxReadTime_ = value;
      }
    }

    /// <summary>Field number for the "Code" field.</summary>
    public const int CodeFieldNumber = 4;
    /// <summary>
    /// Wraps the bytes in a sub-message under tag 34 (field 4, wire type 2). A null Code is
    /// omitted, while an empty ByteString is still written.
    /// </summary>
    private static readonly pb::FieldCodec<pb::ByteString> _single_code_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(34);
    private pb::ByteString code_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RptTactTest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RptTactTest other) {
      // A null argument, including a non-RptTactTest passed through the object overload, is never
      // equal; the same reference is equal at once.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparing int? treats null and 0 as different, so an unset ReadTime and a ReadTime of 0
      // make the messages unequal.
      if (ReadTime != other.ReadTime) return false;
        if (MinReadTime != other.MinReadTime) return false;
        if (MaxReadTime != other.MaxReadTime) return false;
        // object.Equals handles a null on either side and otherwise uses ByteString's content
        // comparison.
        if (!object.Equals(Code, other.Code)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hashes of present fields into a seed of 1, so equal messages always hash alike. A
      // field set to 0 XORs in 0 and hashes the same as an unset one, while Equals still tells
      // them apart.
      int hash = 1;
      if (readTime_ != null) hash ^= ReadTime.GetHashCode();
      if (minReadTime_ != null) hash ^= MinReadTime.GetHashCode();
      if (maxReadTime_ != null) hash ^= MaxReadTime.GetHashCode();
      if (code_ != null) hash ^= Code.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering meant for logs and debugging, not for exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer-based path, which ends up calling InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, and each only when non-null. Unknown fields go
      // last, so a parse-then-write passes them through.
      if (readTime_ != null) {
        _single_readTime_codec.WriteTagAndValue(ref output, ReadTime);
      }
      if (minReadTime_ != null) {
        _single_minReadTime_codec.WriteTagAndValue(ref output, MinReadTime);
      }
      if (maxReadTime_ != null) {
        _single_maxReadTime_codec.WriteTagAndValue(ref output, MaxReadTime);
      }
      if (code_ != null) {
        _single_code_codec.WriteTagAndValue(ref output, Code);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add up exactly what InternalWriteTo emits, field for field under the same null
      // checks, since the result is taken as the encoded length of this message.
      int size = 0;
      if (readTime_ != null) {
        size += _single_readTime_codec.CalculateSizeWithTag(ReadTime);
      }
      if (minReadTime_ != null) {
        size += _single_minReadTime_codec.CalculateSizeWithTag(MinReadTime);
      }
      if (maxReadTime_ != null) {
        size += _single_maxReadTime_codec.CalculateSizeWithTag(MaxReadTime);
      }
      if (code_ != null) {
        size += _single_code_codec.CalculateSizeWithTag(Code);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RptTactTest other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.readTime_ != null) {
        // A present field in other overwrites this one, unless this already holds a value and
        // other's is 0. For example, ReadTime 5 merged with other 0 stays 5, with other 7 becomes
        // 7, and null merged with other 0 becomes 0.
        if (readTime_ == null || other.ReadTime != 0) {
          ReadTime = other.ReadTime;
        }
      }
      if (other.minReadTime_ != null) {
        if (minReadTime_ == null || other.MinReadTime != 0) {
          MinReadTime = other.MinReadTime;
        }
      }
      if (other.maxReadTime_ != null) {
        if (maxReadTime_ == null || other.MaxReadTime != 0) {
          MaxReadTime = other.MaxReadTime;
        }
      }
      if (other.code_ != null) {
        // Same rule for bytes: an empty ByteString from other replaces only a null Code and never
        // a non-empty one.
        if (code_ == null || other.Code != pb::ByteString.Empty) {
          Code = other.Code;
        }
      }
      // Combines both unknown-field sets so that neither side's unrecognised data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads the stream through the buffer-based path into this existing instance. Fields already
      // set are merged, not cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than the four below is kept verbatim in _unknownFields instead of
            // being skipped or rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            int? value = _single_readTime_codec.Read(ref input);
            // When a tag appears more than once, a later value wins, except that a 0 does not
            // replace a value already read. For example, 4 followed by 0 leaves ReadTime at 4.
            if (readTime_ == null || value != 0) {
              ReadTime = value;
            }
            break;
          }
          case 18: {
            int? value = _single_minReadTime_codec.Read(ref input);
            if (minReadTime_ == null || value != 0) {
              MinReadTime = value;
            }
            break;
          }
          case 26: {
            int? value = _single_maxReadTime_codec.Read(ref input);
            if (maxReadTime_ == null || value != 0) {
              MaxReadTime = value;
            }
            break;
          }
          case 34: {
            pb::ByteString value = _single_code_codec.Read(ref input);
            // A later empty Code keeps an earlier non-empty one and fills only a null field.
            if (code_ == null || value != pb::ByteString.Empty) {
              Code = value;
            }
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 测试连续读反馈
  /// </summary>
  public sealed partial class RptTactTestResp : pb::IMessage<RptTactTestResp>
      , pb::IBufferMessage
      {
    /// <summary>
    /// Shared parser for the response type; each parse starts from a new empty RptTactTestResp.
    /// </summary>
    private static readonly pb::MessageParser<RptTactTestResp> _parser = new pb::MessageParser<RptTactTestResp>(() => new RptTactTestResp());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<RptTactTestResp> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this type in the file descriptor's message list, which must match that list.
      get { return global::Ixtelin.Reader.Test.ReadingTestReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTestResp() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTestResp(RptTactTestResp other) : this() {
      // Clones the nested RespBase instead of copying the reference, so changes to the copy's
      // Response leave the original's alone.
      response_ = other.response_ != null ? other.response_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RptTactTestResp Clone() {
      return new RptTactTestResp(this);
    }

    /// <summary>Field number for the "Response" field.</summary>
    public const int ResponseFieldNumber = 1;
    /// <summary>
    /// Nested message for field 1. Null means absent, and it is then left out of the output
    /// entirely.
    /// </summary>
    private global::Ixtelin.Reader.RespBase response_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.RespBase Response {
      get { return response_; }
      set {
        response_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as RptTactTestResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(RptTactTestResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Delegates to RespBase equality; two null Responses count as equal.
      if (!object.Equals(Response, other.Response)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (response_ != null) hash ^= Response.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (response_ != null) {
        // Tag 10 (field 1, wire type 2) is written raw before WriteMessage, which adds the length
        // prefix and the nested body.
        output.WriteRawTag(10);
        output.WriteMessage(Response);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (response_ != null) {
        // The 1 counts the single byte that tag 10 takes; ComputeMessageSize covers the length
        // prefix plus the nested message.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(RptTactTestResp other) {
      if (other == null) {
        return;
      }
      if (other.response_ != null) {
        // Nested messages are merged field by field into the existing Response, which is created
        // only if missing, rather than replaced wholesale.
        if (response_ == null) {
          Response = new global::Ixtelin.Reader.RespBase();
        }
        Response.MergeFrom(other.Response);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 merge into the same RespBase, so fields from earlier
            // occurrences stay unless later ones override them.
            if (response_ == null) {
              Response = new global::Ixtelin.Reader.RespBase();
            }
            input.ReadMessage(Response);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// 控制预读
  /// </summary>
  public sealed partial class CtrlDoFTest : pb::IMessage<CtrlDoFTest>
      , pb::IBufferMessage
      {
    private static readonly pb::MessageParser<CtrlDoFTest> _parser = new pb::MessageParser<CtrlDoFTest>(() => new CtrlDoFTest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CtrlDoFTest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position of this type in the file descriptor's message list.
      get { return global::Ixtelin.Reader.Test.ReadingTestReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CtrlDoFTest() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CtrlDoFTest(CtrlDoFTest other) : this() {
      // Both fields are nullable value types, so assignment copies them fully.
      bStart_ = other.bStart_;
      bankId_ = other.bankId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CtrlDoFTest Clone() {
      return new CtrlDoFTest(this);
    }

    /// <summary>Field number for the "BStart" field.</summary>
    public const int BStartFieldNumber = 1;
    /// <summary>
    /// Writes BStart as a bool wrapper under tag 10 (field 1, wire type 2), so an explicit false is
    /// sent and a null is not.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bStart_codec = pb::FieldCodec.ForStructWrapper<bool>(10);
    private bool? bStart_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BStart {
      get { return bStart_; }
      set {
        bStart_ = value;
      }
    }

    /// <summary>Field number for the "BankId" field.</summary>
    public const int BankIdFieldNumber = 2;
    /// <summary>
    /// BankId uses an int wrapper under tag 18 (field 2, wire type 2).
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_bankId_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    private int? bankId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? BankId {
      get { return bankId_; }
      set {
        bankId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CtrlDoFTest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CtrlDoFTest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Null, false and true are three distinct states for BStart, so an unset BStart is not equal
      // to false.
      if (BStart != other.BStart) return false;
        if (BankId != other.BankId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Present fields are XORed into the seed of 1; absent ones leave it unchanged.
      if (bStart_ != null) hash ^= BStart.GetHashCode();
      if (bankId_ != null) hash ^= BankId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Writes BStart, then BankId, then any unknown fields, each only when present.
      if (bStart_ != null) {
        _single_bStart_codec.WriteTagAndValue(ref output, BStart);
      }
      if (bankId_ != null) {
        _single_bankId_codec.WriteTagAndValue(ref output, BankId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Mirrors InternalWriteTo's null checks so that the computed length equals the bytes
      // written.
      if (bStart_ != null) {
        size += _single_bStart_codec.CalculateSizeWithTag(BStart);
      }
      if (bankId_ != null) {
        size += _single_bankId_codec.CalculateSizeWithTag(BankId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CtrlDoFTest other) {
      if (other == null) {
        return;
      }
      if (other.bStart_ != null) {
        // Once BStart holds a value, only true from other replaces it. For example, this true
        // merged with other false stays true, this false with other true becomes true, and this
        // null with other false becomes false.
        if (bStart_ == null || other.BStart != false) {
          BStart = other.BStart;
        }
      }
      if (other.bankId_ != null) {
        // BankId follows the int rule: another 0 does not replace an existing value, while any
        // nonzero value does.
        if (bankId_ == null || other.BankId != 0) {
          BankId = other.BankId;
        }
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGeneratedAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            bool? value = _single_bStart_codec.Read(ref input);
            // A repeated BStart tag carrying false does not clear an earlier value; it fills only
            // a null field.
            if (bStart_ == null || value != false) {
              BStart = value;
            }
            break;
          }
          case 18: {
            int? value = _single_bankId_codec.Read(ref input);
            // A later BankId of 0 keeps an earlier value, and any nonzero value replaces it.
            if (bankId_ == null || value != 0) {
              BankId = value;
            }
            break;
          }
        }
      }
    }

  }

  #endregion

#endregion Designer generated code
}
