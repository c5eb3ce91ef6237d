/*
 * Supports a tuning message API on top of Google.Protobuf: a static reflection class builds the
 * file descriptor from embedded descriptor bytes, and TuneResult implements one message with its
 * accessors, equality, sizing and wire reading and writing. The descriptor depends on the wrapper,
 * bank, bases, symbology and code-result descriptors, and TuneResult.Descriptor picks its entry by
 * position. Writing goes WriteTo to InternalWriteTo, and CalculateSize must report exactly the
 * bytes InternalWriteTo emits. Parsing goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom, while MergeFrom(TuneResult) applies the same overwrite and append rules to an
 * in-memory message.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Ixtelin.Reader.Tune
{
    public static class AutoTuneReflection
    {
        /// <summary>
        /// Assigned once by the static constructor; the runtime runs that constructor before the
        /// first read of Descriptor, so the getter never returns it unset.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        public static pbr::FileDescriptor Descriptor
        {
            get { return descriptor; }
        }

        static AutoTuneReflection()
        {
            // The Base64 pieces are joined in order and decoded into the serialized schema; the
            // message list and property names passed below must stay consistent with whatever this
            // schema declares.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "Cg5BdXRvVHVuZS5wcm90bxIPbnRqLnJlYWRlci50dW5lGh5nb29nbGUvcHJv",
                    "dG9idWYvd3JhcHBlcnMucHJvdG8aCkJhbmsucHJvdG8aC0Jhc2VzLnByb3Rv",
                    "Gg9TeW1ib2xvZ3kucHJvdG8aEENvZGVSZXN1bHQucHJvdG8iwAEKClR1bmVS",
                    "ZXN1bHQSLQoEYmFuaxgBIAEoCzIfLm50ai5yZWFkZXIuYmFuay5CYW5rQ2hh",
                    "bm5lbE9wdBISCgptYXRjaExldmVsGAIgASgFEhIKCmJyaWdodG5lc3MYAyAB",
                    "KAUSJQoFY29kZXMYBCADKAsyFi5udGoucmVhZGVyLkNvZGVSZXN1bHQSNAoO",
                    "aW1hZ2VUaW1lc3RhbXAYBSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDY0",
                    "VmFsdWUisgUKB1R1bmVPcHQSPQoKYnJpZ2h0TW9kZRgBIAEoDjIpLm50ai5y",
                    "ZWFkZXIudHVuZS5UdW5lT3B0LkJyaWdodG5lc3NNb2RlX0USNAoPZXhwb3N1",
                    "cmVVcExpbWl0GAIgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUS",
                    "MAoMZW5hYmxlRmlsdGVyGAMgASgLMhouZ29vZ2xlLnByb3RvYnVmLkJvb2xW",
                    "YWx1ZRI7CgtpbnZlcnNlUmVhZBgEIAEoDjImLm50ai5yZWFkZXIudHVuZS5U",
                    "dW5lT3B0LkludmVyc2VSZWFkX0USMQoNaW50ZXJuYWxMaWdodBgFIAEoCzIa",
                    "Lmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSMQoNZXh0ZXJuYWxMaWdodBgG",
                    "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5Cb29sVmFsdWUSPAoMcG9sYXJpemF0",
                    "aW9uGAcgASgOMiYubnRqLnJlYWRlci5iYW5rLkxpZ2h0T3B0LlBvbGFyaXpp",
                    "bmdfRRIsCgRyb2lzGAggAygLMh4ubnRqLnJlYWRlci5iYW5rLkNvbW1vbk9w",
                    "dC5ST0kSMwoLZGVjb2RlclR5cGUYCSABKA4yHi5udGoucmVhZGVyLmJhbmsu",
                    "RGVjb2RlclR5cGVfRSJQChBCcmlnaHRuZXNzTW9kZV9FEhAKDEJyaWdodFVu",
                    "a25vdxAAEhUKEUJyaWdodEhpZ2hRdWFsaXR5EAESEwoPQnJpZ2h0SGlnaFNw",
                    "ZWVkEAIiagoNSW52ZXJzZVJlYWRfRRIVChFJbnZlcnNlUmVhZFVua25vdxAA",
                    "EhYKEkludmVyc2VSZWFkRGlzYWJsZRABEhUKEUludmVyc2VSZWFkRW5hYmxl",
                    "EAISEwoPSW52ZXJzZVJlYWRBdXRvEAMiRAoMU3ltYm9sb2d5T3B0EjQKCWNv",
                    "ZGVJdGVtcxgBIAMoCzIhLm50ai5yZWFkZXIuYmFuay5jb2RlLkNvZGVJdGVt",
                    "T3B0Im0KC0F1dG9UdW5lT3B0EikKB3R1bmVPcHQYASABKAsyGC5udGoucmVh",
                    "ZGVyLnR1bmUuVHVuZU9wdBIzCgxzeW1ib2xvZ3lPcHQYAiABKAsyHS5udGou",
                    "cmVhZGVyLnR1bmUuU3ltYm9sb2d5T3B0IpgBCglTdGFydFR1bmUSKwoGYmFu",
                    "a0lkGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkludDMyVmFsdWUSKQoHdHVu",
                    "ZU9wdBgCIAEoCzIYLm50ai5yZWFkZXIudHVuZS5UdW5lT3B0EjMKDHN5bWJv",
                    "bG9neU9wdBgDIAEoCzIdLm50ai5yZWFkZXIudHVuZS5TeW1ib2xvZ3lPcHQi",
                    "NwoNU3RhcnRUdW5lUmVzcBImCghyZXNwb25zZRgBIAEoCzIULm50ai5yZWFk",
                    "ZXIuUmVzcEJhc2UiDAoKQ2FuY2VsVHVuZSI4Cg5DYW5jZWxUdW5lUmVzcBIm",
                    "CghyZXNwb25zZRgBIAEoCzIULm50ai5yZWFkZXIuUmVzcEJhc2UixwEKDVJw",
                    "dFR1bmVSZXN1bHQSLQoIcHJvZ3Jlc3MYASABKAsyGy5nb29nbGUucHJvdG9i",
                    "dWYuSW50MzJWYWx1ZRIsCgdyZXN1bHRzGAIgAygLMhsubnRqLnJlYWRlci50",
                    "dW5lLlR1bmVSZXN1bHQSKwoHc3VjY2VzcxgDIAEoCzIaLmdvb2dsZS5wcm90",
                    "b2J1Zi5Cb29sVmFsdWUSLAoHY29kZUNudBgEIAEoCzIbLmdvb2dsZS5wcm90",
                    "b2J1Zi5JbnQzMlZhbHVlIjsKEVJwdFR1bmVSZXN1bHRSZXNwEiYKCHJlc3Bv",
                    "bnNlGAEgASgLMhQubnRqLnJlYWRlci5SZXNwQmFzZWIGcHJvdG8z"));
            // The dependency descriptors are passed so cross-file type references resolve, and
            // reading each one runs that class's own static initialization first. The type-info
            // entries pair with the schema's message types by position, so TuneResult being first
            // is what makes MessageTypes[0] correct; the string arrays name the C# properties for
            // each field in field order.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                new pbr::FileDescriptor[]
                {
                    global::Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor,
                    global::Ixtelin.Reader.Bank.BankReflection.Descriptor,
                    global::Ixtelin.Reader.BasesReflection.Descriptor,
                    global::Ixtelin.Reader.Bank.Code.SymbologyReflection.Descriptor,
                    global::Ixtelin.Reader.CodeResultReflection.Descriptor,
                },
                new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[]
                {
                    new pbr::GeneratedClrTypeInfo(typeof(TuneResult), TuneResult.Parser, new[] { "Bank", "MatchLevel", "Brightness", "Codes", "ImageTimestamp" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(TuneOpt), TuneOpt.Parser, new[] { "BrightMode", "ExposureUpLimit", "EnableFilter", "InverseRead", "InternalLight", "ExternalLight", "Polarization", "Rois", "DecoderType" }, null, new[] { typeof(TuneOpt.Types.BrightnessMode_E), typeof(TuneOpt.Types.InverseRead_E) }, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(SymbologyOpt), SymbologyOpt.Parser, new[] { "CodeItems" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(AutoTuneOpt), AutoTuneOpt.Parser, new[] { "TuneOpt", "SymbologyOpt" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(StartTune), StartTune.Parser, new[] { "BankId", "TuneOpt", "SymbologyOpt" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(StartTuneResp), StartTuneResp.Parser, new[] { "Response" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(CancelTune), CancelTune.Parser, null, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(CancelTuneResp), CancelTuneResp.Parser, new[] { "Response" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(RptTuneResult), RptTuneResult.Parser, new[] { "Progress", "Results", "Success", "CodeCnt" }, null, null, null, null),
                    new pbr::GeneratedClrTypeInfo(typeof(RptTuneResultResp), RptTuneResultResp.Parser, new[] { "Response" }, null, null, null, null),
                }));
        }
    }

    public sealed class TuneResult : pb::IMessage<TuneResult>, pb::IBufferMessage
    {
        /// <summary>
        /// The factory gives each parse a fresh, empty TuneResult to merge into.
        /// </summary>
        private static readonly pb::MessageParser<TuneResult> _parser = new pb::MessageParser<TuneResult>(() => new TuneResult());
        /// <summary>
        /// Stays null until an unrecognized tag is read or merged in, which is why every use below
        /// checks for null first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<TuneResult> Parser
        {
            get { return _parser; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index 0 relies on TuneResult being the first type-info entry in AutoTuneReflection.
            get { return AutoTuneReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TuneResult()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TuneResult(TuneResult other) : this()
        {
            // Bank is cloned rather than shared, so later edits to the copy's Bank do not reach
            // the source.
            bank_ = other.bank_ != null ? other.bank_.Clone() : null;
            matchLevel_ = other.matchLevel_;
            brightness_ = other.brightness_;
            // The list is cloned into a new RepeatedField, so adding to or removing from the
            // copy's Codes leaves the source list unchanged.
            codes_ = other.codes_.Clone();
            // ulong? is a value type, so plain assignment is enough here.
            ImageTimestamp = other.ImageTimestamp;
            // Unknown fields are carried over too, so a copy re-serializes the same unrecognized
            // data as the original.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TuneResult Clone()
        {
            return new TuneResult(this);
        }

        /// <summary>
        /// Each field number feeds the wire tag as number &lt;&lt; 3 | wire type; for Bank, a
        /// length-delimited message, that is 1 &lt;&lt; 3 | 2 = 10, the tag used in reading and
        /// writing.
        /// </summary>
        public const int BankFieldNumber = 1;
        private global::Ixtelin.Reader.Bank.BankChannelOpt bank_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Ixtelin.Reader.Bank.BankChannelOpt Bank
        {
            get { return bank_; }
            set { bank_ = value; }
        }

        public const int MatchLevelFieldNumber = 2;
        /// <summary>
        /// A plain int with no presence tracking, so 0 and "not set" cannot be told apart.
        /// </summary>
        private int matchLevel_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int MatchLevel
        {
            get { return matchLevel_; }
            set { matchLevel_ = value; }
        }

        public const int BrightnessFieldNumber = 3;
        private int brightness_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int Brightness
        {
            get { return brightness_; }
            set { brightness_ = value; }
        }

        public const int CodesFieldNumber = 4;
        /// <summary>
        /// 34 is 4 &lt;&lt; 3 | 2: each CodeResult goes on the wire as its own tagged,
        /// length-prefixed entry.
        /// </summary>
        private static readonly pb::FieldCodec<global::Ixtelin.Reader.CodeResult> _repeated_codes_codec
            = pb::FieldCodec.ForMessage(34, global::Ixtelin.Reader.CodeResult.Parser);
        private readonly pbc::RepeatedField<global::Ixtelin.Reader.CodeResult> codes_ = new pbc::RepeatedField<global::Ixtelin.Reader.CodeResult>();

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::Ixtelin.Reader.CodeResult> Codes
        {
            // No setter: callers change the contents of this one list instance and never replace
            // it.
            get { return codes_; }
        }

        public const int ImageTimestampFieldNumber = 5;
        /// <summary>
        /// 42 is 5 &lt;&lt; 3 | 2, a length-delimited wrapper message, which lets null mean absent
        /// while 0 is a real, transmitted value.
        /// </summary>
        private static readonly pb::FieldCodec<ulong?> _single_imageTimestamp_codec = pb::FieldCodec.ForStructWrapper<ulong>(42);
        private ulong? imageTimestamp_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong? ImageTimestamp
        {
            get { return imageTimestamp_; }
            set { imageTimestamp_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as TuneResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(TuneResult other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals treats two null Banks as equal and one null as unequal before it
            // compares contents.
            if (!object.Equals(Bank, other.Bank)) return false;
            if (MatchLevel != other.MatchLevel) return false;
            if (Brightness != other.Brightness) return false;
            // RepeatedField equality compares counts and then each element in order, so the same
            // codes in a different order are unequal.
            if (!codes_.Equals(other.codes_)) return false;
            if (ImageTimestamp != other.ImageTimestamp) return false;
            // Unknown fields take part as well, so two messages with equal known fields still
            // differ if only one carried unrecognized data.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Only non-default fields are XORed in, which keeps the hash consistent with Equals:
            // messages that compare equal produce the same value.
            int hash = 1;
            if (bank_ != null) hash ^= Bank.GetHashCode();
            if (MatchLevel != 0) hash ^= MatchLevel.GetHashCode();
            if (Brightness != 0) hash ^= Brightness.GetHashCode();
            hash ^= codes_.GetHashCode();
            if (imageTimestamp_ != null) hash ^= ImageTimestamp.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // WriteRawMessage hands control to InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Fields are written in ascending field-number order, followed by unknown fields.
            if (bank_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Bank);
            }
            // Zero is skipped; a reader then keeps its default of 0, so the value still
            // round-trips.
            if (MatchLevel != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(MatchLevel);
            }
            if (Brightness != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(Brightness);
            }
            // An empty list writes nothing at all.
            codes_.WriteTo(ref output, _repeated_codes_codec);
            if (imageTimestamp_ != null)
            {
                // Presence comes from null, not from the value, so a timestamp of 0 is still
                // written as tag 42 plus a wrapper.
                _single_imageTimestamp_codec.WriteTagAndValue(ref output, ImageTimestamp);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (bank_ != null)
            {
                // Each tag here costs one byte because field numbers up to 15 fit in a single-byte
                // tag; ComputeMessageSize already includes the nested length prefix.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bank);
            }
            if (MatchLevel != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(MatchLevel);
            }
            if (Brightness != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Brightness);
            }
            // Any change to what InternalWriteTo emits must be mirrored in these sums, since this
            // size is used when length-prefixing the message.
            size += codes_.CalculateSize(_repeated_codes_codec);
            if (imageTimestamp_ != null)
            {
                size += _single_imageTimestamp_codec.CalculateSizeWithTag(ImageTimestamp);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(TuneResult other)
        {
            // Merging null is a no-op rather than an error.
            if (other == null)
            {
                return;
            }
            // The incoming Bank is merged into the existing one field by field, after creating an
            // empty one if needed, instead of replacing it.
            if (other.bank_ != null)
            {
                if (bank_ == null)
                {
                    Bank = new global::Ixtelin.Reader.Bank.BankChannelOpt();
                }
                Bank.MergeFrom(other.Bank);
            }
            // A zero in the source cannot be told apart from unset, so it never overwrites a
            // current value.
            if (other.MatchLevel != 0)
            {
                MatchLevel = other.MatchLevel;
            }
            if (other.Brightness != 0)
            {
                Brightness = other.Brightness;
            }
            // Codes are appended, not replaced: merging a message with 3 codes into one with 2
            // leaves 5.
            codes_.Add(other.codes_);
            if (other.imageTimestamp_ != null)
            {
                // A present source value wins unless it is 0 and this side already has a value:
                // this 5 with source 0 stays 5, while this null with source 0 becomes 0.
                if (imageTimestamp_ == null || other.ImageTimestamp != 0UL)
                {
                    ImageTimestamp = other.ImageTimestamp;
                }
            }
            // Unknown fields from both sides are combined rather than one set replacing the other.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of this message's input, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognized tags are kept rather than dropped, so re-serializing passes
                        // them through unchanged.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                    {
                        // A repeated field-1 entry in the stream merges into the Bank already
                        // read, matching MergeFrom.
                        if (bank_ == null)
                        {
                            Bank = new global::Ixtelin.Reader.Bank.BankChannelOpt();
                        }
                        input.ReadMessage(Bank);
                        break;
                    }
                    case 16:
                    {
                        // If the tag appears more than once, the last value read wins.
                        MatchLevel = input.ReadInt32();
                        break;
                    }
                    case 24:
                    {
                        Brightness = input.ReadInt32();
                        break;
                    }
                    case 34:
                    {
                        // Each tag-34 entry appends one or more parsed CodeResults to the existing
                        // list.
                        codes_.AddEntriesFrom(ref input, _repeated_codes_codec);
                        break;
                    }
                    case 42:
                    {
                        ulong? value = _single_imageTimestamp_codec.Read(ref input);
                        // Same rule as MergeFrom: a decoded 0 does not replace a timestamp that is
                        // already set.
                        if (imageTimestamp_ == null || value != 0UL)
                        {
                            ImageTimestamp = value;
                        }
                        break;
                    }
                }
            }
        }
    }
}
