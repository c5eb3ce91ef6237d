/*
 * Holds eleven settings as a protobuf message and converts them to and from the protobuf wire
 * format. Eight flags and two integers are nullable wrapper fields, so each one can be absent, and
 * absent is kept apart from false or zero. The single enum field follows the plain proto3 rule,
 * where zero means unset and is never written. Parsing through Parser or
 * MergeFrom(CodedInputStream) ends in InternalMergeFrom, and writing through WriteTo ends in
 * InternalWriteTo. CalculateSize must give the same byte count that InternalWriteTo writes. Tags
 * the schema does not list are kept in _unknownFields, so they survive a read followed by a write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Ixtelin.Reader.Bank.Code {

  #region Messages
  /// <summary>
  /// Every property setter stores its value with no check, so null, any int and any enum value are
  /// all accepted and reach the wire as they are.
  /// </summary>
  public sealed class DetailOptUpcEanJan : pb::IMessage<DetailOptUpcEanJan>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes a fresh empty instance for each parse, so parsed messages
    /// never share state through it.
    /// </summary>
    private static readonly pb::MessageParser<DetailOptUpcEanJan> _parser = new pb::MessageParser<DetailOptUpcEanJan>(() => new DetailOptUpcEanJan());
    /// <summary>
    /// Stays null until an unknown tag is read or merged in; every use below either checks for null
    /// or passes it to an UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<DetailOptUpcEanJan> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 selects this message from the message list of the SymbologyReflection descriptor;
      // it must match this message's position in that schema file.
      get { return global::Ixtelin.Reader.Bank.Code.SymbologyReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DetailOptUpcEanJan() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DetailOptUpcEanJan(DetailOptUpcEanJan other) : this() {
      // Nullable and enum fields are value types, so plain assignment copies them; the
      // unknown-field set is cloned rather than shared, so later merges into the copy leave the
      // source alone.
      bEnEan8_ = other.bEnEan8_;
      bEnEan13_ = other.bEnEan13_;
      bEnUpcE_ = other.bEnUpcE_;
      outputBitsE_ = other.outputBitsE_;
      bAdd0ToUpcE_ = other.bAdd0ToUpcE_;
      b2Bits_ = other.b2Bits_;
      b5Bits_ = other.b5Bits_;
      bIgnoreNonComplement_ = other.bIgnoreNonComplement_;
      bGTIN14_ = other.bGTIN14_;
      qZoneRatio_ = other.qZoneRatio_;
      redundance_ = other.redundance_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public DetailOptUpcEanJan Clone() {
      // Returns an independent copy built by the copy constructor above.
      return new DetailOptUpcEanJan(this);
    }

    public const int BEnEan8FieldNumber = 1;
    /// <summary>
    /// Wire tag 10 is field 1 shifted left by three with wire type 2 (length-delimited), because
    /// ForStructWrapper puts the bool inside a wrapper message; null is not written, while false is
    /// written as a present field.
    /// </summary>
    private static readonly pb::FieldCodec<bool?> _single_bEnEan8_codec = pb::FieldCodec.ForStructWrapper<bool>(10);
    private bool? bEnEan8_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BEnEan8 {
      get { return bEnEan8_; }
      set {
        bEnEan8_ = value;
      }
    }

    public const int BEnEan13FieldNumber = 2;
    private static readonly pb::FieldCodec<bool?> _single_bEnEan13_codec = pb::FieldCodec.ForStructWrapper<bool>(18);
    private bool? bEnEan13_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BEnEan13 {
      get { return bEnEan13_; }
      set {
        bEnEan13_ = value;
      }
    }

    public const int BEnUpcEFieldNumber = 3;
    private static readonly pb::FieldCodec<bool?> _single_bEnUpcE_codec = pb::FieldCodec.ForStructWrapper<bool>(26);
    private bool? bEnUpcE_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BEnUpcE {
      get { return bEnUpcE_; }
      set {
        bEnUpcE_ = value;
      }
    }

    public const int OutputBitsEFieldNumber = 4;
    /// <summary>
    /// Plain enum field with no wrapper, so OutputBitsUnknown (0) cannot be told apart from "not
    /// set" on the wire.
    /// </summary>
    private global::Ixtelin.Reader.Bank.Code.DetailOptUpcEanJan.Types.OutputBits_E outputBitsE_ = global::Ixtelin.Reader.Bank.Code.DetailOptUpcEanJan.Types.OutputBits_E.OutputBitsUnknown;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Ixtelin.Reader.Bank.Code.DetailOptUpcEanJan.Types.OutputBits_E OutputBitsE {
      get { return outputBitsE_; }
      set {
        outputBitsE_ = value;
      }
    }

    public const int BAdd0ToUpcEFieldNumber = 5;
    private static readonly pb::FieldCodec<bool?> _single_bAdd0ToUpcE_codec = pb::FieldCodec.ForStructWrapper<bool>(42);
    private bool? bAdd0ToUpcE_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BAdd0ToUpcE {
      get { return bAdd0ToUpcE_; }
      set {
        bAdd0ToUpcE_ = value;
      }
    }

    public const int B2BitsFieldNumber = 6;
    private static readonly pb::FieldCodec<bool?> _single_b2Bits_codec = pb::FieldCodec.ForStructWrapper<bool>(50);
    private bool? b2Bits_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? B2Bits {
      get { return b2Bits_; }
      set {
        b2Bits_ = value;
      }
    }

    public const int B5BitsFieldNumber = 7;
    private static readonly pb::FieldCodec<bool?> _single_b5Bits_codec = pb::FieldCodec.ForStructWrapper<bool>(58);
    private bool? b5Bits_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? B5Bits {
      get { return b5Bits_; }
      set {
        b5Bits_ = value;
      }
    }

    public const int BIgnoreNonComplementFieldNumber = 8;
    private static readonly pb::FieldCodec<bool?> _single_bIgnoreNonComplement_codec = pb::FieldCodec.ForStructWrapper<bool>(66);
    private bool? bIgnoreNonComplement_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BIgnoreNonComplement {
      get { return bIgnoreNonComplement_; }
      set {
        bIgnoreNonComplement_ = value;
      }
    }

    public const int BGTIN14FieldNumber = 9;
    private static readonly pb::FieldCodec<bool?> _single_bGTIN14_codec = pb::FieldCodec.ForStructWrapper<bool>(74);
    private bool? bGTIN14_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool? BGTIN14 {
      get { return bGTIN14_; }
      set {
        bGTIN14_ = value;
      }
    }

    public const int QZoneRatioFieldNumber = 10;
    /// <summary>
    /// Tag 82 is field 10 shifted left by three with wire type 2; like the flags, null means absent
    /// and 0 is a real, written value.
    /// </summary>
    private static readonly pb::FieldCodec<int?> _single_qZoneRatio_codec = pb::FieldCodec.ForStructWrapper<int>(82);
    private int? qZoneRatio_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? QZoneRatio {
      get { return qZoneRatio_; }
      set {
        qZoneRatio_ = value;
      }
    }

    public const int RedundanceFieldNumber = 11;
    private static readonly pb::FieldCodec<int?> _single_redundance_codec = pb::FieldCodec.ForStructWrapper<int>(90);
    private int? redundance_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int? Redundance {
      get { return redundance_; }
      set {
        redundance_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DetailOptUpcEanJan);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(DetailOptUpcEanJan other) {
      // A null argument is never equal; the same reference is equal at once, which skips the
      // field-by-field checks.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lifted nullable comparison: null and false differ, so a message with the flag unset does
      // not equal one with it set to false.
      if (BEnEan8 != other.BEnEan8) return false;
      if (BEnEan13 != other.BEnEan13) return false;
      if (BEnUpcE != other.BEnUpcE) return false;
      if (OutputBitsE != other.OutputBitsE) return false;
      if (BAdd0ToUpcE != other.BAdd0ToUpcE) return false;
      if (B2Bits != other.B2Bits) return false;
      if (B5Bits != other.B5Bits) return false;
      if (BIgnoreNonComplement != other.BIgnoreNonComplement) return false;
      if (BGTIN14 != other.BGTIN14) return false;
      if (QZoneRatio != other.QZoneRatio) return false;
      if (Redundance != other.Redundance) return false;
      // Unknown fields count too; the static Equals also treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hashes of set fields only, so two messages that are equal under Equals hash the
      // same, and unset fields leave the hash at its start value of 1.
      int hash = 1;
      if (bEnEan8_ != null) hash ^= BEnEan8.GetHashCode();
      if (bEnEan13_ != null) hash ^= BEnEan13.GetHashCode();
      if (bEnUpcE_ != null) hash ^= BEnUpcE.GetHashCode();
      // The enum is compared with zero rather than null, matching how it is written and merged.
      if (OutputBitsE != 0) hash ^= OutputBitsE.GetHashCode();
      if (bAdd0ToUpcE_ != null) hash ^= BAdd0ToUpcE.GetHashCode();
      if (b2Bits_ != null) hash ^= B2Bits.GetHashCode();
      if (b5Bits_ != null) hash ^= B5Bits.GetHashCode();
      if (bIgnoreNonComplement_ != null) hash ^= BIgnoreNonComplement.GetHashCode();
      if (bGTIN14_ != null) hash ^= BGTIN14.GetHashCode();
      if (qZoneRatio_ != null) hash ^= QZoneRatio.GetHashCode();
      if (redundance_ != null) hash ^= Redundance.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Gives the JSON diagnostic form, meant for logs and debugging rather than for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into IBufferMessage.InternalWriteTo below, which does the
      // actual encoding.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and only the ones that are set, so an
      // empty message writes nothing but its unknown fields.
      if (bEnEan8_ != null) {
        _single_bEnEan8_codec.WriteTagAndValue(ref output, BEnEan8);
      }
      if (bEnEan13_ != null) {
        _single_bEnEan13_codec.WriteTagAndValue(ref output, BEnEan13);
      }
      if (bEnUpcE_ != null) {
        _single_bEnUpcE_codec.WriteTagAndValue(ref output, BEnUpcE);
      }
      // Tag 32 is field 4 shifted left by three with wire type 0 (varint); OutputBitsUnknown is
      // skipped, so reading the result back gives 0 again.
      if (OutputBitsE != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int) OutputBitsE);
      }
      if (bAdd0ToUpcE_ != null) {
        _single_bAdd0ToUpcE_codec.WriteTagAndValue(ref output, BAdd0ToUpcE);
      }
      if (b2Bits_ != null) {
        _single_b2Bits_codec.WriteTagAndValue(ref output, B2Bits);
      }
      if (b5Bits_ != null) {
        _single_b5Bits_codec.WriteTagAndValue(ref output, B5Bits);
      }
      if (bIgnoreNonComplement_ != null) {
        _single_bIgnoreNonComplement_codec.WriteTagAndValue(ref output, BIgnoreNonComplement);
      }
      if (bGTIN14_ != null) {
        _single_bGTIN14_codec.WriteTagAndValue(ref output, BGTIN14);
      }
      if (qZoneRatio_ != null) {
        _single_qZoneRatio_codec.WriteTagAndValue(ref output, QZoneRatio);
      }
      if (redundance_ != null) {
        _single_redundance_codec.WriteTagAndValue(ref output, Redundance);
      }
      // Unknown fields go last, after all known ones, in the form they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add up exactly what InternalWriteTo writes, case for case; a change to one method
      // without the other breaks the length prefixes of enclosing messages.
      int size = 0;
      if (bEnEan8_ != null) {
        size += _single_bEnEan8_codec.CalculateSizeWithTag(BEnEan8);
      }
      if (bEnEan13_ != null) {
        size += _single_bEnEan13_codec.CalculateSizeWithTag(BEnEan13);
      }
      if (bEnUpcE_ != null) {
        size += _single_bEnUpcE_codec.CalculateSizeWithTag(BEnUpcE);
      }
      if (OutputBitsE != 0) {
        // The tag 32 fits in one varint byte, hence the fixed 1, plus the varint length of the
        // enum value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) OutputBitsE);
      }
      if (bAdd0ToUpcE_ != null) {
        size += _single_bAdd0ToUpcE_codec.CalculateSizeWithTag(BAdd0ToUpcE);
      }
      if (b2Bits_ != null) {
        size += _single_b2Bits_codec.CalculateSizeWithTag(B2Bits);
      }
      if (b5Bits_ != null) {
        size += _single_b5Bits_codec.CalculateSizeWithTag(B5Bits);
      }
      if (bIgnoreNonComplement_ != null) {
        size += _single_bIgnoreNonComplement_codec.CalculateSizeWithTag(BIgnoreNonComplement);
      }
      if (bGTIN14_ != null) {
        size += _single_bGTIN14_codec.CalculateSizeWithTag(BGTIN14);
      }
      if (qZoneRatio_ != null) {
        size += _single_qZoneRatio_codec.CalculateSizeWithTag(QZoneRatio);
      }
      if (redundance_ != null) {
        size += _single_redundance_codec.CalculateSizeWithTag(Redundance);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(DetailOptUpcEanJan other) {
      // Merging null does nothing and throws nothing.
      if (other == null) {
        return;
      }
      if (other.bEnEan8_ != null) {
        // A set value is copied when this field is unset or the incoming value is true. For
        // example, this true and other false stays true, while this null and other false becomes
        // false.
        if (bEnEan8_ == null || other.BEnEan8 != false) {
          BEnEan8 = other.BEnEan8;
        }
      }
      if (other.bEnEan13_ != null) {
        if (bEnEan13_ == null || other.BEnEan13 != false) {
          BEnEan13 = other.BEnEan13;
        }
      }
      if (other.bEnUpcE_ != null) {
        if (bEnUpcE_ == null || other.BEnUpcE != false) {
          BEnUpcE = other.BEnUpcE;
        }
      }
      // Only a non-zero enum overwrites, so merging a message with OutputBitsUnknown keeps the
      // current value.
      if (other.OutputBitsE != 0) {
        OutputBitsE = other.OutputBitsE;
      }
      if (other.bAdd0ToUpcE_ != null) {
        if (bAdd0ToUpcE_ == null || other.BAdd0ToUpcE != false) {
          BAdd0ToUpcE = other.BAdd0ToUpcE;
        }
      }
      if (other.b2Bits_ != null) {
        if (b2Bits_ == null || other.B2Bits != false) {
          B2Bits = other.B2Bits;
        }
      }
      if (other.b5Bits_ != null) {
        if (b5Bits_ == null || other.B5Bits != false) {
          B5Bits = other.B5Bits;
        }
      }
      if (other.bIgnoreNonComplement_ != null) {
        if (bIgnoreNonComplement_ == null || other.BIgnoreNonComplement != false) {
          BIgnoreNonComplement = other.BIgnoreNonComplement;
        }
      }
      if (other.bGTIN14_ != null) {
        if (bGTIN14_ == null || other.BGTIN14 != false) {
          BGTIN14 = other.BGTIN14;
        }
      }
      if (other.qZoneRatio_ != null) {
        // Same rule for integers: with this 5 and other 0 the field stays 5, and with this null
        // and other 0 it becomes 0.
        if (qZoneRatio_ == null || other.QZoneRatio != 0) {
          QZoneRatio = other.QZoneRatio;
        }
      }
      if (other.redundance_ != null) {
        if (redundance_ == null || other.Redundance != 0) {
          Redundance = other.Redundance;
        }
      }
      // Adds the other message's unknown fields to this one's, creating the set if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Merges into the current values rather than clearing them first, so parse into a new
      // instance to get only what the stream holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with another wire
            // type, is stored as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            bool? value = _single_bEnEan8_codec.Read(ref input);
            // Same rule as MergeFrom: if field 1 appears twice, first true and then false, the
            // later false does not replace the true.
            if (bEnEan8_ == null || value != false) {
              BEnEan8 = value;
            }
            break;
          }
          case 18: {
            bool? value = _single_bEnEan13_codec.Read(ref input);
            if (bEnEan13_ == null || value != false) {
              BEnEan13 = value;
            }
            break;
          }
          case 26: {
            bool? value = _single_bEnUpcE_codec.Read(ref input);
            if (bEnUpcE_ == null || value != false) {
              BEnUpcE = value;
            }
            break;
          }
          case 32: {
            // The cast checks no range, so values other than 0 to 2 are kept as they are. Unlike
            // the wrapper fields, a later 0 here does overwrite an earlier value.
            OutputBitsE = (global::Ixtelin.Reader.Bank.Code.DetailOptUpcEanJan.Types.OutputBits_E) input.ReadEnum();
            break;
          }
          case 42: {
            bool? value = _single_bAdd0ToUpcE_codec.Read(ref input);
            if (bAdd0ToUpcE_ == null || value != false) {
              BAdd0ToUpcE = value;
            }
            break;
          }
          case 50: {
            bool? value = _single_b2Bits_codec.Read(ref input);
            if (b2Bits_ == null || value != false) {
              B2Bits = value;
            }
            break;
          }
          case 58: {
            bool? value = _single_b5Bits_codec.Read(ref input);
            if (b5Bits_ == null || value != false) {
              B5Bits = value;
            }
            break;
          }
          case 66: {
            bool? value = _single_bIgnoreNonComplement_codec.Read(ref input);
            if (bIgnoreNonComplement_ == null || value != false) {
              BIgnoreNonComplement = value;
            }
            break;
          }
          case 74: {
            bool? value = _single_bGTIN14_codec.Read(ref input);
            if (bGTIN14_ == null || value != false) {
              BGTIN14 = value;
            }
            break;
          }
          case 82: {
            // The wrapper codec reads the whole length-delimited wrapper, so the int comes back
            // already unwrapped.
            int? value = _single_qZoneRatio_codec.Read(ref input);
            if (qZoneRatio_ == null || value != 0) {
              QZoneRatio = value;
            }
            break;
          }
          case 90: {
            int? value = _single_redundance_codec.Read(ref input);
            if (redundance_ == null || value != 0) {
              Redundance = value;
            }
            break;
          }
        }
      }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Zero is the default and is never written, so OutputBitsUnknown also stands for "not set".
      /// </summary>
      public enum OutputBits_E {
        [pbr::OriginalName("OutputBitsUnknown")] OutputBitsUnknown = 0,
        [pbr::OriginalName("OutputBits12")] OutputBits12 = 1,
        [pbr::OriginalName("OutputBits13")] OutputBits13 = 2,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
