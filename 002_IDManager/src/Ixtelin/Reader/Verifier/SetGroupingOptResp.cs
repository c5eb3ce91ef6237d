/*
 * Holds the reply to a grouping-options request as a protobuf message whose only known content is
 * a nested RespBase. Parsing goes Parser or MergeFrom(CodedInputStream) → InternalMergeFrom, and
 * writing goes WriteTo → InternalWriteTo, with CalculateSize counting the same bytes. The schema
 * comes from VerifierReflection.Descriptor at a fixed index. Tags the message does not recognise
 * are kept and written back, so a round trip loses nothing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Verifier {

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
public sealed partial class SetGroupingOptResp : pb::IMessage<SetGroupingOptResp>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers. Its factory creates the empty message that
  /// parsing fills in.
  /// </summary>
  private static readonly pb::MessageParser<SetGroupingOptResp> _parser = new pb::MessageParser<SetGroupingOptResp>(() => new SetGroupingOptResp());
  /// <summary>
  /// Stays null until an unrecognised tag appears. When present, it takes part in writing, size,
  /// equality and hash.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<SetGroupingOptResp> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 7 must match this message's position in the type info list built by
    // VerifierReflection.
    get { return global::Ixtelin.Reader.Verifier.VerifierReflection.Descriptor.MessageTypes[7]; }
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
  public SetGroupingOptResp() {
    // If no other part of this partial class implements OnConstruction, the call has no effect.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetGroupingOptResp(SetGroupingOptResp other) : this() {
    // The nested Response is cloned, so the copy and the source do not share a RespBase instance.
    response_ = other.response_ != null ? other.response_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public SetGroupingOptResp Clone() {
    return new SetGroupingOptResp(this);
  }

  /// <summary>Field number for the "response" field.</summary>
  public const int ResponseFieldNumber = 1;
  /// <summary>
  /// Null means the response is absent. An absent response is neither written nor counted in size.
  /// </summary>
  private global::Ixtelin.Reader.RespBase response_;
  /// <summary>
  ///*
  /// base response
  /// </summary>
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
    // The as-cast turns null or any other type into null, which the typed Equals rejects.
    return Equals(other as SetGroupingOptResp);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(SetGroupingOptResp other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Two null responses compare equal here. A null and a non-null response do not.
    if (!object.Equals(Response, other.Response)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // The hash starts at 1 and XORs in only the parts that are present, the same parts Equals
    // checks.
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
    // Control passes to InternalWriteTo through WriteRawMessage.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (response_ != null) {
      // Tag 10 is field 1 with the length-delimited wire type. The nested message follows with its
      // own length prefix.
      output.WriteRawTag(10);
      output.WriteMessage(Response);
    }
    // Unknown fields are written after the known field, so content the message does not recognise
    // still reaches the receiver.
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
      // The leading 1 is the tag byte. ComputeMessageSize adds the length prefix and the nested
      // body, mirroring InternalWriteTo.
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
  public void MergeFrom(SetGroupingOptResp other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    if (other.response_ != null) {
      // A RespBase is created only when this message has none. Other's Response is then merged
      // into it, never assigned by reference.
      if (response_ == null) {
        Response = new global::Ixtelin.Reader.RespBase();
      }
      Response.MergeFrom(other.Response);
    }
    // Other's unknown fields are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage passes control to InternalMergeFrom below.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // A zero tag marks the end of input and stops the loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // An unrecognised tag is stored so that it can be written back unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Repeated occurrences of field 1 merge into one RespBase rather than each replacing the
          // last.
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
