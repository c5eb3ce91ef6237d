/*
 * Defines two protocol buffer messages for miscellaneous settings: MiscOpt holds the settings
 * themselves, and SetMiscOpt pairs an optional config id with one MiscOpt. Each message writes
 * itself through InternalWriteTo in ascending field order, sizes itself with CalculateSize, and
 * parses through InternalMergeFrom, which the public MergeFrom(CodedInputStream) reaches via
 * ReadRawMessage. Nullable int and bool scalars and the ByteString preset use wrapper codecs, so
 * null means absent and only set fields reach the wire. Enum fields equal to their Unknown member
 * and null message fields are skipped on write. Tags not recognized while parsing are kept in
 * _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages

#endregion
#pragma warning restore 1591, 0612, 3021, 8981

namespace Ixtelin.Reader.Misc {

  /// <summary>Misc相关配置</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class MiscOpt : pb::IMessage<MiscOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser; its factory creates an empty MiscOpt, which parsing then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MiscOpt> _parser = new pb::MessageParser<MiscOpt>(() => new MiscOpt());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until one is seen, and
    /// it is written back after the known fields, so those fields survive a parse and re-serialize
    /// round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MiscOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 picks the second message type in the file descriptor's list. It must stay in step
      // with the message order in the schema, or reflection and JSON formatting would describe the
      // wrong message.
      get { return global::Ixtelin.Reader.Misc.MiscReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MiscOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MiscOpt(MiscOpt other) : this() {
      // Enums, nullable scalars and the immutable ByteString are copied as they are; only the
      // SlientOpt sub-message is cloned, so the copy can be changed without touching the source.
      indicatorLightingE_ = other.indicatorLightingE_;
      compareTypeE_ = other.compareTypeE_;
      InitVal = other.InitVal;
      DigitLength = other.DigitLength;
      Increment = other.Increment;
      Preset = other.Preset;
      BLockEnterBtn = other.BLockEnterBtn;
      BSwTestOut = other.BSwTestOut;
      slientOpt_ = other.slientOpt_ != null ? other.slientOpt_.Clone() : null;
      rotation_ = other.rotation_;
      // Unknown fields are cloned too, so a copy re-serializes to the same bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MiscOpt Clone() {
      return new MiscOpt(this);
    }

    /// <summary>Field number for the "indicator_lighting_e" field.</summary>
    public const int IndicatorLightingEFieldNumber = 1;
    /// <summary>
    /// Defaults to the Unknown member. That value is treated as not set: it is never written, never
    /// hashed and never copied over a target in MergeFrom.
    /// </summary>
    private IndicatorLighting_E indicatorLightingE_ = IndicatorLighting_E.IndLightUnknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IndicatorLighting_E IndicatorLightingE {
      get { return indicatorLightingE_; }
      set {
        indicatorLightingE_ = value;
      }
    }

    /// <summary>Field number for the "compare_type_e" field.</summary>
    public const int CompareTypeEFieldNumber = 2;
    /// <summary>
    /// Defaults to CompareUnknown, which behaves as not set in writes, sizes, hashes and merges.
    /// </summary>
    private CompareType_E compareTypeE_ = CompareType_E.CompareUnknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CompareType_E CompareTypeE {
      get { return compareTypeE_; }
      set {
        compareTypeE_ = value;
      }
    }

    /// <summary>Field number for the "init_val" field.</summary>
    public const int InitValFieldNumber = 3;
    /// <summary>
    /// Wrapper codec for a nullable int. Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2),
    /// because the value travels as a length-delimited wrapper message rather than a bare varint.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_initVal_codec = pb::FieldCodec.ForStructWrapper<int>(26);
    /// <summary>
    /// Null means the field is absent on the wire; unlike a plain int, a set value of 0 is still
    /// written.
    /// </summary>
    private int? initVal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? InitVal {
      get { return initVal_; }
      set {
        initVal_ = value;
      }
    }

    /// <summary>Field number for the "digit_length" field.</summary>
    public const int DigitLengthFieldNumber = 4;
    /// <summary>
    /// Tag 34 = 4 &lt;&lt; 3 | 2, the same wrapper encoding as InitVal.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_digitLength_codec = pb::FieldCodec.ForStructWrapper<int>(34);
    private int? digitLength_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? DigitLength {
      get { return digitLength_; }
      set {
        digitLength_ = value;
      }
    }

    /// <summary>Field number for the "increment" field.</summary>
    public const int IncrementFieldNumber = 5;
    /// <summary>
    /// Tag 42 = 5 &lt;&lt; 3 | 2, the same wrapper encoding as InitVal.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_increment_codec = pb::FieldCodec.ForStructWrapper<int>(42);
    private int? increment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? Increment {
      get { return increment_; }
      set {
        increment_ = value;
      }
    }

    /// <summary>Field number for the "preset" field.</summary>
    public const int PresetFieldNumber = 6;
    /// <summary>
    /// Class wrapper codec for the byte string, tag 50 = 6 &lt;&lt; 3 | 2. A null Preset is
    /// omitted, while an empty one is still written.
    /// </summary>
    private static readonly pb::FieldCodec<pb::ByteString> _single_preset_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(50);
    private pb::ByteString preset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString Preset {
      get { return preset_; }
      set {
        preset_ = value;
      }
    }

    /// <summary>Field number for the "b_lock_enter_btn" field.</summary>
    public const int BLockEnterBtnFieldNumber = 7;
    /// <summary>
    /// Bool wrapper codec, tag 58 = 7 &lt;&lt; 3 | 2. Null means absent, and a set false is still
    /// written.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bLockEnterBtn_codec = pb::FieldCodec.ForStructWrapper<bool>(58);
    private bool? bLockEnterBtn_;
    /// <summary>
    /// 锁住回车键
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BLockEnterBtn {
      get { return bLockEnterBtn_; }
      set {
        bLockEnterBtn_ = value;
      }
    }

    /// <summary>Field number for the "b_sw_test_out" field.</summary>
    public const int BSwTestOutFieldNumber = 8;
    /// <summary>
    /// Tag 66 = 8 &lt;&lt; 3 | 2, with the same nullable bool wrapper rule as BLockEnterBtn.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bSwTestOut_codec = pb::FieldCodec.ForStructWrapper<bool>(66);
    private bool? bSwTestOut_;
    /// <summary>
    /// 切换模式之后是否需要测试出号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BSwTestOut {
      get { return bSwTestOut_; }
      set {
        bSwTestOut_ = value;
      }
    }

    /// <summary>Field number for the "slient_opt" field.</summary>
    public const int SlientOptFieldNumber = 9;
    /// <summary>
    /// Nested message where null means absent. The copy constructor, Equals, GetHashCode and
    /// MergeFrom all check for null before touching it.
    /// </summary>
    private SlientOpt slientOpt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SlientOpt SlientOpt {
      get { return slientOpt_; }
      set {
        slientOpt_ = value;
      }
    }

    /// <summary>Field number for the "rotation" field.</summary>
    public const int RotationFieldNumber = 10;
    private Rotation_E rotation_ = Rotation_E.RotationUnknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Rotation_E Rotation {
      get { return rotation_; }
      set {
        rotation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A null or non-MiscOpt argument becomes null through as, which the typed overload then
      // rejects.
      return Equals(other as MiscOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MiscOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IndicatorLightingE != other.IndicatorLightingE) return false;
      if (CompareTypeE != other.CompareTypeE) return false;
      // Nullable comparison treats null and a set 0 as different, so an absent InitVal does not
      // equal an explicit 0.
      if (InitVal != other.InitVal) return false;
      if (DigitLength != other.DigitLength) return false;
      if (Increment != other.Increment) return false;
      // ByteString equality compares contents, not references.
      if (Preset != other.Preset) return false;
      if (BLockEnterBtn != other.BLockEnterBtn) return false;
      if (BSwTestOut != other.BSwTestOut) return false;
      // object.Equals handles one or both sides being null before it calls SlientOpt's own Equals.
      if (!object.Equals(SlientOpt, other.SlientOpt)) return false;
      if (Rotation != other.Rotation) return false;
      // Unknown fields take part, so two messages that differ only in unrecognized tags are not
      // equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that are set, so messages that Equals accepts get
      // the same hash. A message with nothing set and no unknown fields hashes to 1.
      int hash = 1;
      if (IndicatorLightingE != IndicatorLighting_E.IndLightUnknown) hash ^= IndicatorLightingE.GetHashCode();
      if (CompareTypeE != CompareType_E.CompareUnknown) hash ^= CompareTypeE.GetHashCode();
      if (initVal_ != null) hash ^= InitVal.GetHashCode();
      if (digitLength_ != null) hash ^= DigitLength.GetHashCode();
      if (increment_ != null) hash ^= Increment.GetHashCode();
      if (preset_ != null) hash ^= Preset.GetHashCode();
      if (bLockEnterBtn_ != null) hash ^= BLockEnterBtn.GetHashCode();
      if (bSwTestOut_ != null) hash ^= BSwTestOut.GetHashCode();
      if (slientOpt_ != null) hash ^= SlientOpt.GetHashCode();
      if (Rotation != Rotation_E.RotationUnknown) hash ^= Rotation.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the message to the stream, which calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 8 is field 1 with the varint wire type (1 << 3 | 0); the cast writes the enum's
      // underlying number.
      if (IndicatorLightingE != IndicatorLighting_E.IndLightUnknown) {
        output.WriteRawTag(8);
        output.WriteEnum((int) IndicatorLightingE);
      }
      if (CompareTypeE != CompareType_E.CompareUnknown) {
        output.WriteRawTag(16);
        output.WriteEnum((int) CompareTypeE);
      }
      // The codec writes its own tag, then a length-prefixed wrapper that holds the value. For
      // InitVal = 5 that is tag 26, length 2, inner tag 8, then 5. For a set 0 it is tag 26
      // followed by length 0.
      if (initVal_ != null) {
        _single_initVal_codec.WriteTagAndValue(ref output, InitVal);
      }
      if (digitLength_ != null) {
        _single_digitLength_codec.WriteTagAndValue(ref output, DigitLength);
      }
      if (increment_ != null) {
        _single_increment_codec.WriteTagAndValue(ref output, Increment);
      }
      if (preset_ != null) {
        _single_preset_codec.WriteTagAndValue(ref output, Preset);
      }
      if (bLockEnterBtn_ != null) {
        _single_bLockEnterBtn_codec.WriteTagAndValue(ref output, BLockEnterBtn);
      }
      if (bSwTestOut_ != null) {
        _single_bSwTestOut_codec.WriteTagAndValue(ref output, BSwTestOut);
      }
      if (slientOpt_ != null) {
        // Tag 74 = 9 << 3 | 2; WriteMessage puts the length prefix before the nested fields.
        output.WriteRawTag(74);
        output.WriteMessage(SlientOpt);
      }
      if (Rotation != Rotation_E.RotationUnknown) {
        // Tag 80 = 10 << 3 | 0, a plain varint enum.
        output.WriteRawTag(80);
        output.WriteEnum((int) Rotation);
      }
      // Unknown fields go last, after all known fields in ascending number order.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must agree with InternalWriteTo field by field, since the stream relies on it for buffer
      // sizes and length prefixes.
      int size = 0;
      if (IndicatorLightingE != IndicatorLighting_E.IndLightUnknown) {
        // The leading 1 is the tag byte. Every tag in this message (8 to 80) is below 128, so each
        // fits in one varint byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IndicatorLightingE);
      }
      if (CompareTypeE != CompareType_E.CompareUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) CompareTypeE);
      }
      if (initVal_ != null) {
        // The codec size already includes the tag, the length prefix and the wrapped value.
        size += _single_initVal_codec.CalculateSizeWithTag(InitVal);
      }
      if (digitLength_ != null) {
        size += _single_digitLength_codec.CalculateSizeWithTag(DigitLength);
      }
      if (increment_ != null) {
        size += _single_increment_codec.CalculateSizeWithTag(Increment);
      }
      if (preset_ != null) {
        size += _single_preset_codec.CalculateSizeWithTag(Preset);
      }
      if (bLockEnterBtn_ != null) {
        size += _single_bLockEnterBtn_codec.CalculateSizeWithTag(BLockEnterBtn);
      }
      if (bSwTestOut_ != null) {
        size += _single_bSwTestOut_codec.CalculateSizeWithTag(BSwTestOut);
      }
      if (slientOpt_ != null) {
        // ComputeMessageSize counts the nested message plus its length prefix; the 1 is tag byte
        // 74.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlientOpt);
      }
      if (Rotation != Rotation_E.RotationUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Rotation);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MiscOpt other) {
      // Merging null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // An incoming Unknown enum value counts as not set and leaves the current value in place.
      if (other.IndicatorLightingE != IndicatorLighting_E.IndLightUnknown) {
        IndicatorLightingE = other.IndicatorLightingE;
      }
      if (other.CompareTypeE != CompareType_E.CompareUnknown) {
        CompareTypeE = other.CompareTypeE;
      }
      // A set incoming value replaces ours when we have none or when it is nonzero, so an incoming
      // 0 leaves an existing value alone. Example: ours 5 and other 0 keeps 5; ours null and other
      // 0 becomes 0; ours 5 and other 7 becomes 7.
      if (other.initVal_ != null) {
        if (initVal_ == null || other.InitVal != 0) {
          InitVal = other.InitVal;
        }
      }
      if (other.digitLength_ != null) {
        if (digitLength_ == null || other.DigitLength != 0) {
          DigitLength = other.DigitLength;
        }
      }
      if (other.increment_ != null) {
        if (increment_ == null || other.Increment != 0) {
          Increment = other.Increment;
        }
      }
      // Same rule, with the empty byte string taking the place of 0.
      if (other.preset_ != null) {
        if (preset_ == null || other.Preset != pb::ByteString.Empty) {
          Preset = other.Preset;
        }
      }
      // Same rule, with false taking the place of 0: an incoming false keeps an existing true,
      // while an incoming true always replaces.
      if (other.bLockEnterBtn_ != null) {
        if (bLockEnterBtn_ == null || other.BLockEnterBtn != false) {
          BLockEnterBtn = other.BLockEnterBtn;
        }
      }
      if (other.bSwTestOut_ != null) {
        if (bSwTestOut_ == null || other.BSwTestOut != false) {
          BSwTestOut = other.BSwTestOut;
        }
      }
      // The nested message is merged field by field rather than replaced, and an empty one is
      // created first if ours is absent, so the source object is never shared.
      if (other.slientOpt_ != null) {
        if (slientOpt_ == null) {
          SlientOpt = new global::Ixtelin.Reader.Misc.SlientOpt();
        }
        SlientOpt.MergeFrom(other.SlientOpt);
      }
      if (other.Rotation != Rotation_E.RotationUnknown) {
        Rotation = other.Rotation;
      }
      // Unknown fields from other are added to ours, and the set is created if needed.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Routes through ReadRawMessage into InternalMergeFrom, so parsing merges into existing
      // values instead of clearing them first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // Any tag not listed, including a known field number with an unexpected wire type, is
          // kept as an unknown field instead of failing.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast keeps numbers outside the enum's declared members as they are.
            IndicatorLightingE = (global::Ixtelin.Reader.Misc.IndicatorLighting_E) input.ReadEnum();
            break;
          }
          case 16: {
            CompareTypeE = (global::Ixtelin.Reader.Misc.CompareType_E) input.ReadEnum();
            break;
          }
          case 26: {
            // Same zero rule as MergeFrom: a later 0 for this field does not overwrite a value
            // already read or already held.
            int? value = _single_initVal_codec.Read(ref input);
            if (initVal_ == null || value != 0) {
              InitVal = value;
            }
            break;
          }
          case 34: {
            int? value = _single_digitLength_codec.Read(ref input);
            if (digitLength_ == null || value != 0) {
              DigitLength = value;
            }
            break;
          }
          case 42: {
            int? value = _single_increment_codec.Read(ref input);
            if (increment_ == null || value != 0) {
              Increment = value;
            }
            break;
          }
          case 50: {
            // Empty content counts like 0 here, so it only lands when no preset is held yet.
            pb::ByteString value = _single_preset_codec.Read(ref input);
            if (preset_ == null || value != pb::ByteString.Empty) {
              Preset = value;
            }
            break;
          }
          case 58: {
            bool? value = _single_bLockEnterBtn_codec.Read(ref input);
            // A read false only lands when no value is held; a read true always replaces.
            if (bLockEnterBtn_ == null || value != false) {
              BLockEnterBtn = value;
            }
            break;
          }
          case 66: {
            bool? value = _single_bSwTestOut_codec.Read(ref input);
            if (bSwTestOut_ == null || value != false) {
              BSwTestOut = value;
            }
            break;
          }
          case 74: {
            // Repeated occurrences of tag 74 merge into one SlientOpt, following the protobuf rule
            // for message fields.
            if (slientOpt_ == null) {
              SlientOpt = new global::Ixtelin.Reader.Misc.SlientOpt();
            }
            input.ReadMessage(SlientOpt);
            break;
          }
          case 80: {
            // Enums have no zero guard, so a later Rotation tag always overwrites the earlier one.
            Rotation = (global::Ixtelin.Reader.Misc.Rotation_E) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Pairs an optional config id with one MiscOpt; its serialization, merge, equality and hashing
  /// follow the same rules as MiscOpt.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public sealed class SetMiscOpt : pb::IMessage<SetMiscOpt>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<SetMiscOpt> _parser = new pb::MessageParser<SetMiscOpt>(() => new SetMiscOpt());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<SetMiscOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is the third message type in the same file descriptor and must match the schema
      // order.
      get { return global::Ixtelin.Reader.Misc.MiscReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetMiscOpt() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetMiscOpt(SetMiscOpt other) : this() {
      ConfigId = other.ConfigId;
      // The nested MiscOpt is deep-cloned, so edits to the copy stay separate from the source.
      miscOpt_ = other.miscOpt_ != null ? other.miscOpt_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SetMiscOpt Clone() {
      return new SetMiscOpt(this);
    }

    /// <summary>Field number for the "config_id" field.</summary>
    public const int ConfigIdFieldNumber = 1;
    /// <summary>
    /// Tag 10 = 1 &lt;&lt; 3 | 2. ConfigId travels as a length-delimited int wrapper, so null means
    /// absent and a set 0 is still written.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_configId_codec = pb::FieldCodec.ForStructWrapper<int>(10);
    private int? configId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? ConfigId {
      get { return configId_; }
      set {
        configId_ = value;
      }
    }

    /// <summary>Field number for the "misc_opt" field.</summary>
    public const int MiscOptFieldNumber = 2;
    private global::Ixtelin.Reader.Misc.MiscOpt miscOpt_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Misc.MiscOpt MiscOpt {
      get { return miscOpt_; }
      set {
        miscOpt_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as SetMiscOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SetMiscOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // A null ConfigId differs from a set 0, and MiscOpt is compared by value through
      // object.Equals.
      if (ConfigId != other.ConfigId) return false;
      if (!object.Equals(MiscOpt, other.MiscOpt)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only set fields are mixed into the hash, which keeps it consistent with Equals.
      if (configId_ != null) hash ^= ConfigId.GetHashCode();
      if (miscOpt_ != null) hash ^= MiscOpt.GetHashCode();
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
      if (configId_ != null) {
        _single_configId_codec.WriteTagAndValue(ref output, ConfigId);
      }
      if (miscOpt_ != null) {
        // Tag 18 = 2 << 3 | 2, followed by the nested MiscOpt with its length prefix.
        output.WriteRawTag(18);
        output.WriteMessage(MiscOpt);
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
      if (miscOpt_ != null) {
        // The 1 counts tag byte 18; ComputeMessageSize adds the length prefix and the MiscOpt body
        // from its own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MiscOpt);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SetMiscOpt other) {
      if (other == null) {
        return;
      }
      if (other.configId_ != null) {
        // An incoming id replaces a null one, and a nonzero incoming id replaces any value. An
        // incoming 0 leaves an existing id alone.
        if (configId_ == null || other.ConfigId != 0) {
          ConfigId = other.ConfigId;
        }
      }
      if (other.miscOpt_ != null) {
        // MiscOpt is merged recursively with MiscOpt.MergeFrom, so its own zero and Unknown rules
        // apply to each nested field.
        if (miscOpt_ == null) {
          MiscOpt = new global::Ixtelin.Reader.Misc.MiscOpt();
        }
        MiscOpt.MergeFrom(other.MiscOpt);
      }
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
      // The loop ends when ReadTag returns 0 at the end of the input or of the enclosing length.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            int? value = _single_configId_codec.Read(ref input);
            // A read 0 only lands when no id is held yet.
            if (configId_ == null || value != 0) {
              ConfigId = value;
            }
            break;
          }
          case 18: {
            // Several occurrences of tag 18 merge into one MiscOpt instead of replacing it.
            if (miscOpt_ == null) {
              MiscOpt = new global::Ixtelin.Reader.Misc.MiscOpt();
            }
            input.ReadMessage(MiscOpt);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
