/*
 * Defines two Protocol Buffers message classes: CtrlDoFTestResp holds one nested RespBase message,
 * and RptDoFTest holds seven optional integers and one optional boolean. Each class reads and
 * writes the binary wire format through IBufferMessage: WriteTo and MergeFrom(CodedInputStream)
 * pass control to InternalWriteTo and InternalMergeFrom, and CalculateSize must count exactly the
 * bytes InternalWriteTo emits. A null field means the field is absent. Tags that no case
 * recognises are kept in _unknownFields and written back out, so a parse-then-write round trip
 * keeps them. Each Descriptor is looked up in ReadingTestReflection by a fixed index, so these
 * classes depend on the order of message types there.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Test {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public sealed partial class CtrlDoFTestResp : pb::IMessage<CtrlDoFTestResp>, pb::IBufferMessage {
    /// <summary>
    /// The single parser builds an empty instance through this factory and then merges the input
    /// bytes into it; Parser.ParseFrom is the usual entry point for decoding.
    /// </summary>
    private static readonly pb::MessageParser<CtrlDoFTestResp> _parser = new pb::MessageParser<CtrlDoFTestResp>(() => new CtrlDoFTestResp());
    /// <summary>
    /// Stays null until a parse or merge meets an unrecognised tag; every method that uses it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<CtrlDoFTestResp> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 9 must match this message's position in the file descriptor's MessageTypes list;
      // RptDoFTest uses the next index, 10.
      get { return global::Ixtelin.Reader.Test.ReadingTestReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public CtrlDoFTestResp() {
      // Partial hook: a partial class can implement it to run extra setup on every construction,
      // including the copy constructor, which chains to this one.
      OnConstruction();
    }

    partial void OnConstruction();

    public CtrlDoFTestResp(CtrlDoFTestResp other) : this() {
      // Deep copy: the nested message is cloned, so changing the copy's Response afterwards does
      // not affect the source.
      response_ = other.response_ != null ? other.response_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public CtrlDoFTestResp Clone() {
      return new CtrlDoFTestResp(this);
    }

    /// <summary>Field number for the "response" field.</summary>
    public const int ResponseFieldNumber = 1;
    /// <summary>
    /// Null means the response field was not set; the serialising methods test this field directly
    /// and skip output when it is null.
    /// </summary>
    private global::Ixtelin.Reader.RespBase response_;
    public global::Ixtelin.Reader.RespBase Response {
      get { return response_; }
      set {
        response_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-CtrlDoFTestResp argument becomes null through 'as', so the typed overload returns
      // false for it.
      return Equals(other as CtrlDoFTestResp);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CtrlDoFTestResp other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles nulls, so two messages that both lack a response compare equal,
      // while one null and one set do not.
      if (!object.Equals(Response, other.Response)) return false;
      // Unknown fields count toward equality, so two messages whose known fields match can still
      // differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Folds field hashes together with XOR, starting at 1; absent fields add nothing, so an
      // empty message hashes to 1.
      int hash = 1;
      if (response_ != null) hash ^= Response.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to InternalWriteTo through the buffer-based writer.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (response_ != null) {
        // Tag 10 is field number 1 shifted left by three bits, OR wire type 2 (length-delimited):
        // (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteMessage(Response);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (response_ != null) {
        // One byte for tag 10 plus the nested message's length prefix and body; for example, a
        // 3-byte RespBase adds 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Response);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CtrlDoFTestResp other) {
      if (other == null) {
        return;
      }
      if (other.response_ != null) {
        if (response_ == null) {
          // An existing response is merged into in place, field by field, rather than replaced.
          Response = new global::Ixtelin.Reader.RespBase();
        }
        Response.MergeFrom(other.Response);
      }
      // Combines both unknown-field sets so that neither side's unrecognised data is lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to InternalMergeFrom, which reads tags until the input is exhausted.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields are applied in the
      // order they appear.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // An unrecognised tag is copied into the unknown-field set rather than discarded, so
            // later writes reproduce it.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, each later occurrence merges into the same
            // RespBase instead of replacing it.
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public sealed partial class RptDoFTest : pb::IMessage<RptDoFTest>, pb::IBufferMessage {
    private static readonly pb::MessageParser<RptDoFTest> _parser = new pb::MessageParser<RptDoFTest>(() => new RptDoFTest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<RptDoFTest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 10 in ReadingTestReflection's MessageTypes list; it must stay aligned with the
      // message order there.
      get { return global::Ixtelin.Reader.Test.ReadingTestReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public RptDoFTest() {
      OnConstruction();
    }

    partial void OnConstruction();

    /// <summary>
    /// Every field is a nullable value type, so plain assignment copies both the values and their
    /// absence.
    /// </summary>
    public RptDoFTest(RptDoFTest other) : this() {
      BankId = other.BankId;
      Nearpos = other.Nearpos;
      Remotepos = other.Remotepos;
      BFinished = other.BFinished;
      Readrate = other.Readrate;
      Stability = other.Stability;
      Focus = other.Focus;
      Progress = other.Progress;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public RptDoFTest Clone() {
      return new RptDoFTest(this);
    }

    /// <summary>Field number for the "bankId" field.</summary>
    public const int BankIdFieldNumber = 1;
    /// <summary>
    /// A wrapper codec writes a non-null value as its own length-delimited message under tag 10,
    /// which is (1 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_bankId_codec = pb::FieldCodec.ForStructWrapper<int>(10);
    /// <summary>
    /// Null means absent; because the wrapper is used, an explicit 0 is kept and distinguished from
    /// not set.
    /// </summary>
    private int? bankId_;
    public int? BankId {
      get { return bankId_; }
      set {
        bankId_ = value;
      }
    }

    /// <summary>Field number for the "nearpos" field.</summary>
    public const int NearposFieldNumber = 2;
    private static readonly pb::FieldCodec<int?> _single_nearpos_codec = pb::FieldCodec.ForStructWrapper<int>(18);
    private int? nearpos_;
    public int? Nearpos {
      get { return nearpos_; }
      set {
        nearpos_ = value;
      }
    }

    /// <summary>Field number for the "remotepos" field.</summary>
    public const int RemoteposFieldNumber = 3;
    private static readonly pb::FieldCodec<int?> _single_remotepos_codec = pb::FieldCodec.ForStructWrapper<int>(26);
    private int? remotepos_;
    public int? Remotepos {
      get { return remotepos_; }
      set {
        remotepos_ = value;
      }
    }

    /// <summary>Field number for the "bFinished" field.</summary>
    public const int BFinishedFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2; the boolean travels in a wrapper message, so false can be sent
    /// explicitly and is different from null.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bFinished_codec = pb::FieldCodec.ForStructWrapper<bool>(34);
    private bool? bFinished_;
    public bool? BFinished {
      get { return bFinished_; }
      set {
        bFinished_ = value;
      }
    }

    /// <summary>Field number for the "readrate" field.</summary>
    public const int ReadrateFieldNumber = 5;
    private static readonly pb::FieldCodec<int?> _single_readrate_codec = pb::FieldCodec.ForStructWrapper<int>(42);
    private int? readrate_;
    public int? Readrate {
      get { return readrate_; }
      set {
        readrate_ = value;
      }
    }

    /// <summary>Field number for the "stability" field.</summary>
    public const int StabilityFieldNumber = 6;
    private static readonly pb::FieldCodec<int?> _single_stability_codec = pb::FieldCodec.ForStructWrapper<int>(50);
    private int? stability_;
    public int? Stability {
      get { return stability_; }
      set {
        stability_ = value;
      }
    }

    /// <summary>Field number for the "focus" field.</summary>
    public const int FocusFieldNumber = 7;
    private static readonly pb::FieldCodec<int?> _single_focus_codec = pb::FieldCodec.ForStructWrapper<int>(58);
    private int? focus_;
    public int? Focus {
      get { return focus_; }
      set {
        focus_ = value;
      }
    }

    /// <summary>Field number for the "progress" field.</summary>
    public const int ProgressFieldNumber = 9;
    /// <summary>
    /// The field number is 9, not 8, so the tag is (9 &lt;&lt; 3) | 2 = 74; this class defines no
    /// field 8, and a tag-66 field would fall to the unknown-field path.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_progress_codec = pb::FieldCodec.ForStructWrapper<int>(74);
    private int? progress_;
    public int? Progress {
      get { return progress_; }
      set {
        progress_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RptDoFTest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RptDoFTest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lifted nullable comparison: null equals only null, so a message with BankId null is not
      // equal to one with BankId 0.
      if (BankId != other.BankId) return false;
      if (Nearpos != other.Nearpos) return false;
      if (Remotepos != other.Remotepos) return false;
      if (BFinished != other.BFinished) return false;
      if (Readrate != other.Readrate) return false;
      if (Stability != other.Stability) return false;
      if (Focus != other.Focus) return false;
      if (Progress != other.Progress) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each present field is XORed into a hash that starts at 1; null fields are skipped, so
      // unset and set-to-zero fields can still hash differently.
      int hash = 1;
      if (bankId_ != null) hash ^= BankId.GetHashCode();
      if (nearpos_ != null) hash ^= Nearpos.GetHashCode();
      if (remotepos_ != null) hash ^= Remotepos.GetHashCode();
      if (bFinished_ != null) hash ^= BFinished.GetHashCode();
      if (readrate_ != null) hash ^= Readrate.GetHashCode();
      if (stability_ != null) hash ^= Stability.GetHashCode();
      if (focus_ != null) hash ^= Focus.GetHashCode();
      if (progress_ != null) hash ^= Progress.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and each is written only when it is
      // non-null.
      if (bankId_ != null) {
        _single_bankId_codec.WriteTagAndValue(ref output, BankId);
      }
      if (nearpos_ != null) {
        _single_nearpos_codec.WriteTagAndValue(ref output, Nearpos);
      }
      if (remotepos_ != null) {
        _single_remotepos_codec.WriteTagAndValue(ref output, Remotepos);
      }
      if (bFinished_ != null) {
        _single_bFinished_codec.WriteTagAndValue(ref output, BFinished);
      }
      if (readrate_ != null) {
        _single_readrate_codec.WriteTagAndValue(ref output, Readrate);
      }
      if (stability_ != null) {
        _single_stability_codec.WriteTagAndValue(ref output, Stability);
      }
      if (focus_ != null) {
        _single_focus_codec.WriteTagAndValue(ref output, Focus);
      }
      if (progress_ != null) {
        _single_progress_codec.WriteTagAndValue(ref output, Progress);
      }
      // Unknown fields go last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (bankId_ != null) {
        // Each size includes the one-byte tag, the wrapper's length prefix and the wrapped value,
        // so it must match what WriteTagAndValue emits.
        size += _single_bankId_codec.CalculateSizeWithTag(BankId);
      }
      if (nearpos_ != null) {
        size += _single_nearpos_codec.CalculateSizeWithTag(Nearpos);
      }
      if (remotepos_ != null) {
        size += _single_remotepos_codec.CalculateSizeWithTag(Remotepos);
      }
      if (bFinished_ != null) {
        size += _single_bFinished_codec.CalculateSizeWithTag(BFinished);
      }
      if (readrate_ != null) {
        size += _single_readrate_codec.CalculateSizeWithTag(Readrate);
      }
      if (stability_ != null) {
        size += _single_stability_codec.CalculateSizeWithTag(Stability);
      }
      if (focus_ != null) {
        size += _single_focus_codec.CalculateSizeWithTag(Focus);
      }
      if (progress_ != null) {
        size += _single_progress_codec.CalculateSizeWithTag(Progress);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RptDoFTest other) {
      if (other == null) {
        return;
      }
      if (other.bankId_ != null) {
        // Takes the other value when this side is unset or the other value is non-zero; for
        // example, Nearpos 5 merged with other Nearpos 0 stays 5, while null merged with 0 becomes
        // 0.
        if (bankId_ == null || other.BankId != 0) {
          BankId = other.BankId;
        }
      }
      if (other.nearpos_ != null) {
        if (nearpos_ == null || other.Nearpos != 0) {
          Nearpos = other.Nearpos;
        }
      }
      if (other.remotepos_ != null) {
        if (remotepos_ == null || other.Remotepos != 0) {
          Remotepos = other.Remotepos;
        }
      }
      if (other.bFinished_ != null) {
        // Same rule for the boolean: an incoming false only fills an unset field, and never clears
        // a true already stored.
        if (bFinished_ == null || other.BFinished != false) {
          BFinished = other.BFinished;
        }
      }
      if (other.readrate_ != null) {
        if (readrate_ == null || other.Readrate != 0) {
          Readrate = other.Readrate;
        }
      }
      if (other.stability_ != null) {
        if (stability_ == null || other.Stability != 0) {
          Stability = other.Stability;
        }
      }
      if (other.focus_ != null) {
        if (focus_ == null || other.Focus != 0) {
          Focus = other.Focus;
        }
      }
      if (other.progress_ != null) {
        if (progress_ == null || other.Progress != 0) {
          Progress = other.Progress;
        }
      }
      // Keeps the unrecognised data of both messages after the known fields are merged.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Each case tag is the field number shifted left by three, OR 2, because every wrapper field
      // is length-delimited.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Reads the wrapper message and returns its inner value; as in MergeFrom(RptDoFTest),
            // a 0 only replaces an unset field.
            int? value = _single_bankId_codec.Read(ref input);
            if (bankId_ == null || value != 0) {
              BankId = value;
            }
            break;
          }
          case 18: {
            int? value = _single_nearpos_codec.Read(ref input);
            if (nearpos_ == null || value != 0) {
              Nearpos = value;
            }
            break;
          }
          case 26: {
            int? value = _single_remotepos_codec.Read(ref input);
            if (remotepos_ == null || value != 0) {
              Remotepos = value;
            }
            break;
          }
          case 34: {
            bool? value = _single_bFinished_codec.Read(ref input);
            // A decoded false does not overwrite a field that already holds a value; it only fills
            // one that is null.
            if (bFinished_ == null || value != false) {
              BFinished = value;
            }
            break;
          }
          case 42: {
            int? value = _single_readrate_codec.Read(ref input);
            if (readrate_ == null || value != 0) {
              Readrate = value;
            }
            break;
          }
          case 50: {
            int? value = _single_stability_codec.Read(ref input);
            if (stability_ == null || value != 0) {
              Stability = value;
            }
            break;
          }
          case 58: {
            int? value = _single_focus_codec.Read(ref input);
            if (focus_ == null || value != 0) {
              Focus = value;
            }
            break;
          }
          // Tag 74 is field 9; the progress value is applied with the same non-zero-or-unset rule
          // as the other integer fields.
          case 74: {
            int? value = _single_progress_codec.Read(ref input);
            if (progress_ == null || value != 0) {
              Progress = value;
            }
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
