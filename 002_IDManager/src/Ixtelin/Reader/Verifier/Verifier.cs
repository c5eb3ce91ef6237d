/*
 * Defines three protobuf message classes that hold verification options. ISO29158Opt and
 * ISO16022Opt each pair a nested VerifyOpt with a Threshold_E enum, while SAEOpt pairs the same
 * VerifyOpt with an optional wrapped boolean. Serialization goes through Google.Protobuf's buffer
 * path: WriteTo and MergeFrom(CodedInputStream) hand off to the library, which calls back into the
 * explicit IBufferMessage members InternalWriteTo and InternalMergeFrom. CalculateSize must agree
 * byte for byte with InternalWriteTo, because the library uses it to size length prefixes when
 * these messages are nested. Descriptors are fetched by index from VerifierReflection, and fields
 * that are not recognized during parsing are kept so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Verifier {

#region Messages
    /// <summary>
/// ISO/IEC29158验证选项
/// </summary>
public sealed class ISO29158Opt : pb::IMessage<ISO29158Opt>
    , pb::IBufferMessage
  {
  /// <summary>
  /// Shared parser whose factory creates an empty instance. ParseFrom then fills that instance
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<ISO29158Opt> _parser = new pb::MessageParser<ISO29158Opt>(() => new ISO29158Opt());
  /// <summary>
  /// Holds fields read with tags that InternalMergeFrom does not handle. It stays null until the
  /// first such field arrives, and it is written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ISO29158Opt> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 picks this type from the file descriptor's message list, which follows declaration
    // order in the schema. The index must stay in step with that order, or reflection and JSON
    // formatting will describe the wrong message.
    get { return global::Ixtelin.Reader.Verifier.VerifierReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO29158Opt() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO29158Opt(ISO29158Opt other) : this() {
    // Deep copy: the nested VerifyOpt is cloned, so editing the copy's Verify leaves the source
    // untouched. A null Verify stays null.
    verify_ = other.verify_ != null ? other.verify_.Clone() : null;
    threshold_ = other.threshold_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO29158Opt Clone() {
    return new ISO29158Opt(this);
  }

  /// <summary>Field number for the "verify" field.</summary>
  public const int VerifyFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. An absent field is not written, not counted by CalculateSize
  /// and not hashed.
  /// </summary>
  private global::Ixtelin.Reader.Verifier.VerifyOpt verify_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Ixtelin.Reader.Verifier.VerifyOpt Verify {
    get { return verify_; }
    set {
      verify_ = value;
    }
  }

  /// <summary>Field number for the "threshold" field.</summary>
  public const int ThresholdFieldNumber = 2;
  /// <summary>
  /// ThresholdUnknown is treated as the unset value. It is skipped when writing, sizing, hashing
  /// and merging.
  /// </summary>
  private global::Ixtelin.Reader.Verifier.Threshold_E threshold_ = global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Ixtelin.Reader.Verifier.Threshold_E Threshold {
    get { return threshold_; }
    set {
      threshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ISO29158Opt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ISO29158Opt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals tolerates null on either side, so two messages that both lack Verify compare
    // equal at this step. The VerifyOpt equality is used otherwise.
    if (!object.Equals(Verify, other.Verify)) return false;
    if (Threshold != other.Threshold) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only the fields that are set. A message with verify_ null, Threshold
    // at ThresholdUnknown and no unknown fields therefore hashes to exactly 1.
    int hash = 1;
    if (verify_ != null) hash ^= Verify.GetHashCode();
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) hash ^= Threshold.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON text for debugging output, not a stored or wire form.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo below, so both public and buffer-based
    // writes emit the same bytes.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (verify_ != null) {
      // Tag 10 is (field 1 << 3) | wire type 2, meaning length-delimited. WriteMessage then emits
      // the nested message's length prefix and its body.
      output.WriteRawTag(10);
      output.WriteMessage(Verify);
    }
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      // Tag 16 is (field 2 << 3) | wire type 0, meaning varint. The enum goes out as its integer
      // value.
      output.WriteRawTag(16);
      output.WriteEnum((int) Threshold);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (verify_ != null) {
      // One byte for tag 10, plus the nested length prefix and body as computed by the library.
      // This must match InternalWriteTo exactly.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Verify);
    }
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      // One tag byte plus the varint size of the enum's integer value.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Threshold);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ISO29158Opt other) {
    // A null source merges nothing and leaves this message unchanged.
    if (other == null) {
      return;
    }
    if (other.verify_ != null) {
      // When this message has no Verify, a fresh VerifyOpt is created before merging. The source's
      // instance is never shared.
      if (verify_ == null) {
        Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
      }
      Verify.MergeFrom(other.Verify);
    }
    // Only a set threshold overwrites. Merging a source whose Threshold is ThresholdUnknown keeps
    // the current value.
    if (other.Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      Threshold = other.Threshold;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are stored rather than dropped. This includes a known field number
          // arriving with a different wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A repeated field 1 in the input merges into the existing VerifyOpt instead of
          // replacing it. This matches how MergeFrom(ISO29158Opt) treats Verify.
          if (verify_ == null) {
            Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
          }
          input.ReadMessage(Verify);
          break;
        }
        case 16: {
          // The last value read wins. Any integer is cast and kept, even one that matches no
          // declared Threshold_E member.
          Threshold = (global::Ixtelin.Reader.Verifier.Threshold_E) input.ReadEnum();
          break;
        }
      }
    }
  }
}

/// <summary>
/// SAE验证选项
/// </summary>
public sealed class SAEOpt : pb::IMessage<SAEOpt>
    , pb::IBufferMessage
  {
  /// <summary>
  /// Parser used by ParseFrom, which creates an empty SAEOpt and fills it through
  /// InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SAEOpt> _parser = new pb::MessageParser<SAEOpt>(() => new SAEOpt());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SAEOpt> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 3 in the file descriptor's message list, bound to declaration order like the other
    // message types.
    get { return global::Ixtelin.Reader.Verifier.VerifierReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SAEOpt() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SAEOpt(SAEOpt other) : this() {
    // Copies the nullable flag by value. Null stays null, so "absent" survives cloning.
    verify_ = other.verify_ != null ? other.verify_.Clone() : null;
    bEnableThreshold_ = other.bEnableThreshold_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SAEOpt Clone() {
    return new SAEOpt(this);
  }

  /// <summary>Field number for the "verify" field.</summary>
  public const int VerifyFieldNumber = 1;
  private global::Ixtelin.Reader.Verifier.VerifyOpt verify_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Ixtelin.Reader.Verifier.VerifyOpt Verify {
    get { return verify_; }
    set {
      verify_ = value;
    }
  }

  /// <summary>Field number for the "bEnableThreshold" field.</summary>
  public const int BEnableThresholdFieldNumber = 2;
  /// <summary>
  /// Codec for a bool carried in a wrapper message. Tag 18 is (field 2 &lt;&lt; 3) | wire type 2,
  /// because the wrapper travels as an embedded message, not as a bare varint.
  /// </summary>
  private static readonly pb::FieldCodec<bool?> _single_bEnableThreshold_codec = pb::FieldCodec.ForStructWrapper<bool>(18);
  /// <summary>
  /// Three states: null means absent, while both false and true are present and written.
  /// </summary>
  private bool? bEnableThreshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool? BEnableThreshold {
    get { return bEnableThreshold_; }
    set {
      bEnableThreshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SAEOpt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SAEOpt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Verify, other.Verify)) return false;
    // Nullable comparison treats null as equal only to null, so an absent flag and a present false
    // make the messages unequal.
    if (BEnableThreshold != other.BEnableThreshold) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (verify_ != null) hash ^= Verify.GetHashCode();
    // Only hashed when present. A present false still contributes to the hash, which keeps the
    // hash consistent with Equals.
    if (bEnableThreshold_ != null) hash ^= BEnableThreshold.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (verify_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Verify);
    }
    if (bEnableThreshold_ != null) {
      // Writes tag 18, a length prefix and the inner wrapped bool, using the same codec that
      // CalculateSize uses.
      _single_bEnableThreshold_codec.WriteTagAndValue(ref output, BEnableThreshold);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (verify_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Verify);
    }
    if (bEnableThreshold_ != null) {
      // The codec sizes the tag, the length prefix and the wrapped value together, so the result
      // matches what InternalWriteTo emits.
      size += _single_bEnableThreshold_codec.CalculateSizeWithTag(BEnableThreshold);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SAEOpt other) {
    if (other == null) {
      return;
    }
    if (other.verify_ != null) {
      if (verify_ == null) {
        Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
      }
      // Verify merging follows the same create-then-merge rule as the other option types.
      Verify.MergeFrom(other.Verify);
    }
    if (other.bEnableThreshold_ != null) {
      // A present false only fills an absent value. For example, this=true with other=false keeps
      // true; this=null with other=false sets false; other=true always overwrites.
      if (bEnableThreshold_ == null || other.BEnableThreshold != false) {
        BEnableThreshold = other.BEnableThreshold;
      }
    }
    // Unknown fields from both messages are combined, and the result replaces this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (verify_ == null) {
            Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
          }
          input.ReadMessage(Verify);
          break;
        }
        case 18: {
          // Read unwraps the embedded message into a bool.
          bool? value = _single_bEnableThreshold_codec.Read(ref input);
          // Applies the same rule as MergeFrom(SAEOpt), so parsing bytes into an existing message
          // gives the same result as merging a parsed message into it.
          if (bEnableThreshold_ == null || value != false) {
            BEnableThreshold = value;
          }
          break;
        }
      }
    }
  }
}

/// <summary>
/// ISO/IEC16022验证选项
/// </summary>
public sealed class ISO16022Opt : pb::IMessage<ISO16022Opt>
    , pb::IBufferMessage
  {
  /// <summary>
  /// Shared parser for ISO16022Opt. Its fields use the same numbers, types and tags as ISO29158Opt,
  /// so bytes written by one parse as the other.
  /// </summary>
  private static readonly pb::MessageParser<ISO16022Opt> _parser = new pb::MessageParser<ISO16022Opt>(() => new ISO16022Opt());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ISO16022Opt> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 in the file descriptor's message list, tied to declaration order like indices 2 and
    // 3.
    get { return global::Ixtelin.Reader.Verifier.VerifierReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO16022Opt() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO16022Opt(ISO16022Opt other) : this() {
    // Clones the nested VerifyOpt and copies the enum by value, so the copy and the source can
    // change independently.
    verify_ = other.verify_ != null ? other.verify_.Clone() : null;
    threshold_ = other.threshold_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ISO16022Opt Clone() {
    return new ISO16022Opt(this);
  }

  /// <summary>Field number for the "verify" field.</summary>
  public const int VerifyFieldNumber = 1;
  private global::Ixtelin.Reader.Verifier.VerifyOpt verify_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Ixtelin.Reader.Verifier.VerifyOpt Verify {
    get { return verify_; }
    set {
      verify_ = value;
    }
  }

  /// <summary>Field number for the "threshold" field.</summary>
  public const int ThresholdFieldNumber = 2;
  /// <summary>
  /// Starts at ThresholdUnknown, which the serialization and merge code below treats as "not set".
  /// </summary>
  private global::Ixtelin.Reader.Verifier.Threshold_E threshold_ = global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Ixtelin.Reader.Verifier.Threshold_E Threshold {
    get { return threshold_; }
    set {
      threshold_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ISO16022Opt);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ISO16022Opt other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Verify, other.Verify)) return false;
    // The enums are compared directly, so an unset threshold differs from any set one.
    if (Threshold != other.Threshold) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (verify_ != null) hash ^= Verify.GetHashCode();
    // An unset threshold is left out of the hash, just as it is left out of the wire form.
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) hash ^= Threshold.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Delegates to the library, which calls InternalWriteTo through IBufferMessage.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Field 1 is written only when present, using tag 10 followed by the length-prefixed
    // VerifyOpt.
    if (verify_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Verify);
    }
    // Field 2 is written only when not ThresholdUnknown, using tag 16 and the enum's varint value.
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      output.WriteRawTag(16);
      output.WriteEnum((int) Threshold);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (verify_ != null) {
      // Counts the tag byte plus the nested size, mirroring the write above.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Verify);
    }
    if (Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      // Counts the tag byte plus the varint size of the enum value, mirroring the write above.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Threshold);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ISO16022Opt other) {
    if (other == null) {
      return;
    }
    // A present Verify in the source is merged field by field into this one, creating an empty
    // VerifyOpt first if needed.
    if (other.verify_ != null) {
      if (verify_ == null) {
        Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
      }
      Verify.MergeFrom(other.Verify);
    }
    // A source threshold of ThresholdUnknown never clears a threshold already set here.
    if (other.Threshold != global::Ixtelin.Reader.Verifier.Threshold_E.ThresholdUnknown) {
      Threshold = other.Threshold;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until ReadTag returns 0, at the end of the input or of this message's length
    // limit.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags not listed below are kept in _unknownFields, so re-serializing does not lose
          // them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Several occurrences of field 1 accumulate into one VerifyOpt instead of the last one
          // replacing the rest.
          if (verify_ == null) {
            Verify = new global::Ixtelin.Reader.Verifier.VerifyOpt();
          }
          input.ReadMessage(Verify);
          break;
        }
        case 16: {
          // Each occurrence of field 2 overwrites the previous one, and unlisted integers are kept
          // as cast enum values.
          Threshold = (global::Ixtelin.Reader.Verifier.Threshold_E) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
