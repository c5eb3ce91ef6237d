/*
 * Holds one code-reading result and converts it to and from the protobuf wire format. Optional
 * scalar fields are nullable and are encoded as wrapper submessages, so null means absent while
 * zero is a real value; CodeType instead treats CodeUnknown as its absent state. Writing runs from
 * WriteTo into InternalWriteTo, and CalculateSize must predict the same byte count. Parsing runs
 * from MergeFrom(CodedInputStream) into InternalMergeFrom, and Parser supplies a fresh instance to
 * fill. Tags this class does not recognize are kept in _unknownFields and written back after the
 * known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader {

  /// <summary>
  /// 码信息
  /// </summary>
  public sealed class CodeResult : pb::IMessage<CodeResult>
      , pb::IBufferMessage
  {

    /// <summary>
    /// Shared parser whose factory starts each parse from a new, empty CodeResult, so no state
    /// carries over between parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<CodeResult> _parser = new pb::MessageParser<CodeResult>(() => new CodeResult());
    /// <summary>
    /// Holds fields read under tags this class does not handle. It stays null until one arrives,
    /// and it takes part in writing, sizing, equality and hashing.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CodeResult> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 binds this class to the first message type of the file descriptor held by
      // CodeResultReflection.
      get { return global::Ixtelin.Reader.CodeResultReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CodeResult() {
    }

    /// <summary>
    /// Deep copy: the Polygon and Point submessages are cloned, so later edits to the copy's
    /// position or center do not reach the original. The immutable ByteString and the nullable
    /// values are assigned directly, and the unknown fields are cloned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CodeResult(CodeResult other) : this() {
      codeType_ = other.codeType_;
      codePosition_ = other.codePosition_ != null ? other.codePosition_.Clone() : null;
      Code = other.Code;
      BankId = other.BankId;
      DecodeTime = other.DecodeTime;
      RoiId = other.RoiId;
      codeCenter_ = other.codeCenter_ != null ? other.codeCenter_.Clone() : null;
      CellSize = other.CellSize;
      CodeWidth = other.CodeWidth;
      PixPerCell = other.PixPerCell;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CodeResult Clone() {
      // Goes through the copy constructor, so the clone shares no mutable submessage with this
      // instance.
      return new CodeResult(this);
    }

    /// <summary>Field number for the "codeType" field.</summary>
    public const int CodeTypeFieldNumber = 1;
    /// <summary>
    /// CodeUnknown doubles as "not set": it is never written, never copied over by MergeFrom, and
    /// left out of the hash.
    /// </summary>
    private global::Ixtelin.Reader.Bank.Code.CodeType_E codeType_ = global::Ixtelin.Reader.Bank.Code.CodeType_E.CodeUnknown;
    /// <summary>
    /// 码类型，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Bank.Code.CodeType_E CodeType {
      get { return codeType_; }
      set {
        codeType_ = value;
      }
    }

    /// <summary>Field number for the "code_position" field.</summary>
    public const int CodePositionFieldNumber = 2;
    /// <summary>
    /// Null means absent. A second occurrence, whether parsed or merged, is merged into the
    /// existing Polygon rather than replacing it.
    /// </summary>
    private global::Ixtelin.Reader.Polygon codePosition_;
    /// <summary>
    /// 码的位置，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Polygon CodePosition {
      get { return codePosition_; }
      set {
        codePosition_ = value;
      }
    }

    /// <summary>Field number for the "code" field.</summary>
    public const int CodeFieldNumber = 3;
    /// <summary>
    /// Carried as a bytes wrapper submessage, so null (absent) stays distinct from an empty
    /// ByteString.
    /// </summary>
    private pb::ByteString code_;
    /// <summary>
    /// 码数据，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Code {
      get { return code_; }
      set {
        code_ = value;
      }
    }

    /// <summary>Field number for the "bank_id" field.</summary>
    public const int BankIdFieldNumber = 4;
    /// <summary>
    /// Nullable so a bank id of 0 can be sent and told apart from no id at all; null fields are
    /// skipped when writing.
    /// </summary>
    private int? bankId_;
    /// <summary>
    /// 被识别的Bank ID
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? BankId {
      get { return bankId_; }
      set {
        bankId_ = value;
      }
    }

    /// <summary>Field number for the "decodeTime" field.</summary>
    public const int DecodeTimeFieldNumber = 5;
    private int? decodeTime_;
    /// <summary>
    /// 单次识别的时间，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? DecodeTime {
      get { return decodeTime_; }
      set {
        decodeTime_ = value;
      }
    }

    /// <summary>Field number for the "roiId" field.</summary>
    public const int RoiIdFieldNumber = 6;
    private int? roiId_;
    /// <summary>
    /// 行ID, 每次读码结果输出的time和roiId不同时，对应于每次行数据传输的行号串值，定义为连续递增的整数，从0开始
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? RoiId {
      get { return roiId_; }
      set {
        roiId_ = value;
      }
    }

    /// <summary>Field number for the "codeCenter" field.</summary>
    public const int CodeCenterFieldNumber = 7;
    private global::Ixtelin.Reader.Point codeCenter_;
    /// <summary>
    /// 码的中心，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Point CodeCenter {
      get { return codeCenter_; }
      set {
        codeCenter_ = value;
      }
    }

    /// <summary>Field number for the "cellSize" field.</summary>
    public const int CellSizeFieldNumber = 8;
    /// <summary>
    /// Like the other double? fields, this is compared bitwise in Equals, so NaN equals NaN while
    /// 0.0 and -0.0 differ.
    /// </summary>
    private double? cellSize_;
    /// <summary>
    /// 码元尺寸，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double? CellSize {
      get { return cellSize_; }
      set {
        cellSize_ = value;
      }
    }

    /// <summary>Field number for the "codeWidth" field.</summary>
    public const int CodeWidthFieldNumber = 9;
    private double? codeWidth_;
    /// <summary>
    /// 码宽，可选。对于Data Matrix和DBarLimited码，定义为横向尺寸。对于QR码，定义为外径尺寸(含静区)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double? CodeWidth {
      get { return codeWidth_; }
      set {
        codeWidth_ = value;
      }
    }

    /// <summary>Field number for the "pixPerCell" field.</summary>
    public const int PixPerCellFieldNumber = 10;
    private double? pixPerCell_;
    /// <summary>
    /// 码元放大倍数，可选
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double? PixPerCell {
      get { return pixPerCell_; }
      set {
        pixPerCell_ = value;
      }
    }

    /// <summary>
    /// Any object that is not a CodeResult, including null, becomes null through the as-cast and so
    /// compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CodeResult);
    }

    /// <summary>
    /// Compares field by field and stops at the first difference. Submessages go through
    /// object.Equals, which treats two nulls as equal and otherwise defers to the submessage's own
    /// Equals.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CodeResult other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CodeType != other.CodeType) return false;
      if (!object.Equals(CodePosition, other.CodePosition)) return false;
      // ByteString's == operator compares byte contents rather than references.
      if (Code != other.Code) return false;
      if (BankId != other.BankId) return false;
      if (DecodeTime != other.DecodeTime) return false;
      if (RoiId != other.RoiId) return false;
      if (!object.Equals(CodeCenter, other.CodeCenter)) return false;
      // The bitwise comparison keeps Equals consistent with GetHashCode for NaN, which plain ==
      // would report as unequal to itself.
      if (!pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.Equals(CellSize, other.CellSize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.Equals(CodeWidth, other.CodeWidth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.Equals(PixPerCell, other.PixPerCell)) return false;
      // The static object.Equals is used here, so two messages that both have no unknown fields
      // (both null) count as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each present field; absent fields add nothing. An
    /// empty message therefore hashes to 1, and messages that Equals accepts hash alike because
    /// they have the same fields present.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (CodeType != global::Ixtelin.Reader.Bank.Code.CodeType_E.CodeUnknown) hash ^= CodeType.GetHashCode();
      if (codePosition_ != null) hash ^= CodePosition.GetHashCode();
      if (code_ != null) hash ^= Code.GetHashCode();
      if (bankId_ != null) hash ^= BankId.GetHashCode();
      if (decodeTime_ != null) hash ^= DecodeTime.GetHashCode();
      if (roiId_ != null) hash ^= RoiId.GetHashCode();
      if (codeCenter_ != null) hash ^= CodeCenter.GetHashCode();
      if (cellSize_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.GetHashCode(CellSize);
      if (codeWidth_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.GetHashCode(CodeWidth);
      if (pixPerCell_ != null) hash ^= pbc::ProtobufEqualityComparers.BitwiseNullableDoubleEqualityComparer.GetHashCode(PixPerCell);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text through the diagnostic formatter, which is meant for logs
      // and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// WriteRawMessage hands off to InternalWriteTo below, using a write context over the stream.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Emits fields in field-number order, each only when present. Enum and submessage tags are
    /// written by hand; wrapper fields go through their codecs, which write the tag followed by a
    /// length-delimited wrapper.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CodeType != global::Ixtelin.Reader.Bank.Code.CodeType_E.CodeUnknown) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0 = 8.
        output.WriteRawTag(8);
        output.WriteEnum((int) CodeType);
      }
      if (codePosition_ != null) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2 = 18. WriteMessage
        // prefixes the Polygon with its length.
        output.WriteRawTag(18);
        output.WriteMessage(CodePosition);
      }
      if (code_ != null) {
        _single_code_codec.WriteTagAndValue(ref output, Code);
      }
      if (bankId_ != null) {
        _single_bankId_codec.WriteTagAndValue(ref output, BankId);
      }
      if (decodeTime_ != null) {
        _single_decodeTime_codec.WriteTagAndValue(ref output, DecodeTime);
      }
      if (roiId_ != null) {
        _single_roiId_codec.WriteTagAndValue(ref output, RoiId);
      }
      if (codeCenter_ != null) {
        // Tag 58 = 7 << 3 | 2, the length-delimited CodeCenter.
        output.WriteRawTag(58);
        output.WriteMessage(CodeCenter);
      }
      if (cellSize_ != null) {
        _single_cellSize_codec.WriteTagAndValue(ref output, CellSize);
      }
      if (codeWidth_ != null) {
        _single_codeWidth_codec.WriteTagAndValue(ref output, CodeWidth);
      }
      if (pixPerCell_ != null) {
        _single_pixPerCell_codec.WriteTagAndValue(ref output, PixPerCell);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must count exactly what InternalWriteTo writes, because this size becomes the length prefix
    /// when the message is nested. Each "1 +" is the one-byte tag, which holds because every field
    /// number here is below 16.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (CodeType != global::Ixtelin.Reader.Bank.Code.CodeType_E.CodeUnknown) {
        // Example: a CodeType with enum value 3 costs 1 tag byte plus 1 varint byte, 2 bytes in
        // total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CodeType);
      }
      if (codePosition_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CodePosition);
      }
      if (code_ != null) {
        // The codec's size already includes the tag, the wrapper length and the inner value, so no
        // separate tag byte is added here.
        size += _single_code_codec.CalculateSizeWithTag(Code);
      }
      if (bankId_ != null) {
        size += _single_bankId_codec.CalculateSizeWithTag(BankId);
      }
      if (decodeTime_ != null) {
        size += _single_decodeTime_codec.CalculateSizeWithTag(DecodeTime);
      }
      if (roiId_ != null) {
        size += _single_roiId_codec.CalculateSizeWithTag(RoiId);
      }
      if (codeCenter_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CodeCenter);
      }
      if (cellSize_ != null) {
        size += _single_cellSize_codec.CalculateSizeWithTag(CellSize);
      }
      if (codeWidth_ != null) {
        size += _single_codeWidth_codec.CalculateSizeWithTag(CodeWidth);
      }
      if (pixPerCell_ != null) {
        size += _single_pixPerCell_codec.CalculateSizeWithTag(PixPerCell);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Present fields of other overwrite this message's fields, and submessages merge recursively;
    /// a null argument leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CodeResult other) {
      if (other == null) {
        return;
      }
      if (other.CodeType != global::Ixtelin.Reader.Bank.Code.CodeType_E.CodeUnknown) {
        CodeType = other.CodeType;
      }
      // An empty Polygon is created first, so other's polygon data is merged into any existing
      // outline instead of replacing it.
      if (other.codePosition_ != null) {
        if (codePosition_ == null) {
          CodePosition = new global::Ixtelin.Reader.Polygon();
        }
        CodePosition.MergeFrom(other.CodePosition);
      }
      if (other.code_ != null) {
        // A present but empty Code in other only takes effect when this message has none;
        // otherwise the existing bytes are kept.
        if (code_ == null || other.Code != pb::ByteString.Empty) {
          Code = other.Code;
        }
      }
      if (other.bankId_ != null) {
        // A zero from other only fills in an absent value and never overwrites a set one. Example:
        // this.BankId = 5 and other.BankId = 0 leaves 5; this.BankId = null and other.BankId = 0
        // gives 0; other.BankId = 7 gives 7.
        if (bankId_ == null || other.BankId != 0) {
          BankId = other.BankId;
        }
      }
      if (other.decodeTime_ != null) {
        if (decodeTime_ == null || other.DecodeTime != 0) {
          DecodeTime = other.DecodeTime;
        }
      }
      if (other.roiId_ != null) {
        if (roiId_ == null || other.RoiId != 0) {
          RoiId = other.RoiId;
        }
      }
      if (other.codeCenter_ != null) {
        if (codeCenter_ == null) {
          CodeCenter = new global::Ixtelin.Reader.Point();
        }
        CodeCenter.MergeFrom(other.CodeCenter);
      }
      if (other.cellSize_ != null) {
        // Same rule for doubles: an other.CellSize of 0.0 is applied only when CellSize is null.
        // Because -0.0 != 0D is false, -0.0 is treated like zero here.
        if (cellSize_ == null || other.CellSize != 0D) {
          CellSize = other.CellSize;
        }
      }
      if (other.codeWidth_ != null) {
        if (codeWidth_ == null || other.CodeWidth != 0D) {
          CodeWidth = other.CodeWidth;
        }
      }
      if (other.pixPerCell_ != null) {
        if (pixPerCell_ == null || other.PixPerCell != 0D) {
          PixPerCell = other.PixPerCell;
        }
      }
      // Combines both unknown-field sets; the result stays null if neither side has any.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// ReadRawMessage drives InternalMergeFrom below. Fields already set are kept unless the input
    /// carries them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which signals the end of the input or of the current
    /// length limit; each case decodes one field. A field that repeats in the input is applied
    /// again, so the last non-zero scalar wins and submessages accumulate.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags not listed below are stored in _unknownFields so they survive a round trip.
            // This includes a known field number arriving with an unexpected wire type, because
            // the switch matches the full tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The raw int is cast without a range check, so a number with no matching CodeType_E
            // member is kept as a numeric enum value.
            CodeType = (global::Ixtelin.Reader.Bank.Code.CodeType_E) input.ReadEnum();
            break;
          }
          case 18: {
            // Reuses the existing Polygon, so repeated occurrences of field 2 merge into one.
            if (codePosition_ == null) {
              CodePosition = new global::Ixtelin.Reader.Polygon();
            }
            input.ReadMessage(CodePosition);
            break;
          }
          case 26: {
            pb::ByteString value = _single_code_codec.Read(ref input);
            // Mirrors MergeFrom: an empty or zero wrapper value only fills an absent field.
            if (code_ == null || value != pb::ByteString.Empty) {
              Code = value;
            }
            break;
          }
          case 34: {
            int? value = _single_bankId_codec.Read(ref input);
            // Example: field 4 appearing twice with values 9 then 0 leaves BankId at 9, because
            // the second value is zero and the field is already set.
            if (bankId_ == null || value != 0) {
              BankId = value;
            }
            break;
          }
          case 42: {
            int? value = _single_decodeTime_codec.Read(ref input);
            if (decodeTime_ == null || value != 0) {
              DecodeTime = value;
            }
            break;
          }
          case 50: {
            int? value = _single_roiId_codec.Read(ref input);
            if (roiId_ == null || value != 0) {
              RoiId = value;
            }
            break;
          }
          case 58: {
            // Reuses the existing Point, so repeated occurrences of field 7 merge into one center.
            if (codeCenter_ == null) {
              CodeCenter = new global::Ixtelin.Reader.Point();
            }
            input.ReadMessage(CodeCenter);
            break;
          }
          case 66: {
            double? value = _single_cellSize_codec.Read(ref input);
            if (cellSize_ == null || value != 0D) {
              CellSize = value;
            }
            break;
          }
          case 74: {
            double? value = _single_codeWidth_codec.Read(ref input);
            if (codeWidth_ == null || value != 0D) {
              CodeWidth = value;
            }
            break;
          }
          case 82: {
            double? value = _single_pixPerCell_codec.Read(ref input);
            if (pixPerCell_ == null || value != 0D) {
              PixPerCell = value;
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// The wrapper codecs bind each optional field to its full tag, and these tags must match the
    /// case labels in InternalMergeFrom. For Code, 26 = 3 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<pb::ByteString> _single_code_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(26);
    /// <summary>
    /// Tags 34, 42 and 50 are fields 4, 5 and 6 as length-delimited wrappers that each hold an int.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_bankId_codec = pb::FieldCodec.ForStructWrapper<int>(34);
    private static readonly pb::FieldCodec<int?> _single_decodeTime_codec = pb::FieldCodec.ForStructWrapper<int>(42);
    private static readonly pb::FieldCodec<int?> _single_roiId_codec = pb::FieldCodec.ForStructWrapper<int>(50);
    /// <summary>
    /// Tags 66, 74 and 82 are fields 8, 9 and 10, each a length-delimited wrapper holding a double.
    /// </summary>
    private static readonly pb::FieldCodec<double?> _single_cellSize_codec = pb::FieldCodec.ForStructWrapper<double>(66);
    private static readonly pb::FieldCodec<double?> _single_codeWidth_codec = pb::FieldCodec.ForStructWrapper<double>(74);
    private static readonly pb::FieldCodec<double?> _single_pixPerCell_codec = pb::FieldCodec.ForStructWrapper<double>(82);
  }

}

#endregion Designer generated code
