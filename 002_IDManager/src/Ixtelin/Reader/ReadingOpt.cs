/*
 * Holds reader capture and decode options as a protocol buffer message: an optional smart-mode
 * flag, an output image rectangle, a polarization value, a list of regions of interest, optional
 * focus and illumination values, an optional auto-locate flag and one locate region. Scalar
 * options are nullable values carried by wrapper codecs, so null means the field is absent on the
 * wire and is skipped when writing, sizing and hashing. Serialization goes through WriteTo and
 * CalculateSize. Parsing goes through MergeFrom, which reads tags in a loop and keeps unrecognized
 * ones in _unknownFields so they are written back out. The nested ROI message pairs an optional id
 * with a Rect and follows the same pattern.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader {

  /// <summary>
  /// A mutable message whose static parser creates empty instances and fills them through
  /// InternalMergeFrom; the copy constructor, Equals, GetHashCode, the writers and MergeFrom all
  /// walk the same eight fields.
  /// </summary>
  public sealed class ReadingOpt : pb::IMessage<ReadingOpt>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<ReadingOpt> _parser = new pb::MessageParser<ReadingOpt>(() => new ReadingOpt());
    /// <summary>
    /// Holds fields read with tags this type does not recognize; stays null until one is met and is
    /// written after the known fields, so a parse-then-write round trip keeps them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means absent; false is a set value distinct from null, so Equals treats the two as
    /// different.
    /// </summary>
    private bool? enableSmartMode_;
    private Rect imgCaptureRect_;
    /// <summary>
    /// PolarUnknown is the default and counts as unset: it is not written, sized or hashed.
    /// </summary>
    private global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E polarization_ = global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown;
    /// <summary>
    /// Never null; callers change the list through Rois, which has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Ixtelin.Reader.ReadingOpt.Types.ROI> rois_ = new pbc::RepeatedField<global::Ixtelin.Reader.ReadingOpt.Types.ROI>();
    private int? focusValue_;
    private int? illumValue_;
    private bool? enableDetectRoi_;
    private global::Ixtelin.Reader.ReadingOpt.Types.ROI detectroi_;

    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2); the bool travels inside a
    /// length-delimited wrapper message, which lets absence be told apart from false.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_enableSmartMode_codec = pb::FieldCodec.ForStructWrapper<bool>(10);
    /// <summary>
    /// Tag 34 is field 4, length-delimited; each ROI element is written under its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Ixtelin.Reader.ReadingOpt.Types.ROI> _repeated_rois_codec
        = pb::FieldCodec.ForMessage(34, global::Ixtelin.Reader.ReadingOpt.Types.ROI.Parser);
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (5 * 8 + 2); tags 50 and 58 below follow the same scheme
    /// for fields 6 and 7.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_focusValue_codec = pb::FieldCodec.ForStructWrapper<int>(42);
    private static readonly pb::FieldCodec<int?> _single_illumValue_codec = pb::FieldCodec.ForStructWrapper<int>(50);
    private static readonly pb::FieldCodec<bool?> _single_enableDetectRoi_codec = pb::FieldCodec.ForStructWrapper<bool>(58);

    public static pb::MessageParser<ReadingOpt> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the owning file descriptor, so it depends on ReadingOpt being the
      // second message type listed there.
      get { return global::Ixtelin.Reader.ConfigReflection.Descriptor.MessageTypes[1]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ReadingOpt() {
    }

    /// <summary>
    /// Deep copy: nullable values copy by value, Rect and the locate ROI are cloned, the ROI list
    /// is cloned element by element, and unknown fields are cloned, so changing the copy leaves the
    /// source unchanged.
    /// </summary>
    public ReadingOpt(ReadingOpt other) : this() {
      EnableSmartMode = other.EnableSmartMode;
      imgCaptureRect_ = other.imgCaptureRect_ != null ? other.imgCaptureRect_.Clone() : null;
      polarization_ = other.polarization_;
      rois_ = other.rois_.Clone();
      FocusValue = other.FocusValue;
      IllumValue = other.IllumValue;
      EnableDetectRoi = other.EnableDetectRoi;
      detectroi_ = other.detectroi_ != null ? other.detectroi_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public ReadingOpt Clone() {
      return new ReadingOpt(this);
    }

    /// <summary>Field number for the "enableSmartMode" field.</summary>
    public const int EnableSmartModeFieldNumber = 1;

    /// <summary>Field number for the "imgCaptureRect" field.</summary>
    public const int ImgCaptureRectFieldNumber = 2;

    /// <summary>Field number for the "polarization" field.</summary>
    public const int PolarizationFieldNumber = 3;

    /// <summary>Field number for the "rois" field.</summary>
    public const int RoisFieldNumber = 4;

    /// <summary>Field number for the "focusValue" field.</summary>
    public const int FocusValueFieldNumber = 5;

    /// <summary>Field number for the "illumValue" field.</summary>
    public const int IllumValueFieldNumber = 6;

    /// <summary>Field number for the "enableDetectRoi" field.</summary>
    public const int EnableDetectRoiFieldNumber = 7;

    /// <summary>Field number for the "detectroi" field.</summary>
    public const int DetectroiFieldNumber = 8;

    /// <summary>
    ///使能智能
    /// </summary>
    public bool? EnableSmartMode {
      get { return enableSmartMode_; }
      set {
        enableSmartMode_ = value;
      }
    }

    /// <summary>
    ///输出图像rect
    /// </summary>
    public Rect ImgCaptureRect {
      get { return imgCaptureRect_; }
      set {
        imgCaptureRect_ = value;
      }
    }

    /// <summary>
    ///输出图像极性
    /// </summary>
    public global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E Polarization {
      get { return polarization_; }
      set {
        polarization_ = value;
      }
    }

    /// <summary>
    /// Returns the live list; adding or removing entries here changes what is written, sized and
    /// compared.
    /// </summary>
    public pbc::RepeatedField<global::Ixtelin.Reader.ReadingOpt.Types.ROI> Rois {
      get { return rois_; }
    }

    /// <summary>
    /// 设置焦距值
    /// </summary>
    public int? FocusValue {
      get { return focusValue_; }
      set {
        focusValue_ = value;
      }
    }

    /// <summary>
    /// 设置亮度值
    /// </summary>
    public int? IllumValue {
      get { return illumValue_; }
      set {
        illumValue_ = value;
      }
    }

    /// <summary>
    /// 使能自动定位二维条码
    /// </summary>
    public bool? EnableDetectRoi {
      get { return enableDetectRoi_; }
      set {
        enableDetectRoi_ = value;
      }
    }

    /// <summary>
    /// 设置定位区域
    /// </summary>
    public global::Ixtelin.Reader.ReadingOpt.Types.ROI Detectroi {
      get { return detectroi_; }
      set {
        detectroi_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ReadingOpt);
    }

    /// <summary>
    /// Compares field by field: null and a set value differ for each optional field, message fields
    /// compare through their own Equals, and the ROI lists must match in order and content.
    /// </summary>
    public bool Equals(ReadingOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (EnableSmartMode != other.EnableSmartMode) return false;
      if (!object.Equals(ImgCaptureRect, other.ImgCaptureRect)) return false;
      if (Polarization != other.Polarization) return false;
      if(!rois_.Equals(other.rois_)) return false;
      if (FocusValue != other.FocusValue) return false;
      if (IllumValue != other.IllumValue) return false;
      if (EnableDetectRoi != other.EnableDetectRoi) return false;
      if (!object.Equals(Detectroi, other.Detectroi)) return false;
      // Unknown fields take part in equality, so two messages with identical known fields but
      // different unrecognized data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in each present field's hash; absent optional fields and PolarUnknown
    /// add nothing, while the ROI list always does.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (enableSmartMode_ != null) hash ^= EnableSmartMode.GetHashCode();
      if (imgCaptureRect_ != null) hash ^= ImgCaptureRect.GetHashCode();
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) hash ^= Polarization.GetHashCode();
      hash ^= rois_.GetHashCode();
      if (focusValue_ != null) hash ^= FocusValue.GetHashCode();
      if (illumValue_ != null) hash ^= IllumValue.GetHashCode();
      if (enableDetectRoi_ != null) hash ^= EnableDetectRoi.GetHashCode();
      if (detectroi_ != null) hash ^= Detectroi.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes fields in field-number order and skips each absent one; the output must match
    /// CalculateSize, or the length prefix an enclosing message writes for this one would be wrong.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (enableSmartMode_ != null) {
        _single_enableSmartMode_codec.WriteTagAndValue(ref output, EnableSmartMode);
      }
      if (imgCaptureRect_ != null) {
        // Tag 18 is field 2, length-delimited; WriteMessage writes the nested length before its
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(ImgCaptureRect);
      }
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        // Tag 24 is field 3 with wire type 0, a varint holding the enum's integer value.
        output.WriteRawTag(24);
        output.WriteEnum((int) Polarization);
      }
      rois_.WriteTo(ref output, _repeated_rois_codec);
      if (focusValue_ != null) {
        _single_focusValue_codec.WriteTagAndValue(ref output, FocusValue);
      }
      if (illumValue_ != null) {
        _single_illumValue_codec.WriteTagAndValue(ref output, IllumValue);
      }
      if (enableDetectRoi_ != null) {
        _single_enableDetectRoi_codec.WriteTagAndValue(ref output, EnableDetectRoi);
      }
      if (detectroi_ != null) {
        // Tag 66 is field 8, length-delimited, holding the locate ROI.
        output.WriteRawTag(66);
        output.WriteMessage(Detectroi);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Mirrors InternalWriteTo; every tag used here is below 128 and fits in one varint byte, which
    /// is why 1 is added before each message and enum size.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (enableSmartMode_ != null) {
        size += _single_enableSmartMode_codec.CalculateSizeWithTag(EnableSmartMode);
      }
      if (imgCaptureRect_ != null) {
        // ComputeMessageSize counts the length prefix as well as the body, e.g. a Rect of 4 bytes
        // gives 1 + 1 + 4 = 6.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImgCaptureRect);
      }
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Polarization);
      }
      size += rois_.CalculateSize(_repeated_rois_codec);
      if (focusValue_ != null) {
        size += _single_focusValue_codec.CalculateSizeWithTag(FocusValue);
      }
      if (illumValue_ != null) {
        size += _single_illumValue_codec.CalculateSizeWithTag(IllumValue);
      }
      if (enableDetectRoi_ != null) {
        size += _single_enableDetectRoi_codec.CalculateSizeWithTag(EnableDetectRoi);
      }
      if (detectroi_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Detectroi);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Merges other into this: present fields overwrite, embedded messages merge recursively, and
    /// ROI entries are appended after the existing ones; a null argument changes nothing.
    /// </summary>
    public void MergeFrom(ReadingOpt other) {
      if (other == null) {
        return;
      }
      if (other.enableSmartMode_ != null) {
        // A wrapped false only fills an unset value: if this already holds true and other holds
        // false, true is kept.
        if (enableSmartMode_ == null || other.EnableSmartMode != false) {
          EnableSmartMode = other.EnableSmartMode;
        }
      }
      if (other.imgCaptureRect_ != null) {
        // Creates an empty Rect only when none exists, so an existing Rect is merged into rather
        // than replaced.
        if (imgCaptureRect_ == null) {
          ImgCaptureRect = new global::Ixtelin.Reader.Rect();
        }
        ImgCaptureRect.MergeFrom(other.ImgCaptureRect);
      }
      if (other.Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        Polarization = other.Polarization;
      }
      // Appends other's entries after the current ones; entries equal to existing ones are still
      // added.
      rois_.Add(other.rois_);
      if (other.focusValue_ != null) {
        // Same rule for integers: other's 0 fills an unset FocusValue but does not replace, say,
        // 7, while other's 12 would replace 7.
        if (focusValue_ == null || other.FocusValue != 0) {
          FocusValue = other.FocusValue;
        }
      }
      if (other.illumValue_ != null) {
        if (illumValue_ == null || other.IllumValue != 0) {
          IllumValue = other.IllumValue;
        }
      }
      if (other.enableDetectRoi_ != null) {
        if (enableDetectRoi_ == null || other.EnableDetectRoi != false) {
          EnableDetectRoi = other.EnableDetectRoi;
        }
      }
      if (other.detectroi_ != null) {
        if (detectroi_ == null) {
          Detectroi = new global::Ixtelin.Reader.ReadingOpt.Types.ROI();
        }
        Detectroi.MergeFrom(other.Detectroi);
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tag after tag until ReadTag returns 0, which marks the end of this message's bytes;
    /// each case applies the same rule as MergeFrom(ReadingOpt), so a field seen twice on the wire
    /// merges with what was read earlier.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number with a different wire type,
            // is kept as unknown data.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            bool? value = _single_enableSmartMode_codec.Read(ref input);
            // A false read after an earlier true leaves true in place.
            if (enableSmartMode_ == null || value != false) {
              EnableSmartMode = value;
            }
            break;
          }
          case 18: {
            if (imgCaptureRect_ == null) {
              ImgCaptureRect = new global::Ixtelin.Reader.Rect();
            }
            // Repeated occurrences of tag 18 merge into the same Rect instead of replacing it.
            input.ReadMessage(ImgCaptureRect);
            break;
          }
          case 24: {
            // The last occurrence wins; the raw integer is cast without checking, so a number
            // outside the named values is stored as is.
            Polarization = (global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E) input.ReadEnum();
            break;
          }
          case 34: {
            // Each occurrence of tag 34 adds one ROI to the end of the list.
            rois_.AddEntriesFrom(ref input, _repeated_rois_codec);
            break;
          }
          case 42: {
            int? value = _single_focusValue_codec.Read(ref input);
            // A 0 read after an earlier nonzero focus value leaves the earlier value in place.
            if (focusValue_ == null || value != 0) {
              FocusValue = value;
            }
            break;
          }
          case 50: {
            int? value = _single_illumValue_codec.Read(ref input);
            if (illumValue_ == null || value != 0) {
              IllumValue = value;
            }
            break;
          }
          case 58: {
            bool? value = _single_enableDetectRoi_codec.Read(ref input);
            if (enableDetectRoi_ == null || value != false) {
              EnableDetectRoi = value;
            }
            break;
          }
          case 66: {
            if (detectroi_ == null) {
              Detectroi = new global::Ixtelin.Reader.ReadingOpt.Types.ROI();
            }
            input.ReadMessage(Detectroi);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ReadingOpt message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Region of interest: an optional integer id and an optional Rect, serialized as fields 1
      /// and 2.
      /// </summary>
      public sealed class ROI : pb::IMessage<ROI>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<ROI> _parser = new pb::MessageParser<ROI>(() => new ROI());
        private pb::UnknownFieldSet _unknownFields;
        private int? id_;
        private global::Ixtelin.Reader.Rect rect_;

        private static readonly pb::FieldCodec<int?> _single_id_codec = pb::FieldCodec.ForStructWrapper<int>(10);

        public static pb::MessageParser<ROI> Parser { get { return _parser; } }

        public static pbr::MessageDescriptor Descriptor {
          // Resolved as the first nested type declared inside ReadingOpt's descriptor.
          get { return global::Ixtelin.Reader.ReadingOpt.Descriptor.NestedTypes[0]; }
        }

        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        public ROI() {
        }

        /// <summary>
        /// Copies the id by value and clones the Rect and unknown fields, so the copy shares no
        /// mutable state with the source.
        /// </summary>
        public ROI(ROI other) : this() {
          Id = other.Id;
          rect_ = other.rect_ != null ? other.rect_.Clone() : null;
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        public ROI Clone() {
          return new ROI(this);
        }

        /// <summary>Field number for the "id" field.</summary>
        public const int IdFieldNumber = 1;

        /// <summary>Field number for the "rect" field.</summary>
        public const int RectFieldNumber = 2;

        /// <summary>
        /// 设置区域 id
        /// </summary>
        public int? Id {
          get { return id_; }
          set {
            id_ = value;
          }
        }

        /// <summary>
        /// 设置定位区域
        /// </summary>
        public global::Ixtelin.Reader.Rect Rect {
          get { return rect_; }
          set {
            rect_ = value;
          }
        }

        public override bool Equals(object other) {
          return Equals(other as ROI);
        }

        public bool Equals(ROI other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // A null id and an id of 0 are different here, since both sides are compared as nullable
          // values.
          if (Id != other.Id) return false;
          if (!object.Equals(Rect, other.Rect)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode() {
          int hash = 1;
          // Absent id and Rect add nothing to the hash, matching how Equals treats them.
          if (id_ != null) hash ^= Id.GetHashCode();
          if (rect_ != null) hash ^= Rect.GetHashCode();
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Field 1 (tag 10) is the wrapped id and field 2 (tag 18) the Rect; absent fields are
        /// skipped.
        /// </summary>
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (id_ != null) {
            _single_id_codec.WriteTagAndValue(ref output, Id);
          }
          if (rect_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(Rect);
          }
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Must equal the byte count InternalWriteTo produces for the same state.
        /// </summary>
        public int CalculateSize() {
          int size = 0;
          if (id_ != null) {
            size += _single_id_codec.CalculateSizeWithTag(Id);
          }
          if (rect_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rect);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        public void MergeFrom(ROI other) {
          if (other == null) {
            return;
          }
          if (other.id_ != null) {
            // An id of 0 from other only fills an unset id; it does not overwrite, for example, 3.
            if (id_ == null || other.Id != 0) {
              Id = other.Id;
            }
          }
          if (other.rect_ != null) {
            if (rect_ == null) {
              Rect = new global::Ixtelin.Reader.Rect();
            }
            Rect.MergeFrom(other.Rect);
          }
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(pb::CodedInputStream input) {
          input.ReadRawMessage(this);
        }

        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // Same loop as the outer message; a nested ROI ends when its length-delimited bytes are
          // used up, at which point ReadTag returns 0.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                int? value = _single_id_codec.Read(ref input);
                if (id_ == null || value != 0) {
                  Id = value;
                }
                break;
              }
              case 18: {
                // Creates the target Rect only once, so repeated tag-18 entries merge into it.
                if (rect_ == null) {
                  Rect = new global::Ixtelin.Reader.Rect();
                }
                input.ReadMessage(Rect);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }
}

#endregion Designer generated code
