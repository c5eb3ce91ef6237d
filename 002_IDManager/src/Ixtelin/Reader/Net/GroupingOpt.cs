/*
 * Holds one grouping-scan option set as a protocol buffers message and converts it between objects
 * and the wire format. It has five fields: a mode enum, a bool and a string carried as wrapper
 * messages, and two nested option messages. The enum counts as present when it differs from
 * GrpModeUnknown, and the other fields count as present when they are not null. InternalWriteTo
 * and CalculateSize visit the fields in the same order with the same presence tests, so the
 * reported size matches the bytes written. Parsing runs through InternalMergeFrom, which keeps
 * unrecognised tags in _unknownFields so that writing the message sends them out again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Net {

  /// <summary>
  /// 成组扫码选项
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class GroupingOpt : pb::IMessage<GroupingOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser creates each instance with the parameterless constructor and then fills it
    /// through the merge path, so parsed and hand-built messages start from the same defaults.
    /// </summary>
    private static readonly pb::MessageParser<GroupingOpt> _parser = new pb::MessageParser<GroupingOpt>(() => new GroupingOpt());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or unknown fields are copied or merged in
    /// from another message; each method that reads it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<GroupingOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is this message's position among the message types of the GroupingReflection
      // descriptor, and MasterOpt uses index 1, so these indexes have to follow the order of
      // messages in that descriptor.
      get { return global::Ixtelin.Reader.Net.GroupingReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GroupingOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GroupingOpt(GroupingOpt other) : this() {
      grpMode_ = other.grpMode_;
      BMaster = other.BMaster;
      // Nested messages are cloned rather than shared, so edits to the copy's SlaveOpt or
      // MasterOpt never reach the source; the enum, the nullable bool and the immutable string are
      // copied as plain values.
      slaveOpt_ = other.slaveOpt_ != null ? other.slaveOpt_.Clone() : null;
      masterOpt_ = other.masterOpt_ != null ? other.masterOpt_.Clone() : null;
      GrpName = other.GrpName;
      // Unknown fields are cloned as well, so the copy writes out the same extra tags as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GroupingOpt Clone() {
      return new GroupingOpt(this);
    }

    /// <summary>Field number for the "grp_mode" field.</summary>
    public const int GrpModeFieldNumber = 1;
    /// <summary>
    /// The default GrpModeUnknown (0) also means "not set": it is skipped when writing, sizing,
    /// hashing and merging.
    /// </summary>
    private global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E grpMode_ = global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeUnknown;
    /// <summary>
    /// 成组扫码模式
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E GrpMode {
      get { return grpMode_; }
      set {
        grpMode_ = value;
      }
    }

    /// <summary>Field number for the "bMaster" field.</summary>
    public const int BMasterFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (2 &lt;&lt; 3 | 2). The bool travels as a
    /// length-delimited wrapper message, which is what lets null (absent) be told apart from false.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bMaster_codec = pb::FieldCodec.ForStructWrapper<bool>(18);
    private bool? bMaster_;
    /// <summary>
    /// 读头角色
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BMaster {
      get { return bMaster_; }
      set {
        bMaster_ = value;
      }
    }

    /// <summary>Field number for the "slaveOpt" field.</summary>
    public const int SlaveOptFieldNumber = 3;
    /// <summary>
    /// Null means absent; a non-null instance is written even when all of its own fields are empty.
    /// </summary>
    private global::Ixtelin.Reader.Net.SlaveOpt slaveOpt_;
    /// <summary>
    /// 从机组选项
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Net.SlaveOpt SlaveOpt {
      get { return slaveOpt_; }
      set {
        slaveOpt_ = value;
      }
    }

    /// <summary>Field number for the "masterOpt" field.</summary>
    public const int MasterOptFieldNumber = 4;
    private global::Ixtelin.Reader.Net.MasterOpt masterOpt_;
    /// <summary>
    /// （废弃）主机模式选项
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Net.MasterOpt MasterOpt {
      get { return masterOpt_; }
      set {
        masterOpt_ = value;
      }
    }

    /// <summary>Field number for the "grp_name" field.</summary>
    public const int GrpNameFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 &lt;&lt; 3 | wire type 2. Because the string is wrapped, a null GrpName is
    /// left out while "" is still sent.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_grpName_codec = pb::FieldCodec.ForClassWrapper<string>(42);
    private string grpName_;
    /// <summary>
    /// 分组名称
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string GrpName {
      get { return grpName_; }
      set {
        grpName_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GroupingOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GroupingOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (GrpMode != other.GrpMode) return false;
      // Nullable comparison: null equals only null, so an absent BMaster differs from one set to
      // false.
      if (BMaster != other.BMaster) return false;
      // object.Equals treats two nulls as equal and one null as different, and otherwise compares
      // the nested messages by value.
      if (!object.Equals(SlaveOpt, other.SlaveOpt)) return false;
      if (!object.Equals(MasterOpt, other.MasterOpt)) return false;
      if (GrpName != other.GrpName) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each present field, skipping the same absent states that Equals
      // distinguishes, so equal messages always produce equal hashes.
      int hash = 1;
      if (GrpMode != global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeUnknown) hash ^= GrpMode.GetHashCode();
      if (bMaster_ != null) hash ^= BMaster.GetHashCode();
      if (slaveOpt_ != null) hash ^= SlaveOpt.GetHashCode();
      if (masterOpt_ != null) hash ^= MasterOpt.GetHashCode();
      if (grpName_ != null) hash ^= GrpName.GetHashCode();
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
      // WriteRawMessage routes into InternalWriteTo below, which does the actual field encoding.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0 = 8.
      if (GrpMode != global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeUnknown) {
        output.WriteRawTag(8);
        output.WriteEnum((int) GrpMode);
      }
      if (bMaster_ != null) {
        _single_bMaster_codec.WriteTagAndValue(ref output, BMaster);
      }
      if (slaveOpt_ != null) {
        // Tag 26 is 3 << 3 | 2; WriteMessage writes the nested message's length prefix and then
        // its bytes.
        output.WriteRawTag(26);
        output.WriteMessage(SlaveOpt);
      }
      if (masterOpt_ != null) {
        // Tag 34 is 4 << 3 | 2, encoded the same way as field 3.
        output.WriteRawTag(34);
        output.WriteMessage(MasterOpt);
      }
      if (grpName_ != null) {
        _single_grpName_codec.WriteTagAndValue(ref output, GrpName);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each known tag fits in one byte, hence the leading 1 + on the hand-encoded fields, while
      // the wrapper codecs count their own tag. For example, GrpMode = GrpModeMultiHead (3) adds 1
      // + 1 = 2 bytes.
      int size = 0;
      if (GrpMode != global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GrpMode);
      }
      if (bMaster_ != null) {
        size += _single_bMaster_codec.CalculateSizeWithTag(BMaster);
      }
      if (slaveOpt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlaveOpt);
      }
      if (masterOpt_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MasterOpt);
      }
      if (grpName_ != null) {
        size += _single_grpName_codec.CalculateSizeWithTag(GrpName);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GroupingOpt other) {
      if (other == null) {
        return;
      }
      // An incoming GrpModeUnknown never overwrites the current mode, so a merge cannot reset the
      // mode to unknown.
      if (other.GrpMode != global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E.GrpModeUnknown) {
        GrpMode = other.GrpMode;
      }
      if (other.bMaster_ != null) {
        // The incoming value wins unless this side is already set and the incoming value is false.
        // With BMaster true here and false in other, BMaster stays true; with BMaster null here,
        // false is taken.
        if (bMaster_ == null || other.BMaster != false) {
          BMaster = other.BMaster;
        }
      }
      if (other.slaveOpt_ != null) {
        // Nested messages are merged field by field instead of replaced. An empty instance is
        // created first when this side has none, so other's instance is never shared with this
        // message.
        if (slaveOpt_ == null) {
          SlaveOpt = new global::Ixtelin.Reader.Net.SlaveOpt();
        }
        SlaveOpt.MergeFrom(other.SlaveOpt);
      }
      if (other.masterOpt_ != null) {
        if (masterOpt_ == null) {
          MasterOpt = new global::Ixtelin.Reader.Net.MasterOpt();
        }
        MasterOpt.MergeFrom(other.MasterOpt);
      }
      if (other.grpName_ != null) {
        // Same rule for the string: an incoming "" replaces only an absent name.
        if (grpName_ == null || other.GrpName != "") {
          GrpName = other.GrpName;
        }
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes into InternalMergeFrom below.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Fields are merged into the
      // current state without clearing it first, so parsing into a populated object keeps any
      // field the input lacks.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case lands here, including a known field number sent with an
            // unexpected wire type, because that yields a different tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The int is cast with no range check, so values beyond GrpModeMultiHead (3) are kept
            // as they are.
            GrpMode = (global::Ixtelin.Reader.Net.GroupingOpt.Types.GroupingMode_E) input.ReadEnum();
            break;
          }
          case 18: {
            bool? value = _single_bMaster_codec.Read(ref input);
            // Same rule as MergeFrom: a later false in the stream does not replace an earlier
            // value.
            if (bMaster_ == null || value != false) {
              BMaster = value;
            }
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into the same SlaveOpt instance instead of
            // replacing it.
            if (slaveOpt_ == null) {
              SlaveOpt = new global::Ixtelin.Reader.Net.SlaveOpt();
            }
            input.ReadMessage(SlaveOpt);
            break;
          }
          case 34: {
            if (masterOpt_ == null) {
              MasterOpt = new global::Ixtelin.Reader.Net.MasterOpt();
            }
            input.ReadMessage(MasterOpt);
            break;
          }
          case 42: {
            string value = _single_grpName_codec.Read(ref input);
            if (grpName_ == null || value != "") {
              GrpName = value;
            }
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the GroupingOpt message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Value 0 is the default and is treated as unset throughout GroupingOpt.
      /// </summary>
      public enum GroupingMode_E {
        [pbr::OriginalName("GrpModeUnknown")] GrpModeUnknown = 0,
        /// <summary>
        /// 禁用状态
        /// </summary>
        [pbr::OriginalName("GrpModeDisable")] GrpModeDisable = 1,
        /// <summary>
        /// 一托多回复
        /// </summary>
        [pbr::OriginalName("GrpModeMultiDrop")] GrpModeMultiDrop = 2,
        /// <summary>
        /// 多头扫页模式
        /// </summary>
        [pbr::OriginalName("GrpModeMultiHead")] GrpModeMultiHead = 3,
      }

    }
    #endregion

  }

}

#endregion Designer generated code
