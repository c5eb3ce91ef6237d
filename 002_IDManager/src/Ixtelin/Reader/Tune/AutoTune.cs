/*
 * Defines two protocol buffer messages for reader tuning. TuneOpt carries a brightness mode, an
 * optional exposure limit, optional filter and light switches, an inverse-read mode, a
 * polarization, a list of regions of interest and a decoder type. SymbologyOpt carries a list of
 * code item settings. Each class reads wire data through InternalMergeFrom, which dispatches on
 * each tag, and writes through InternalWriteTo, whose byte count CalculateSize must match field
 * for field. Enum fields treat their zero member as unset and nullable fields treat null as unset,
 * so a field in that state is not written, hashed or merged.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Tune {
  /// <summary>
  /// Instances are mutable and nothing here takes a lock. Parser builds a fresh empty instance for
  /// each parse and fills it through InternalMergeFrom.
  /// </summary>
  public sealed class TuneOpt : pb::IMessage<TuneOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds fields whose tags this class does not recognise. It stays null until one is read, and
    /// it is written after all known fields so that such data survives a read and write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TuneOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 picks this message's descriptor out of the AutoTuneReflection file descriptor, so
      // it must follow the order in which the messages are listed there.
      get { return global::Ixtelin.Reader.Tune.AutoTuneReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// The factory gives each parse its own empty TuneOpt, so two parses never share state.
    /// </summary>
    private static readonly pb::MessageParser<TuneOpt> _parser = new pb::MessageParser<TuneOpt>(() => new TuneOpt());

    /// <summary>亮暗模式</summary>
    public const int BrightModeFieldNumber = 1;
    /// <summary>
    /// Starts at BrightUnknow, the zero member, which the write, size, hash and merge code all
    /// treat as not set.
    /// </summary>
    private global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E brightMode_ = global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E.BrightUnknow;

    public const int ExposureUpLimitFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (2 &lt;&lt; 3) | 2, field 2 with wire type 2. The value travels as a nested Int32
    /// wrapper message, which lets null mean absent and 0 mean an explicit zero.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_exposureUpLimit_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    private int? exposureUpLimit_;

    public const int EnableFilterFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2, a nested bool wrapper. Null means absent and false means an
    /// explicit false.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_enableFilter_codec = pb::FieldCodec.ForStructWrapper<bool>(26);
    private bool? enableFilter_;

    public const int InverseReadFieldNumber = 4;
    /// <summary>
    /// As with brightMode_, the zero member InverseReadUnknow marks the field as unset. Its tag 32
    /// is (4 &lt;&lt; 3) | 0, a plain varint.
    /// </summary>
    private global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E inverseRead_ = global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E.InverseReadUnknow;

    public const int InternalLightFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, another bool wrapper with the same null-versus-false
    /// distinction.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_internalLight_codec = pb::FieldCodec.ForStructWrapper<bool>(42);
    private bool? internalLight_;

    public const int ExternalLightFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2, a bool wrapper handled exactly like internalLight_.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_externalLight_codec = pb::FieldCodec.ForStructWrapper<bool>(50);
    private bool? externalLight_;

    public const int PolarizationFieldNumber = 7;
    /// <summary>
    /// PolarUnknown, the zero member, counts as unset. Its tag 56 is (7 &lt;&lt; 3) | 0.
    /// </summary>
    private global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E polarization_ = global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown;

    public const int RoisFieldNumber = 8;
    /// <summary>
    /// Tag 66 is (8 &lt;&lt; 3) | 2. Each ROI is written as its own length-delimited entry under
    /// that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Ixtelin.Reader.Bank.CommonOpt.Types.ROI> _repeated_rois_codec
        = pb::FieldCodec.ForMessage(66, global::Ixtelin.Reader.Bank.CommonOpt.Types.ROI.Parser);
    /// <summary>
    /// Readonly, so the list object lives as long as the message and callers change it in place
    /// through Rois.
    /// </summary>
    private readonly pbc::RepeatedField<global::Ixtelin.Reader.Bank.CommonOpt.Types.ROI> rois_ = new pbc::RepeatedField<global::Ixtelin.Reader.Bank.CommonOpt.Types.ROI>();

    public const int DecoderTypeFieldNumber = 9;
    /// <summary>
    /// DecoderTypeUnknown, the zero member, counts as unset. Its tag 72 is (9 &lt;&lt; 3) | 0.
    /// </summary>
    private global::Ixtelin.Reader.Bank.DecoderType_E decoderType_ = global::Ixtelin.Reader.Bank.DecoderType_E.DecoderTypeUnknown;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TuneOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TuneOpt(TuneOpt other) : this() {
      brightMode_ = other.brightMode_;
      ExposureUpLimit = other.ExposureUpLimit;
      EnableFilter = other.EnableFilter;
      inverseRead_ = other.inverseRead_;
      InternalLight = other.InternalLight;
      ExternalLight = other.ExternalLight;
      polarization_ = other.polarization_;
      rois_ = other.rois_.Clone();
      decoderType_ = other.decoderType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TuneOpt Clone() {
      return new TuneOpt(this);
    }

    /// <summary>亮暗模式</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E BrightMode {
      get { return brightMode_; }
      set {
        brightMode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? ExposureUpLimit {
      get { return exposureUpLimit_; }
      set {
        exposureUpLimit_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? EnableFilter {
      get { return enableFilter_; }
      set {
        enableFilter_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E InverseRead {
      get { return inverseRead_; }
      set {
        inverseRead_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? InternalLight {
      get { return internalLight_; }
      set {
        internalLight_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? ExternalLight {
      get { return externalLight_; }
      set {
        externalLight_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E Polarization {
      get { return polarization_; }
      set {
        polarization_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Ixtelin.Reader.Bank.CommonOpt.Types.ROI> Rois {
      get { return rois_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Bank.DecoderType_E DecoderType {
      get { return decoderType_; }
      set {
        decoderType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TuneOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TuneOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BrightMode != other.BrightMode) return false;
      if (ExposureUpLimit != other.ExposureUpLimit) return false;
      if (EnableFilter != other.EnableFilter) return false;
      if (InverseRead != other.InverseRead) return false;
      if (InternalLight != other.InternalLight) return false;
      if (ExternalLight != other.ExternalLight) return false;
      if (Polarization != other.Polarization) return false;
      // RepeatedField equality compares the length and then each ROI in order, so the same regions
      // in a different order are unequal.
      if(!rois_.Equals(other.rois_)) return false;
      if (DecoderType != other.DecoderType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (BrightMode != global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E.BrightUnknow) hash ^= BrightMode.GetHashCode();
      if (exposureUpLimit_ != null) hash ^= ExposureUpLimit.GetHashCode();
      if (enableFilter_ != null) hash ^= EnableFilter.GetHashCode();
      if (InverseRead != global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E.InverseReadUnknow) hash ^= InverseRead.GetHashCode();
      if (internalLight_ != null) hash ^= InternalLight.GetHashCode();
      if (externalLight_ != null) hash ^= ExternalLight.GetHashCode();
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) hash ^= Polarization.GetHashCode();
      hash ^= rois_.GetHashCode();
      if (DecoderType != global::Ixtelin.Reader.Bank.DecoderType_E.DecoderTypeUnknown) hash ^= DecoderType.GetHashCode();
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
      if (BrightMode != global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E.BrightUnknow) {
        // Tag 8 is (1 << 3) | 0, field 1 as a varint. The raw tag goes out before the enum's
        // numeric value.
        output.WriteRawTag(8);
        output.WriteEnum((int) BrightMode);
      }
      if (exposureUpLimit_ != null) {
        _single_exposureUpLimit_codec.WriteTagAndValue(ref output, ExposureUpLimit);
      }
      if (enableFilter_ != null) {
        _single_enableFilter_codec.WriteTagAndValue(ref output, EnableFilter);
      }
      if (InverseRead != global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E.InverseReadUnknow) {
        output.WriteRawTag(32);
        output.WriteEnum((int) InverseRead);
      }
      if (internalLight_ != null) {
        _single_internalLight_codec.WriteTagAndValue(ref output, InternalLight);
      }
      if (externalLight_ != null) {
        _single_externalLight_codec.WriteTagAndValue(ref output, ExternalLight);
      }
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Polarization);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-66 entry per ROI, in list
      // order.
      rois_.WriteTo(ref output, _repeated_rois_codec);
      if (DecoderType != global::Ixtelin.Reader.Bank.DecoderType_E.DecoderTypeUnknown) {
        output.WriteRawTag(72);
        output.WriteEnum((int) DecoderType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (BrightMode != global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E.BrightUnknow) {
        // The 1 is the tag byte: every tag in this message is below 128, so it fits in a single
        // varint byte. For example, BrightHighSpeed (2) costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) BrightMode);
      }
      if (exposureUpLimit_ != null) {
        size += _single_exposureUpLimit_codec.CalculateSizeWithTag(ExposureUpLimit);
      }
      if (enableFilter_ != null) {
        size += _single_enableFilter_codec.CalculateSizeWithTag(EnableFilter);
      }
      if (InverseRead != global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E.InverseReadUnknow) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) InverseRead);
      }
      if (internalLight_ != null) {
        size += _single_internalLight_codec.CalculateSizeWithTag(InternalLight);
      }
      if (externalLight_ != null) {
        size += _single_externalLight_codec.CalculateSizeWithTag(ExternalLight);
      }
      if (Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Polarization);
      }
      size += rois_.CalculateSize(_repeated_rois_codec);
      if (DecoderType != global::Ixtelin.Reader.Bank.DecoderType_E.DecoderTypeUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DecoderType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TuneOpt other) {
      if (other == null) {
        return;
      }
      if (other.BrightMode != global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E.BrightUnknow) {
        BrightMode = other.BrightMode;
      }
      if (other.exposureUpLimit_ != null) {
        // A present wrapper from other replaces this value unless this message already has one and
        // other's value is 0. With this at 500 and other at 0 the result stays 500; with this null
        // and other at 0 it becomes 0.
        if (exposureUpLimit_ == null || other.ExposureUpLimit != 0) {
          ExposureUpLimit = other.ExposureUpLimit;
        }
      }
      if (other.enableFilter_ != null) {
        // The same rule applies to the bools. A present false lands only while this field is still
        // null, and a present true always replaces.
        if (enableFilter_ == null || other.EnableFilter != false) {
          EnableFilter = other.EnableFilter;
        }
      }
      if (other.InverseRead != global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E.InverseReadUnknow) {
        InverseRead = other.InverseRead;
      }
      if (other.internalLight_ != null) {
        if (internalLight_ == null || other.InternalLight != false) {
          InternalLight = other.InternalLight;
        }
      }
      if (other.externalLight_ != null) {
        if (externalLight_ == null || other.ExternalLight != false) {
          ExternalLight = other.ExternalLight;
        }
      }
      if (other.Polarization != global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E.PolarUnknown) {
        Polarization = other.Polarization;
      }
      // Appends other's ROIs after the existing ones instead of replacing them, so merging the
      // same source twice duplicates its entries.
      rois_.Add(other.rois_);
      if (other.DecoderType != global::Ixtelin.Reader.Bank.DecoderType_E.DecoderTypeUnknown) {
        DecoderType = other.DecoderType;
      }
      // Combines both unknown sets, so unrecognised data from either message is kept.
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
            // Any tag not matched below is kept in _unknownFields rather than dropped. This
            // includes a known field number sent with a different wire type, such as field 1 as
            // tag 10.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The number is cast without a range check, so a value outside the declared members is
            // still stored and written back unchanged.
            BrightMode = (global::Ixtelin.Reader.Tune.TuneOpt.Types.BrightnessMode_E) input.ReadEnum();
            break;
          }
          case 18: {
            int? value = _single_exposureUpLimit_codec.Read(ref input);
            // Mirrors the MergeFrom rule: a decoded 0 takes effect only while the field is still
            // null, so a later zero never clears an earlier non-zero limit.
            if (exposureUpLimit_ == null || value != 0) {
              ExposureUpLimit = value;
            }
            break;
          }
          case 26: {
            bool? value = _single_enableFilter_codec.Read(ref input);
            // A decoded false is applied only while the field is null, so it cannot undo an
            // earlier true from the same input.
            if (enableFilter_ == null || value != false) {
              EnableFilter = value;
            }
            break;
          }
          case 32: {
            InverseRead = (global::Ixtelin.Reader.Tune.TuneOpt.Types.InverseRead_E) input.ReadEnum();
            break;
          }
          case 42: {
            bool? value = _single_internalLight_codec.Read(ref input);
            if (internalLight_ == null || value != false) {
              InternalLight = value;
            }
            break;
          }
          case 50: {
            bool? value = _single_externalLight_codec.Read(ref input);
            if (externalLight_ == null || value != false) {
              ExternalLight = value;
            }
            break;
          }
          case 56: {
            Polarization = (global::Ixtelin.Reader.Bank.LightOpt.Types.Polarizing_E) input.ReadEnum();
            break;
          }
          case 66: {
            // Appends one ROI for each tag-66 occurrence, so the regions accumulate in wire order.
            rois_.AddEntriesFrom(ref input, _repeated_rois_codec);
            break;
          }
          case 72: {
            DecoderType = (global::Ixtelin.Reader.Bank.DecoderType_E) input.ReadEnum();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the TuneOpt message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Zero is reserved for the unset state. BrightHighQuality and BrightHighSpeed are the
      /// declared values that get serialized.
      /// </summary>
      public enum BrightnessMode_E {
        [pbr::OriginalName("BrightUnknow")] BrightUnknow = 0,
        [pbr::OriginalName("BrightHighQuality")] BrightHighQuality = 1,
        [pbr::OriginalName("BrightHighSpeed")] BrightHighSpeed = 2,
      }

      /// <summary>
      /// InverseReadUnknow (0) counts as unset. The member for value 2 is named Nable in C#, while
      /// its original name attribute reads InverseReadEnable.
      /// </summary>
      public enum InverseRead_E {
        [pbr::OriginalName("InverseReadUnknow")] InverseReadUnknow = 0,
        [pbr::OriginalName("InverseReadDisable")] InverseReadDisable = 1,
        [pbr::OriginalName("InverseReadEnable")] Nable = 2,
        [pbr::OriginalName("InverseReadAuto")] InverseReadAuto = 3,
      }

    }
    #endregion

  }

  /// <summary>
  /// Holds only the list of code item settings plus unknown fields. It uses the same read, write,
  /// merge and clone pattern as TuneOpt.
  /// </summary>
  public sealed class SymbologyOpt : pb::IMessage<SymbologyOpt>
      , pb::IBufferMessage
  {
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SymbologyOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 selects this message's descriptor from the same AutoTuneReflection list, so it too
      // depends on the order of messages there.
      get { return global::Ixtelin.Reader.Tune.AutoTuneReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    private static readonly pb::MessageParser<SymbologyOpt> _parser = new pb::MessageParser<SymbologyOpt>(() => new SymbologyOpt());

    /// <summary>编码设置</summary>
    public const int CodeItemsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, so each CodeItemOpt is written as a length-delimited entry of
    /// field 1.
    /// </summary>
    private static readonly pb::FieldCodec<global::Ixtelin.Reader.Bank.Code.CodeItemOpt> _repeated_codeItems_codec
        = pb::FieldCodec.ForMessage(10, global::Ixtelin.Reader.Bank.Code.CodeItemOpt.Parser);
    private readonly pbc::RepeatedField<global::Ixtelin.Reader.Bank.Code.CodeItemOpt> codeItems_ = new pbc::RepeatedField<global::Ixtelin.Reader.Bank.Code.CodeItemOpt>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SymbologyOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SymbologyOpt(SymbologyOpt other) : this() {
      // Clones the list so that edits to the copy's list stay out of other.
      codeItems_ = other.codeItems_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SymbologyOpt Clone() {
      return new SymbologyOpt(this);
    }

    /// <summary>编码设置</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::Ixtelin.Reader.Bank.Code.CodeItemOpt> CodeItems {
      // There is only a getter, so the items are changed in place through this list.
      get { return codeItems_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SymbologyOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SymbologyOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equal only when both lists hold equal items in the same order and the unknown fields also
      // match.
      if(!codeItems_.Equals(other.codeItems_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed whether or not it has items, unlike the skipped defaults in TuneOpt.
      hash ^= codeItems_.GetHashCode();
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
      // Emits one tag-10 entry per code item, nothing for an empty list, and then any unknown
      // fields.
      codeItems_.WriteTo(ref output, _repeated_codeItems_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Must match the bytes written by InternalWriteTo, since this count serves as the length
      // prefix when the message is nested.
      size += codeItems_.CalculateSize(_repeated_codeItems_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SymbologyOpt other) {
      if (other == null) {
        return;
      }
      // Appends other's code items after the current ones; existing items are never replaced or
      // merged one by one.
      codeItems_.Add(other.codeItems_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0. Each tag-10 occurrence adds items, and every other tag
      // goes to the unknown set.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Appends entries in wire order, so items split across several tag-10 occurrences end
            // up in one list.
            codeItems_.AddEntriesFrom(ref input, _repeated_codeItems_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
