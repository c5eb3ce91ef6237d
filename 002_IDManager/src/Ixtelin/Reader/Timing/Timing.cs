/*
 * Defines two wire messages for a trigger request and its reply, and converts them to and from the
 * protobuf binary format. TriggerReq carries two optional values, an int and a bool, stored as
 * nullable fields so that "not set" differs from 0 or false. TriggerResp wraps one nested RespBase
 * message. For both types, parsing goes Parser or MergeFrom(CodedInputStream) → InternalMergeFrom,
 * and writing goes WriteTo → InternalWriteTo, with CalculateSize mirroring the write. Each type
 * finds its schema through TimingReflection.Descriptor by a fixed index. Tags these types do not
 * recognise are kept in _unknownFields and written back out, so a round trip loses nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Timing {

#region Messages

/// <summary>
///*
/// trigger(request)
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class TriggerReq : pb::IMessage<TriggerReq>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers. Its factory makes an empty TriggerReq, which
  /// parsing then fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<TriggerReq> _parser = new pb::MessageParser<TriggerReq>(() => new TriggerReq());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in. When present, it is written after
  /// the known fields and counted in size, equality and hash.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<TriggerReq> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 must match the position of TriggerReq in the type info list built by
    // TimingReflection. Reordering that list would attach the wrong schema here.
    get { return global::Ixtelin.Reader.Timing.TimingReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerReq() {
    // By the language rules, this call disappears if no other part of this partial class
    // implements OnConstruction. The copy constructor also runs it through this().
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerReq(TriggerReq other) : this() {
    // Both fields are nullable value types, so they are copied by value and the clone shares no
    // state with the source. The unknown fields are cloned separately.
    BankId = other.BankId;
    BOn = other.BOn;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerReq Clone() {
    return new TriggerReq(this);
  }

  /// <summary>Field number for the "bankId" field.</summary>
  public const int BankIdFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 shifted left by three with wire type 2 (length-delimited), because the int
  /// travels as a wrapper message. The same tag appears in the read switch below.
  /// </summary>
  private static readonly pb::FieldCodec<int?> _single_bankId_codec = pb::FieldCodec.ForStructWrapper<int>(10);
  private int? bankId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int? BankId {
    // Null means the field is absent and is not written. Zero is a real value and is written.
    get { return bankId_; }
    set {
      bankId_ = value;
    }
  }

  /// <summary>Field number for the "bOn" field.</summary>
  public const int BOnFieldNumber = 2;
  /// <summary>
  /// Tag 18 comes from (2 &lt;&lt; 3) | 2: field 2, length-delimited, because the bool travels as a
  /// wrapper message.
  /// </summary>
  private static readonly pb::FieldCodec<bool?> _single_bOn_codec = pb::FieldCodec.ForStructWrapper<bool>(18);
  private bool? bOn_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool? BOn {
    get { return bOn_; }
    set {
      bOn_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // The as-cast yields null for any other type or for null, and the typed Equals then returns
    // false.
    return Equals(other as TriggerReq);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(TriggerReq other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // These are nullable comparisons, so an unset BankId (null) is not equal to an explicit 0.
    if (BankId != other.BankId) return false;
    if (BOn != other.BOn) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in each present field. It uses the same fields as Equals, so
    // equal messages hash alike.
    int hash = 1;
    if (bankId_ != null) hash ^= BankId.GetHashCode();
    if (bOn_ != null) hash ^= BOn.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces JSON text for diagnostics, such as logging or debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in field-number order, skipping any null ones, and unknown fields come
    // last. An empty message therefore writes zero bytes.
    if (bankId_ != null) {
      _single_bankId_codec.WriteTagAndValue(ref output, BankId);
    }
    if (bOn_ != null) {
      _single_bOn_codec.WriteTagAndValue(ref output, BOn);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // This must add up exactly what InternalWriteTo writes, since the result is used to size
    // buffers and length prefixes.
    int size = 0;
    if (bankId_ != null) {
      size += _single_bankId_codec.CalculateSizeWithTag(BankId);
    }
    if (bOn_ != null) {
      size += _single_bOn_codec.CalculateSizeWithTag(BOn);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(TriggerReq other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    if (other.bankId_ != null) {
      // An existing value is replaced only by a non-default one. For example, with this.BankId = 5
      // and other.BankId = 0, the 5 stays; with this.BankId = null and other.BankId = 0, the
      // result is 0.
      if (BankId == null || other.BankId != 0) {
        BankId = other.BankId;
      }
    }
    if (other.bOn_ != null) {
      if (BOn == null || other.BOn != false) {
        BOn = other.BOn;
      }
    }
    // Unknown fields from other are added to this message's own set rather than replacing it.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage passes control to InternalMergeFrom. Fields already set on this instance can
    // therefore survive parsing, under the rule in that method.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the message, which ends the loop. Each other tag is handled
    // by the switch.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // An unrecognised tag has its value read and stored, so it can be written back
          // unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          int? value = _single_bankId_codec.Read(ref input);
          // Applies the same rule as MergeFrom. If the stream holds bankId 7 and later bankId 0,
          // the value stays 7.
          if (bankId_ == null || value != 0) {
            BankId = value;
          }
          break;
        }
        case 18: {
          bool? value = _single_bOn_codec.Read(ref input);
          // A false read after true leaves BOn true. A false is stored only when BOn was still
          // null.
          if (bOn_ == null || value != false) {
            BOn = value;
          }
          break;
        }
      }
    }
  }

}

/// <summary>
///*
/// trigger(response)
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class TriggerResp : pb::IMessage<TriggerResp>
    , pb::IBufferMessage
{
  /// <summary>
  /// The shared parser makes an empty TriggerResp for each parse.
  /// </summary>
  private static readonly pb::MessageParser<TriggerResp> _parser = new pb::MessageParser<TriggerResp>(() => new TriggerResp());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<TriggerResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 must match TriggerResp's position, second, in TimingReflection's type info list.
    get { return global::Ixtelin.Reader.Timing.TimingReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerResp() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerResp(TriggerResp other) : this() {
    // Response is cloned rather than shared, so changes to the copy do not reach the source's
    // nested message.
    response_ = other.response_ != null ? other.response_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public TriggerResp Clone() {
    return new TriggerResp(this);
  }

  /// <summary>Field number for the "response" field.</summary>
  public const int ResponseFieldNumber = 1;
  /// <summary>
  /// Null means no response was set. The field is then neither written nor counted in size.
  /// </summary>
  private global::Ixtelin.Reader.RespBase response_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Ixtelin.Reader.RespBase Response {
    get { return response_; }
    set {
      response_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as TriggerResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(TriggerResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and a null and a non-null as unequal, before
    // comparing the instances.
    if (!object.Equals(Response, other.Response)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (response_ != null) hash ^= Response.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (response_ != null) {
      // Raw tag 10 is field 1, length-delimited. WriteMessage then writes the nested message's
      // length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Response);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (response_ != null) {
      // One byte goes to tag 10. ComputeMessageSize covers the length prefix plus the nested body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(TriggerResp other) {
    if (other == null) {
      return;
    }
    if (other.response_ != null) {
      // This message never takes other's reference. It creates its own RespBase if needed and
      // merges into it, so an existing Response is combined with other's rather than replaced.
      if (response_ == null) {
        Response = new global::Ixtelin.Reader.RespBase();
      }
      Response.MergeFrom(other.Response);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 occurs more than once in the input, every occurrence is merged into the
          // same RespBase instance.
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

#endregion

}

#endregion Designer generated code
