/*
 * Holds the trigger settings as a protobuf message and converts them to and from the protobuf wire
 * format. The settings are two enums for trigger mode and data-send timing, a nested
 * TrigSignalOpt, three byte-string commands or messages, two integer timings and a start-up flag.
 * The enums follow plain proto3 rules, where 0 (Unknown) means unset and is never written. The
 * other scalars are nullable and travel in wrapper messages, so an explicit empty or zero value
 * stays distinct from absence. CalculateSize applies the same presence checks as InternalWriteTo,
 * so it must count exactly the bytes written; the library relies on that for length prefixes when
 * this message is nested, as in SetTriggerOpt. Parsing and MergeFrom merge into the current
 * instance, and tags that are not recognised are kept in _unknownFields and written back.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

namespace Ixtelin.Reader.Timing {

  /// <summary>
  /// 触发模式配置
  /// </summary>
  public sealed partial class TriggerOpt : pb::IMessage<TriggerOpt>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser. Each parse starts from a new instance built by the lambda.
    /// </summary>
    private static readonly pb::MessageParser<TriggerOpt> _parser = new pb::MessageParser<TriggerOpt>(() => new TriggerOpt());
    /// <summary>
    /// Unrecognised fields from the wire; null until one is read, and treated as empty everywhere.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TriggerOpt> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looked up by position in the Timing file descriptor, so the index has to follow this
      // message's order in that file.
      get { return global::Ixtelin.Reader.Timing.TimingReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TriggerOpt() {
      OnConstruction();
    }

    /// <summary>
    /// Partial hook with no body here; the constructor call disappears unless another part of the
    /// class implements it.
    /// </summary>
    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TriggerOpt(TriggerOpt other) : this() {
      // Enum values and nullable scalars are copied as values, and TrigSignalOpt is cloned so
      // later changes to its fields do not reach the source.
      trigModeE_ = other.trigModeE_;
      trigSignalOpt_ = other.trigSignalOpt_ != null ? other.trigSignalOpt_.Clone() : null;
      // The three ByteString fields are copied by assignment, so a null in the source stays null
      // and an empty value stays empty.
      TrigCommand = other.TrigCommand;
      UntrigCommand = other.UntrigCommand;
      ErrReadMsg = other.ErrReadMsg;
      dataSendTimeE_ = other.dataSendTimeE_;
      ReReadDelay = other.ReReadDelay;
      BurstInterval = other.BurstInterval;
      BRunTestModeOnStartUp = other.BRunTestModeOnStartUp;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TriggerOpt Clone() {
      return new TriggerOpt(this);
    }

    /// <summary>Field number for the "TrigMode_e" field.</summary>
    public const int TrigModeEFieldNumber = 1;
    /// <summary>
    /// Defaults to TrigModeUnknown (0), which doubles as unset. It is skipped when writing, hashing
    /// and merging, so setting it to Unknown cannot be told apart from never setting it.
    /// </summary>
    private global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E trigModeE_ = global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeUnknown;
    /// <summary>
    ///触发模式设置
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E TrigModeE {
      get { return trigModeE_; }
      set {
        trigModeE_ = value;
      }
    }

    /// <summary>Field number for the "trigSignalOpt" field.</summary>
    public const int TrigSignalOptFieldNumber = 2;
    /// <summary>
    /// Null means absent; parsing or merging creates it on demand before filling it.
    /// </summary>
    private global::Ixtelin.Reader.Timing.TrigSignalOpt trigSignalOpt_;
    /// <summary>
    ///触发输入输出
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Timing.TrigSignalOpt TrigSignalOpt {
      get { return trigSignalOpt_; }
      set {
        trigSignalOpt_ = value;
      }
    }

    /// <summary>Field number for the "TrigCommand" field.</summary>
    public const int TrigCommandFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3, length-delimited, carrying a BytesValue wrapper. Fields 4 and 5 below use
    /// the same pattern with tags 34 and 42.
    /// </summary>
    private static readonly pb::FieldCodec<pb::ByteString> _single_trigCommand_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(26);
    /// <summary>
    /// Null means absent. ByteString.Empty means present but empty, which is still written, so the
    /// two survive a round trip differently.
    /// </summary>
    private pb::ByteString trigCommand_;
    /// <summary>
    ///触发后发送指令
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString TrigCommand {
      get { return trigCommand_; }
      set {
        trigCommand_ = value;
      }
    }

    /// <summary>Field number for the "UntrigCommand" field.</summary>
    public const int UntrigCommandFieldNumber = 4;
    private static readonly pb::FieldCodec<pb::ByteString> _single_untrigCommand_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(34);
    private pb::ByteString untrigCommand_;
    /// <summary>
    ///ReaderHub从一级接收到触发停止指令时，发送指令到二级组件
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString UntrigCommand {
      get { return untrigCommand_; }
      set {
        untrigCommand_ = value;
      }
    }

    /// <summary>Field number for the "ErrReadMsg" field.</summary>
    public const int ErrReadMsgFieldNumber = 5;
    private static readonly pb::FieldCodec<pb::ByteString> _single_errReadMsg_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(42);
    private pb::ByteString errReadMsg_;
    /// <summary>
    ///未读取到码时返回的语句
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString ErrReadMsg {
      get { return errReadMsg_; }
      set {
        errReadMsg_ = value;
      }
    }

    /// <summary>Field number for the "DataSendTime_e" field.</summary>
    public const int DataSendTimeEFieldNumber = 6;
    /// <summary>
    /// Defaults to DataSendTimeUnknown (0), which, like TrigModeE, counts as unset and is never
    /// written.
    /// </summary>
    private global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E dataSendTimeE_ = global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E.DataSendTimeUnknown;
    /// <summary>
    ///上传数据时间，读到码再延时上传，或者延时后直接上传
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E DataSendTimeE {
      get { return dataSendTimeE_; }
      set {
        dataSendTimeE_ = value;
      }
    }

    /// <summary>Field number for the "ReReadDelay" field.</summary>
    public const int ReReadDelayFieldNumber = 7;
    /// <summary>
    /// Tag 58 is field 7 inside an Int32Value wrapper, so 0 can be sent explicitly. BurstInterval
    /// below does the same with tag 66 for field 8.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_reReadDelay_codec = pb::FieldCodec.ForStructWrapper<int>(58);
    private int? reReadDelay_;
    /// <summary>
    ///重复读取的延时时间
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? ReReadDelay {
      get { return reReadDelay_; }
      set {
        reReadDelay_ = value;
      }
    }

    /// <summary>Field number for the "BurstInterval" field.</summary>
    public const int BurstIntervalFieldNumber = 8;
    private static readonly pb::FieldCodec<int?> _single_burstInterval_codec = pb::FieldCodec.ForStructWrapper<int>(66);
    private int? burstInterval_;
    /// <summary>
    ///连续触发间隔
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? BurstInterval {
      get { return burstInterval_; }
      set {
        burstInterval_ = value;
      }
    }

    /// <summary>Field number for the "bRunTestModeOnStartUp" field.</summary>
    public const int BRunTestModeOnStartUpFieldNumber = 9;
    /// <summary>
    /// Tag 74 is field 9 inside a BoolValue wrapper, so an explicit false is written and stays
    /// distinct from null.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bRunTestModeOnStartUp_codec = pb::FieldCodec.ForStructWrapper<bool>(74);
    private bool? bRunTestModeOnStartUp_;
    /// <summary>
    ///开机时蜂鸣器提示测试模式是否开启
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BRunTestModeOnStartUp {
      get { return bRunTestModeOnStartUp_; }
      set {
        bRunTestModeOnStartUp_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TriggerOpt);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TriggerOpt other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares in field-number order and returns at the first difference; unknown fields must
      // also match.
      if (TrigModeE != other.TrigModeE) return false;
      if (!object.Equals(TrigSignalOpt, other.TrigSignalOpt)) return false;
      // ByteString's == compares contents, not references, and null equals only null, so an absent
      // command differs from an empty one.
      if (TrigCommand != other.TrigCommand) return false;
      if (UntrigCommand != other.UntrigCommand) return false;
      if (ErrReadMsg != other.ErrReadMsg) return false;
      if (DataSendTimeE != other.DataSendTimeE) return false;
      // Nullable comparison, where null and 0 are different values.
      if (ReReadDelay != other.ReReadDelay) return false;
      if (BurstInterval != other.BurstInterval) return false;
      if (BRunTestModeOnStartUp != other.BRunTestModeOnStartUp) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Enums count toward the hash only when not Unknown, and absent fields add nothing, matching
      // what Equals and the writer treat as set.
      if (TrigModeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeUnknown) hash ^= TrigModeE.GetHashCode();
      if (trigSignalOpt_ != null) hash ^= TrigSignalOpt.GetHashCode();
      if (trigCommand_ != null) hash ^= TrigCommand.GetHashCode();
      if (untrigCommand_ != null) hash ^= UntrigCommand.GetHashCode();
      if (errReadMsg_ != null) hash ^= ErrReadMsg.GetHashCode();
      if (DataSendTimeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E.DataSendTimeUnknown) hash ^= DataSendTimeE.GetHashCode();
      if (reReadDelay_ != null) hash ^= ReReadDelay.GetHashCode();
      if (burstInterval_ != null) hash ^= BurstInterval.GetHashCode();
      if (bRunTestModeOnStartUp_ != null) hash ^= BRunTestModeOnStartUp.GetHashCode();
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
      // Enum fields use bare varint tags, 8 for field 1 and 48 for field 6. They are left out when
      // 0, so a reader sees them as unset.
      if (TrigModeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeUnknown) {
        output.WriteRawTag(8);
        // Written as its underlying number, including numbers that are not declared members of the
        // enum.
        output.WriteEnum((int) TrigModeE);
      }
      if (trigSignalOpt_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(TrigSignalOpt);
      }
      // Wrapper fields are written whenever non-null, even when empty or zero, so presence is kept
      // on the wire.
      if (trigCommand_ != null) {
        _single_trigCommand_codec.WriteTagAndValue(ref output, TrigCommand);
      }
      if (untrigCommand_ != null) {
        _single_untrigCommand_codec.WriteTagAndValue(ref output, UntrigCommand);
      }
      if (errReadMsg_ != null) {
        _single_errReadMsg_codec.WriteTagAndValue(ref output, ErrReadMsg);
      }
      if (DataSendTimeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E.DataSendTimeUnknown) {
        output.WriteRawTag(48);
        output.WriteEnum((int) DataSendTimeE);
      }
      if (reReadDelay_ != null) {
        _single_reReadDelay_codec.WriteTagAndValue(ref output, ReReadDelay);
      }
      if (burstInterval_ != null) {
        _single_burstInterval_codec.WriteTagAndValue(ref output, BurstInterval);
      }
      if (bRunTestModeOnStartUp_ != null) {
        _single_bRunTestModeOnStartUp_codec.WriteTagAndValue(ref output, BRunTestModeOnStartUp);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (TrigModeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeUnknown) {
        // One byte for tag 8 plus the varint size of the enum number.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TrigModeE);
      }
      if (trigSignalOpt_ != null) {
        // One byte for tag 18 plus the nested message's length prefix and body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TrigSignalOpt);
      }
      if (trigCommand_ != null) {
        // The wrapper codec counts tag, length prefix and wrapped value together.
        size += _single_trigCommand_codec.CalculateSizeWithTag(TrigCommand);
      }
      if (untrigCommand_ != null) {
        size += _single_untrigCommand_codec.CalculateSizeWithTag(UntrigCommand);
      }
      if (errReadMsg_ != null) {
        size += _single_errReadMsg_codec.CalculateSizeWithTag(ErrReadMsg);
      }
      if (DataSendTimeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E.DataSendTimeUnknown) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DataSendTimeE);
      }
      if (reReadDelay_ != null) {
        size += _single_reReadDelay_codec.CalculateSizeWithTag(ReReadDelay);
      }
      if (burstInterval_ != null) {
        size += _single_burstInterval_codec.CalculateSizeWithTag(BurstInterval);
      }
      if (bRunTestModeOnStartUp_ != null) {
        size += _single_bRunTestModeOnStartUp_codec.CalculateSizeWithTag(BRunTestModeOnStartUp);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TriggerOpt other) {
      if (other == null) {
        return;
      }
      // An Unknown enum in other counts as unset and leaves this value unchanged.
      if (other.TrigModeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E.TrigModeUnknown) {
        TrigModeE = other.TrigModeE;
      }
      if (other.trigSignalOpt_ != null) {
        // An empty TrigSignalOpt is created first so that an existing one is merged into rather
        // than replaced.
        if (trigSignalOpt_ == null) {
          TrigSignalOpt = new global::Ixtelin.Reader.Timing.TrigSignalOpt();
        }
        TrigSignalOpt.MergeFrom(other.TrigSignalOpt);
      }
      if (other.trigCommand_ != null) {
        // An existing value is kept when the incoming one is empty. For example, if this holds
        // bytes and other holds ByteString.Empty, the bytes stay; if this is null, Empty is taken
        // so the field becomes present.
        if (trigCommand_ == null || other.TrigCommand != pb::ByteString.Empty) {
          TrigCommand = other.TrigCommand;
        }
      }
      if (other.untrigCommand_ != null) {
        if (untrigCommand_ == null || other.UntrigCommand != pb::ByteString.Empty) {
          UntrigCommand = other.UntrigCommand;
        }
      }
      if (other.errReadMsg_ != null) {
        if (errReadMsg_ == null || other.ErrReadMsg != pb::ByteString.Empty) {
          ErrReadMsg = other.ErrReadMsg;
        }
      }
      if (other.DataSendTimeE != global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E.DataSendTimeUnknown) {
        DataSendTimeE = other.DataSendTimeE;
      }
      if (other.reReadDelay_ != null) {
        // Same rule for integers: if this holds 500 and other holds 0, 500 stays; if this is null,
        // 0 is taken.
        if (reReadDelay_ == null || other.ReReadDelay != 0) {
          ReReadDelay = other.ReReadDelay;
        }
      }
      if (other.burstInterval_ != null) {
        if (burstInterval_ == null || other.BurstInterval != 0) {
          BurstInterval = other.BurstInterval;
        }
      }
      if (other.bRunTestModeOnStartUp_ != null) {
        // Same rule for the flag: an incoming true always replaces, while false only fills an
        // absent value, so this true with other false stays true.
        if (bRunTestModeOnStartUp_ == null || other.BRunTestModeOnStartUp != false) {
          BRunTestModeOnStartUp = other.BRunTestModeOnStartUp;
        }
      }
      // Unknown fields from both messages are combined.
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
      // ReadTag returns 0 at the end of the input or of the enclosing nested message, which ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is kept here, including a known field number sent with an
            // unexpected wire type, since the switch matches whole tags.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The cast keeps any number read, so a value outside the declared members is stored as
            // is and written back unchanged.
            TrigModeE = (global::Ixtelin.Reader.Timing.TriggerOpt.Types.TrigMode_E) input.ReadEnum();
            break;
          }
          case 18: {
            // Repeated occurrences of field 2 merge into one nested TrigSignalOpt.
            if (trigSignalOpt_ == null) {
              TrigSignalOpt = new global::Ixtelin.Reader.Timing.TrigSignalOpt();
            }
            input.ReadMessage(TrigSignalOpt);
            break;
          }
          case 26: {
            pb::ByteString value = _single_trigCommand_codec.Read(ref input);
            // An empty value read later does not overwrite an earlier non-empty one from the same
            // input; the same holds for fields 4 and 5.
            if (trigCommand_ == null || value != pb::ByteString.Empty) {
              TrigCommand = value;
            }
            break;
          }
          case 34: {
            pb::ByteString value = _single_untrigCommand_codec.Read(ref input);
            if (untrigCommand_ == null || value != pb::ByteString.Empty) {
              UntrigCommand = value;
            }
            break;
          }
          case 42: {
            pb::ByteString value = _single_errReadMsg_codec.Read(ref input);
            if (errReadMsg_ == null || value != pb::ByteString.Empty) {
              ErrReadMsg = value;
            }
            break;
          }
          case 48: {
            // Unlike the wrapper fields, a later enum occurrence always overwrites an earlier one,
            // even with 0.
            DataSendTimeE = (global::Ixtelin.Reader.Timing.TriggerOpt.Types.DataSendTime_E) input.ReadEnum();
            break;
          }
          case 58: {
            int? value = _single_reReadDelay_codec.Read(ref input);
            // A later 0 for field 7 does not replace an earlier nonzero value; field 8 below
            // behaves the same.
            if (reReadDelay_ == null || value != 0) {
              ReReadDelay = value;
            }
            break;
          }
          case 66: {
            int? value = _single_burstInterval_codec.Read(ref input);
            if (burstInterval_ == null || value != 0) {
              BurstInterval = value;
            }
            break;
          }
          case 74: {
            bool? value = _single_bRunTestModeOnStartUp_codec.Read(ref input);
            // A later false does not clear an earlier true, but it does fill a flag that was still
            // null.
            if (bRunTestModeOnStartUp_ == null || value != false) {
              BRunTestModeOnStartUp = value;
            }
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the TriggerOpt message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Trigger mode values, where 0 is the unset default and is never put on the wire.
      /// </summary>
      public enum TrigMode_E {
        [pbr::OriginalName("TrigModeUnknown")] TrigModeUnknown = 0,
        [pbr::OriginalName("TrigModeSingle")] TrigModeSingle = 1,
        [pbr::OriginalName("TrigModeContinue")] TrigModeContinue = 2,
        [pbr::OriginalName("TrigModeBurst")] TrigModeBurst = 3,
      }
      /// <summary>
      /// Upload timing values; 0 again is the unset default and is never written.
      /// </summary>
      public enum DataSendTime_E {
        [pbr::OriginalName("DataSendTimeUnknown")] DataSendTimeUnknown = 0,
        [pbr::OriginalName("DataSendTimeAfterRead")] DataSendTimeAfterRead = 1,
        [pbr::OriginalName("DataSendTimeAfterDelay")] DataSendTimeAfterDelay = 2,
      }
    }
    #endregion
  }

}

#endregion Designer generated code
