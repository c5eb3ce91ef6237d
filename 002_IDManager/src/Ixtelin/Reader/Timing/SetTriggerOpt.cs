/*
 * Holds a protobuf message that pairs an optional configuration number with an optional
 * TriggerOpt, and converts it to and from the protobuf wire format. Both fields track presence:
 * when a field is null, it adds nothing to the hash, the written bytes or the computed size.
 * Writing goes from WriteTo into InternalWriteTo. Reading goes from MergeFrom(CodedInputStream)
 * into InternalMergeFrom, which merges into what the instance already holds instead of clearing it
 * first. Tags that are not recognised are kept in _unknownFields and written back out, so they
 * survive a read-write round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Ixtelin.Reader.Timing {

  /// <summary>
  /// 配置编号开机使用，TriggerOpt默认使用当前的触发方式
  /// </summary>
  public sealed partial class SetTriggerOpt : pb::IMessage<SetTriggerOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser. Each parse starts from a fresh instance built by the factory lambda, so
    /// parsed messages share no state.
    /// </summary>
    private static readonly pb::MessageParser<SetTriggerOpt> _parser = new pb::MessageParser<SetTriggerOpt>(() => new SetTriggerOpt());
    /// <summary>
    /// Fields read under tags that are not recognised. It stays null until the first such field
    /// arrives, and every method here treats null as empty.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SetTriggerOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the Timing file descriptor, so this index must match the
      // message's place in that file.
      get { return global::Ixtelin.Reader.Timing.TimingReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetTriggerOpt() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook with no body here. If no other part of the class implements it, the call in the
    /// constructor is removed.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetTriggerOpt(SetTriggerOpt other) : this() {
      ConfigId = other.ConfigId;
      // TriggerOpt is deep-copied so the copy and the source can be changed independently; the
      // nullable int is a value and needs no clone.
      triggerOpt_ = other.triggerOpt_ != null ? other.triggerOpt_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetTriggerOpt Clone() {
      return new SetTriggerOpt(this);
    }

    /// <summary>Field number for the "ConfigId" field.</summary>
    public const int ConfigIdFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with length-delimited wire type, because the number travels inside an
    /// Int32Value wrapper rather than as a bare varint. This lets an explicit 0 be told apart from
    /// an absent value.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_configId_codec = pb::FieldCodec.ForStructWrapper<int>(10);
    /// <summary>
    /// Null means absent, and 0 is a real value distinct from null.
    /// </summary>
    private int? configId_;
    /// <summary>
    ///V3.2.1新增需要开机启用配置的地方将这个置为1
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
      }
    }

    /// <summary>Field number for the "TriggerOpt" field.</summary>
    public const int TriggerOptFieldNumber = 2;
    private global::Ixtelin.Reader.Timing.TriggerOpt triggerOpt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Timing.TriggerOpt TriggerOpt {
      get { return triggerOpt_; }
      set {
        triggerOpt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SetTriggerOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SetTriggerOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nullable comparison, where null equals only null, so an unset ConfigId differs from one
      // set to 0.
      if (ConfigId != other.ConfigId) return false;
      if (!object.Equals(TriggerOpt, other.TriggerOpt)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so absent fields change nothing
      // and messages that are equal by Equals get the same hash.
      int hash = 1;
      if (configId_ != null) hash ^= ConfigId.GetHashCode();
      if (triggerOpt_ != null) hash ^= TriggerOpt.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each field is written only when present, in field-number order, and preserved unknown
      // fields follow.
      if (configId_ != null) {
        _single_configId_codec.WriteTagAndValue(ref output, ConfigId);
      }
      if (triggerOpt_ != null) {
        // Tag 18 is field 2 with length-delimited wire type; WriteMessage then writes the nested
        // message's length followed by its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(TriggerOpt);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (configId_ != null) {
        size += _single_configId_codec.CalculateSizeWithTag(ConfigId);
      }
      if (triggerOpt_ != null) {
        // The leading 1 is the single byte of tag 18, and ComputeMessageSize covers the length
        // prefix plus the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TriggerOpt);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SetTriggerOpt other) {
      if (other == null) {
        return;
      }
      if (other.configId_ != null) {
        // A value already held here is kept when the incoming one is 0. For example, this 5 and
        // other 0 leaves 5, while this null and other 0 gives 0.
        if (configId_ == null || other.ConfigId != 0) {
          ConfigId = other.ConfigId;
        }
      }
      if (other.triggerOpt_ != null) {
        // An empty TriggerOpt is created first so that an existing one is merged field by field
        // rather than replaced.
        if (triggerOpt_ == null) {
          TriggerOpt = new global::Ixtelin.Reader.Timing.TriggerOpt();
        }
        TriggerOpt.MergeFrom(other.TriggerOpt);
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or of the current nested message, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below lands here, including field 1 or 2 sent with an unexpected
            // wire type, because the switch matches the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            int? value = _single_configId_codec.Read(ref input);
            // Same rule as MergeFrom: a later field 1 holding 0 does not overwrite an earlier
            // nonzero value from the same input.
            if (configId_ == null || value != 0) {
              ConfigId = value;
            }
            break;
          }
          case 18: {
            // Repeated occurrences of field 2 merge into one nested message instead of the last
            // one replacing the others.
            if (triggerOpt_ == null) {
              TriggerOpt = new global::Ixtelin.Reader.Timing.TriggerOpt();
            }
            input.ReadMessage(TriggerOpt);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
