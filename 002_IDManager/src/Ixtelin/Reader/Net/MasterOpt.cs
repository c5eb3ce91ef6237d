/*
 * Holds five optional settings (a string, an int and three bools) as a protocol buffers message.
 * Each setting is carried as a wrapper message, so null marks a field as absent while 0, false or
 * "" is still sent. Copying, equality, hashing, writing, sizing and merging all test the same five
 * fields for null in field-number order. GroupingOpt keeps one instance in its MasterOpt field,
 * and the library's nested-message calls reach this class's size, write and merge methods when
 * GroupingOpt is encoded or parsed. Unrecognised tags are kept in _unknownFields and written back
 * out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Net {

  /// <summary>
  /// （废弃）主机模式选项
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class MasterOpt : pb::IMessage<MasterOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser creates each instance with the parameterless constructor and fills it through the
    /// merge path.
    /// </summary>
    private static readonly pb::MessageParser<MasterOpt> _parser = new pb::MessageParser<MasterOpt>(() => new MasterOpt());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MasterOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position among the GroupingReflection message types; GroupingOpt
      // uses index 2.
      get { return global::Ixtelin.Reader.Net.GroupingReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MasterOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MasterOpt(MasterOpt other) : this() {
      // Every field is a string or a nullable value type, so plain assignment gives an independent
      // copy; unknown fields are cloned so the copy owns its own set.
      Obsolete = other.Obsolete;
      nMultiHeadCodeCnt_ = other.nMultiHeadCodeCnt_;
      bAppendGroupName_ = other.bAppendGroupName_;
      bAppendSlaveID_ = other.bAppendSlaveID_;
      bAdvancedMultHead_ = other.bAdvancedMultHead_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MasterOpt Clone() {
      return new MasterOpt(this);
    }

    /// <summary>Field number for the "obsolete" field.</summary>
    public const int ObsoleteFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 &lt;&lt; 3 | wire type 2, a length-delimited string wrapper, so null is
    /// absent and "" is sent.
    /// </summary>
    private static readonly pb::FieldCodec<string> _single_obsolete_codec = pb::FieldCodec.ForClassWrapper<string>(10);
    private string obsolete_;
    /// <summary>
    /// （废弃）
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Obsolete {
      get { return obsolete_; }
      set {
        obsolete_ = value;
      }
    }

    /// <summary>Field number for the "NMultiHeadCodeCnt" field.</summary>
    public const int NMultiHeadCodeCntFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 &lt;&lt; 3 | 2. The int travels inside a wrapper message, so an absent
    /// count (null) differs from an explicit 0.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_nMultiHeadCodeCnt_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    private int? nMultiHeadCodeCnt_;
    /// <summary>
    /// 启动多头扫描的总码数
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? NMultiHeadCodeCnt {
      get { return nMultiHeadCodeCnt_; }
      set {
        nMultiHeadCodeCnt_ = value;
      }
    }

    /// <summary>Field number for the "BAppendGroupName" field.</summary>
    public const int BAppendGroupNameFieldNumber = 3;
    /// <summary>
    /// Tags 26, 34 and 42 below are fields 3, 4 and 5 with wire type 2, each a bool wrapper in
    /// which null means absent and false is a real value.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bAppendGroupName_codec = pb::FieldCodec.ForStructWrapper<bool>(26);
    private bool? bAppendGroupName_;
    /// <summary>
    /// 扫码结果附加组名
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BAppendGroupName {
      get { return bAppendGroupName_; }
      set {
        bAppendGroupName_ = value;
      }
    }

    /// <summary>Field number for the "BAppendSlaveID" field.</summary>
    public const int BAppendSlaveIDFieldNumber = 4;
    private static readonly pb::FieldCodec<bool?> _single_bAppendSlaveID_codec = pb::FieldCodec.ForStructWrapper<bool>(34);
    private bool? bAppendSlaveID_;
    /// <summary>
    /// 扫码结果附加从机序号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BAppendSlaveID {
      get { return bAppendSlaveID_; }
      set {
        bAppendSlaveID_ = value;
      }
    }

    /// <summary>Field number for the "BAdvancedMultHead" field.</summary>
    public const int BAdvancedMultHeadFieldNumber = 5;
    private static readonly pb::FieldCodec<bool?> _single_bAdvancedMultHead_codec = pb::FieldCodec.ForStructWrapper<bool>(42);
    private bool? bAdvancedMultHead_;
    /// <summary>
    /// 使用从机多头扫页
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BAdvancedMultHead {
      get { return bAdvancedMultHead_; }
      set {
        bAdvancedMultHead_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MasterOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MasterOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Obsolete != other.Obsolete) return false;
      // Nullable comparisons: null equals only null, so an absent count differs from 0 and an
      // absent flag differs from false.
      if (NMultiHeadCodeCnt != other.NMultiHeadCodeCnt) return false;
      if (BAppendGroupName != other.BAppendGroupName) return false;
      if (BAppendSlaveID != other.BAppendSlaveID) return false;
      if (BAdvancedMultHead != other.BAdvancedMultHead) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each non-null field, so equal messages always get equal hashes.
      int hash = 1;
      if (obsolete_ != null) hash ^= Obsolete.GetHashCode();
      if (nMultiHeadCodeCnt_ != null) hash ^= NMultiHeadCodeCnt.GetHashCode();
      if (bAppendGroupName_ != null) hash ^= BAppendGroupName.GetHashCode();
      if (bAppendSlaveID_ != null) hash ^= BAppendSlaveID.GetHashCode();
      if (bAdvancedMultHead_ != null) hash ^= BAdvancedMultHead.GetHashCode();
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
      // Fields are written in field-number order, and each codec writes its own tag, length prefix
      // and wrapped value.
      if (obsolete_ != null) {
        _single_obsolete_codec.WriteTagAndValue(ref output, Obsolete);
      }
      if (nMultiHeadCodeCnt_ != null) {
        _single_nMultiHeadCodeCnt_codec.WriteTagAndValue(ref output, NMultiHeadCodeCnt);
      }
      if (bAppendGroupName_ != null) {
        _single_bAppendGroupName_codec.WriteTagAndValue(ref output, BAppendGroupName);
      }
      if (bAppendSlaveID_ != null) {
        _single_bAppendSlaveID_codec.WriteTagAndValue(ref output, BAppendSlaveID);
      }
      if (bAdvancedMultHead_ != null) {
        _single_bAdvancedMultHead_codec.WriteTagAndValue(ref output, BAdvancedMultHead);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each codec's CalculateSizeWithTag counts the outer tag, the length prefix and the wrapped
      // value. For NMultiHeadCodeCnt = 5 that is tag 18, length 2, inner tag 8 and varint 5, so 4
      // bytes.
      int size = 0;
      if (obsolete_ != null) {
        size += _single_obsolete_codec.CalculateSizeWithTag(Obsolete);
      }
      if (nMultiHeadCodeCnt_ != null) {
        size += _single_nMultiHeadCodeCnt_codec.CalculateSizeWithTag(NMultiHeadCodeCnt);
      }
      if (bAppendGroupName_ != null) {
        size += _single_bAppendGroupName_codec.CalculateSizeWithTag(BAppendGroupName);
      }
      if (bAppendSlaveID_ != null) {
        size += _single_bAppendSlaveID_codec.CalculateSizeWithTag(BAppendSlaveID);
      }
      if (bAdvancedMultHead_ != null) {
        size += _single_bAdvancedMultHead_codec.CalculateSizeWithTag(BAdvancedMultHead);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MasterOpt other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.obsolete_ != null) {
        // An incoming "" replaces only an absent string; a non-empty incoming string always
        // replaces the current one.
        if (obsolete_ == null || other.Obsolete != "") {
          Obsolete = other.Obsolete;
        }
      }
      if (other.nMultiHeadCodeCnt_ != null) {
        // An incoming 0 replaces only an absent count. With NMultiHeadCodeCnt 4 here and 0 in
        // other, 4 stays; with null here, 0 is taken; any non-zero value always wins.
        if (nMultiHeadCodeCnt_ == null || other.NMultiHeadCodeCnt != 0) {
          NMultiHeadCodeCnt = other.NMultiHeadCodeCnt;
        }
      }
      if (other.bAppendGroupName_ != null) {
        // For each flag, an incoming false only fills an absent value and never turns an existing
        // true into false.
        if (bAppendGroupName_ == null || other.BAppendGroupName != false) {
          BAppendGroupName = other.BAppendGroupName;
        }
      }
      if (other.bAppendSlaveID_ != null) {
        if (bAppendSlaveID_ == null || other.BAppendSlaveID != false) {
          BAppendSlaveID = other.BAppendSlaveID;
        }
      }
      if (other.bAdvancedMultHead_ != null) {
        if (bAdvancedMultHead_ == null || other.BAdvancedMultHead != false) {
          BAdvancedMultHead = other.BAdvancedMultHead;
        }
      }
      // Unknown fields from both sides are combined rather than replaced.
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
      // ReadTag returns 0 at the end of input. Values are merged into the current state, so fields
      // missing from the input keep their earlier values.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A tag without a case, including a known field number with an unexpected wire type,
            // is stored in _unknownFields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            string value = _single_obsolete_codec.Read(ref input);
            if (obsolete_ == null || value != "") {
              Obsolete = value;
            }
            break;
          }
          case 18: {
            int? value = _single_nMultiHeadCodeCnt_codec.Read(ref input);
            // Same rule as MergeFrom: a later 0 does not replace an earlier count, so a stream
            // carrying 7 and then 0 leaves 7.
            if (nMultiHeadCodeCnt_ == null || value != 0) {
              NMultiHeadCodeCnt = value;
            }
            break;
          }
          case 26: {
            bool? value = _single_bAppendGroupName_codec.Read(ref input);
            // The three flags follow the same rule: a false read later does not clear an earlier
            // true.
            if (bAppendGroupName_ == null || value != false) {
              BAppendGroupName = value;
            }
            break;
          }
          case 34: {
            bool? value = _single_bAppendSlaveID_codec.Read(ref input);
            if (bAppendSlaveID_ == null || value != false) {
              BAppendSlaveID = value;
            }
            break;
          }
          case 42: {
            bool? value = _single_bAdvancedMultHead_codec.Read(ref input);
            if (bAdvancedMultHead_ == null || value != false) {
              BAdvancedMultHead = value;
            }
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
