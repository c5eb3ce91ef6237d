/*
 * Two protobuf message classes describe a reader's configuration: GlobalOpt holds ethernet and
 * serial-port settings plus a device name, and ConfigFileOpt holds a NormalConfigOpt, a device
 * type, a protocol version, a GlobalOpt and a startup configuration id. Each class serializes
 * through InternalWriteTo, which writes the set fields in field-number order, and CalculateSize
 * computes the same byte count. Each parses through InternalMergeFrom, which dispatches on wire
 * tags and keeps unrecognized fields in _unknownFields so they are written back out. Nested
 * messages are deep-copied by the copy constructors and merged recursively, and nullable wrapper
 * fields treat null as absent rather than as zero.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Ixtelin.Reader
{
    /// <summary>
    /// Every field starts as null and stays null until it is set or parsed, and only non-null
    /// fields are written to the wire.
    /// </summary>
    public sealed class GlobalOpt : pb::IMessage<GlobalOpt>, pb::IMessage, global::System.IEquatable<GlobalOpt>, pb::IDeepCloneable<GlobalOpt>, pb::IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory gives each parse a fresh, empty GlobalOpt for
        /// InternalMergeFrom to fill.
        /// </summary>
        private static readonly pb::MessageParser<GlobalOpt> _parser = new pb::MessageParser<GlobalOpt>(() => new GlobalOpt());
        /// <summary>
        /// Holds fields read under tags this class does not recognize, so a parse-then-write round
        /// trip does not drop them; null when there are none.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<GlobalOpt> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index into the message list of ConfigReflection's file descriptor; it must match
            // this message's position there, or reflection and JSON formatting will describe the
            // wrong type.
            get { return ConfigReflection.Descriptor.MessageTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GlobalOpt()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GlobalOpt(GlobalOpt other) : this()
        {
            // Nested messages are cloned so that edits to the copy do not reach the source; a null
            // stays null.
            ethernetOpt_ = other.ethernetOpt_ != null ? other.ethernetOpt_.Clone() : null;
            serialPortOpt_ = other.serialPortOpt_ != null ? other.serialPortOpt_.Clone() : null;
            // ByteString is immutable in Google.Protobuf, so sharing the reference is enough.
            DeviceName = other.DeviceName;
            // Unknown fields are copied too, so the clone writes the same bytes as the source.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public GlobalOpt Clone()
        {
            // Deep copy through the copy constructor above.
            return new GlobalOpt(this);
        }

        /// <summary>
        /// Field 1 is length-delimited on the wire, so its tag byte is (1 &lt;&lt; 3) | 2 = 10, the
        /// value matched in writing and parsing.
        /// </summary>
        public const int EthernetOptFieldNumber = 1;
        private global::Ixtelin.Reader.Net.SetEthernetOpt ethernetOpt_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Ixtelin.Reader.Net.SetEthernetOpt EthernetOpt
        {
            get { return ethernetOpt_; }
            set { ethernetOpt_ = value; }
        }

        /// <summary>
        /// Field 2 is also length-delimited: tag (2 &lt;&lt; 3) | 2 = 18.
        /// </summary>
        public const int SerialPortOptFieldNumber = 2;
        private global::Ixtelin.Reader.Serial.SetSerialPortOpt serialPortOpt_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Ixtelin.Reader.Serial.SetSerialPortOpt SerialPortOpt
        {
            get { return serialPortOpt_; }
            set { serialPortOpt_ = value; }
        }

        public const int DeviceNameFieldNumber = 3;
        /// <summary>
        /// Wrapper codec for field 3, with tag 26 = (3 &lt;&lt; 3) | 2. The value travels as a
        /// small embedded message, so an empty name and no name stay distinguishable.
        /// </summary>
        private static readonly pb::FieldCodec<pb::ByteString> _single_deviceName_codec = pb::FieldCodec.ForClassWrapper<pb::ByteString>(26);
        /// <summary>
        /// Null means the field was absent; an empty ByteString means it was present but empty.
        /// </summary>
        private pb::ByteString deviceName_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pb::ByteString DeviceName
        {
            get { return deviceName_; }
            set { deviceName_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // A non-GlobalOpt argument becomes null through the as cast, so the typed overload
            // returns false.
            return Equals(other as GlobalOpt);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(GlobalOpt other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Nested messages compare by value through their own Equals; object.Equals also treats
            // two nulls as equal.
            if (!object.Equals(EthernetOpt, other.EthernetOpt)) return false;
            if (!object.Equals(SerialPortOpt, other.SerialPortOpt)) return false;
            // ByteString's != compares content, so two equal names parsed separately count as
            // equal.
            if (DeviceName != other.DeviceName) return false;
            // Unknown fields take part in the comparison, so messages that differ only in
            // unrecognized data compare unequal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each set field. Absent fields are skipped, so
            // equal messages give equal hashes, as Equals requires.
            int hash = 1;
            if (ethernetOpt_ != null) hash ^= EthernetOpt.GetHashCode();
            if (serialPortOpt_ != null) hash ^= SerialPortOpt.GetHashCode();
            if (deviceName_ != null) hash ^= DeviceName.GetHashCode();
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
            // Renders the message as JSON text for diagnostics such as logging.
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output)
        {
            // Delegates to InternalWriteTo through the IBufferMessage path.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            // Each field is written only when non-null, in field-number order. CalculateSize must
            // mirror every branch here, or a parent's length prefix will not match the bytes
            // actually written.
            if (ethernetOpt_ != null)
            {
                output.WriteRawTag(10);
                // WriteMessage writes the nested message's length followed by its body.
                output.WriteMessage(EthernetOpt);
            }
            if (serialPortOpt_ != null)
            {
                output.WriteRawTag(18);
                output.WriteMessage(SerialPortOpt);
            }
            if (deviceName_ != null)
            {
                // Writes tag 26, then the wrapper message holding the name.
                _single_deviceName_codec.WriteTagAndValue(ref output, DeviceName);
            }
            if (_unknownFields != null)
            {
                // Unknown fields go last, after all known fields.
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (ethernetOpt_ != null)
            {
                // The 1 is the single tag byte (10); ComputeMessageSize adds the length prefix and
                // the body size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(EthernetOpt);
            }
            if (serialPortOpt_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(SerialPortOpt);
            }
            if (deviceName_ != null)
            {
                // CalculateSizeWithTag counts the tag byte plus the wrapper's length and contents.
                size += _single_deviceName_codec.CalculateSizeWithTag(DeviceName);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(GlobalOpt other)
        {
            // A null source merges nothing.
            if (other == null)
            {
                return;
            }
            // A set nested message is merged field by field into the existing one rather than
            // replacing it; an empty one is created first when none exists.
            if (other.ethernetOpt_ != null)
            {
                if (ethernetOpt_ == null)
                {
                    EthernetOpt = new global::Ixtelin.Reader.Net.SetEthernetOpt();
                }
                EthernetOpt.MergeFrom(other.EthernetOpt);
            }
            if (other.serialPortOpt_ != null)
            {
                if (serialPortOpt_ == null)
                {
                    SerialPortOpt = new global::Ixtelin.Reader.Serial.SetSerialPortOpt();
                }
                SerialPortOpt.MergeFrom(other.SerialPortOpt);
            }
            if (other.deviceName_ != null)
            {
                // An empty incoming name only fills an absent one. With current "A" and an empty
                // incoming name, "A" stays. With current null and an empty incoming name, the
                // result is an empty name that is present.
                if (deviceName_ == null || other.DeviceName != pb::ByteString.Empty)
                {
                    DeviceName = other.DeviceName;
                }
            }
            // Unknown fields from both sides are combined.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Parses the input by calling InternalMergeFrom; values already in this message are
            // merged into, not cleared.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of this message's data, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognized tag: the field is read and saved so it survives
                        // re-serialization.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            // A repeated occurrence of field 1 merges into the message already
                            // read, so later bytes add to or override earlier ones.
                            if (ethernetOpt_ == null)
                            {
                                EthernetOpt = new global::Ixtelin.Reader.Net.SetEthernetOpt();
                            }
                            input.ReadMessage(EthernetOpt);
                            break;
                        }
                    case 18:
                        {
                            // Same merge-into-existing rule for the serial-port settings.
                            if (serialPortOpt_ == null)
                            {
                                SerialPortOpt = new global::Ixtelin.Reader.Serial.SetSerialPortOpt();
                            }
                            input.ReadMessage(SerialPortOpt);
                            break;
                        }
                    case 26:
                        {
                            pb::ByteString value = _single_deviceName_codec.Read(ref input);
                            // Same rule as MergeFrom: an empty value read here does not overwrite
                            // a name read earlier in the stream.
                            if (deviceName_ == null || value != pb::ByteString.Empty)
                            {
                                DeviceName = value;
                            }
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Top-level configuration record. ConfigOpt and GlobalOpt are nested messages, and DevType is
    /// an enum whose DtypeUnknown default is never written. ProtocolVersion and StartupCfgId are
    /// nullable, so null marks absence.
    /// </summary>
    public sealed class ConfigFileOpt : pb::IMessage<ConfigFileOpt>, pb::IMessage, global::System.IEquatable<ConfigFileOpt>, pb::IDeepCloneable<ConfigFileOpt>, pb::IBufferMessage
    {
        /// <summary>
        /// Factory gives each parse a fresh, empty ConfigFileOpt.
        /// </summary>
        private static readonly pb::MessageParser<ConfigFileOpt> _parser = new pb::MessageParser<ConfigFileOpt>(() => new ConfigFileOpt());
        /// <summary>
        /// Unrecognized fields kept for round trips; null when there are none.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<ConfigFileOpt> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor
        {
            // Index 3 in ConfigReflection's descriptor message list; it must match this message's
            // position there.
            get { return ConfigReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConfigFileOpt()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConfigFileOpt(ConfigFileOpt other) : this()
        {
            // Nested messages are deep-copied; the enum and the nullable values are copied by
            // value.
            configOpt_ = other.configOpt_ != null ? other.configOpt_.Clone() : null;
            devType_ = other.devType_;
            ProtocolVersion = other.ProtocolVersion;
            globalOpt_ = other.globalOpt_ != null ? other.globalOpt_.Clone() : null;
            StartupCfgId = other.StartupCfgId;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ConfigFileOpt Clone()
        {
            // Deep copy through the copy constructor.
            return new ConfigFileOpt(this);
        }

        public const int ConfigOptFieldNumber = 1;
        private NormalConfigOpt configOpt_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public NormalConfigOpt ConfigOpt
        {
            get { return configOpt_; }
            set { configOpt_ = value; }
        }

        public const int DevTypeFieldNumber = 2;
        /// <summary>
        /// Starts at DtypeUnknown, which is treated as unset: it is skipped when hashing, writing,
        /// sizing and merging.
        /// </summary>
        private global::Ixtelin.Reader.Dev.DeviceType_E devType_ = global::Ixtelin.Reader.Dev.DeviceType_E.DtypeUnknown;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Ixtelin.Reader.Dev.DeviceType_E DevType
        {
            get { return devType_; }
            set { devType_ = value; }
        }

        public const int ProtocolVersionFieldNumber = 3;
        /// <summary>
        /// Field 3 as a wrapper, with tag 26 = (3 &lt;&lt; 3) | 2, so a present 0 and an absent
        /// version differ on the wire.
        /// </summary>
        private static readonly pb::FieldCodec<uint?> _single_protocolVersion_codec = pb::FieldCodec.ForStructWrapper<uint>(26);
        private uint? protocolVersion_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint? ProtocolVersion
        {
            get { return protocolVersion_; }
            set { protocolVersion_ = value; }
        }

        public const int GlobalOptFieldNumber = 4;
        private global::Ixtelin.Reader.GlobalOpt globalOpt_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Ixtelin.Reader.GlobalOpt GlobalOpt
        {
            get { return globalOpt_; }
            set { globalOpt_ = value; }
        }

        public const int StartupCfgIdFieldNumber = 5;
        /// <summary>
        /// Field 5 as a wrapper, with tag 42 = (5 &lt;&lt; 3) | 2.
        /// </summary>
        private static readonly pb::FieldCodec<int?> _single_startupCfgId_codec = pb::FieldCodec.ForStructWrapper<int>(42);
        private int? startupCfgId_;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int? StartupCfgId
        {
            get { return startupCfgId_; }
            set { startupCfgId_ = value; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            // A non-ConfigFileOpt argument becomes null and compares unequal.
            return Equals(other as ConfigFileOpt);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(ConfigFileOpt other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!object.Equals(ConfigOpt, other.ConfigOpt)) return false;
            // The enum compares by value, including DtypeUnknown.
            if (DevType != other.DevType) return false;
            // Lifted comparison: null equals only null, and null differs from 0.
            if (ProtocolVersion != other.ProtocolVersion) return false;
            if (!object.Equals(GlobalOpt, other.GlobalOpt)) return false;
            if (StartupCfgId != other.StartupCfgId) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (configOpt_ != null) hash ^= ConfigOpt.GetHashCode();
            // DtypeUnknown is skipped, matching its treatment as the default.
            if (DevType != global::Ixtelin.Reader.Dev.DeviceType_E.DtypeUnknown) hash ^= DevType.GetHashCode();
            if (protocolVersion_ != null) hash ^= ProtocolVersion.GetHashCode();
            if (globalOpt_ != null) hash ^= GlobalOpt.GetHashCode();
            if (startupCfgId_ != null) hash ^= StartupCfgId.GetHashCode();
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
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output)
        {
            if (configOpt_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(ConfigOpt);
            }
            // DevType uses the varint wire type, so its tag is (2 << 3) | 0 = 16; WriteEnum writes
            // the underlying int.
            if (DevType != global::Ixtelin.Reader.Dev.DeviceType_E.DtypeUnknown)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)DevType);
            }
            if (protocolVersion_ != null)
            {
                // Writes tag 26 and a wrapper message, even when the version is 0.
                _single_protocolVersion_codec.WriteTagAndValue(ref output, ProtocolVersion);
            }
            if (globalOpt_ != null)
            {
                // Field 4, tag 34 = (4 << 3) | 2, written as a length-prefixed GlobalOpt.
                output.WriteRawTag(34);
                output.WriteMessage(GlobalOpt);
            }
            if (startupCfgId_ != null)
            {
                _single_startupCfgId_codec.WriteTagAndValue(ref output, StartupCfgId);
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
            if (configOpt_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigOpt);
            }
            if (DevType != global::Ixtelin.Reader.Dev.DeviceType_E.DtypeUnknown)
            {
                // One tag byte plus the varint size of the enum's int value.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)DevType);
            }
            if (protocolVersion_ != null)
            {
                size += _single_protocolVersion_codec.CalculateSizeWithTag(ProtocolVersion);
            }
            if (globalOpt_ != null)
            {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(GlobalOpt);
            }
            if (startupCfgId_ != null)
            {
                size += _single_startupCfgId_codec.CalculateSizeWithTag(StartupCfgId);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(ConfigFileOpt other)
        {
            // A null source merges nothing.
            if (other == null)
            {
                return;
            }
            if (other.configOpt_ != null)
            {
                if (configOpt_ == null)
                {
                    ConfigOpt = new NormalConfigOpt();
                }
                ConfigOpt.MergeFrom(other.ConfigOpt);
            }
            // An incoming DtypeUnknown cannot clear a type that is already set; any other value
            // overwrites it.
            if (other.DevType != global::Ixtelin.Reader.Dev.DeviceType_E.DtypeUnknown)
            {
                DevType = other.DevType;
            }
            if (other.protocolVersion_ != null)
            {
                // An incoming 0 only fills an absent version. Current 7 with incoming 0 keeps 7,
                // and current null with incoming 0 gives 0. A nonzero incoming value always
                // replaces the current one.
                if (protocolVersion_ == null || other.ProtocolVersion != 0)
                {
                    ProtocolVersion = other.ProtocolVersion;
                }
            }
            if (other.globalOpt_ != null)
            {
                if (globalOpt_ == null)
                {
                    GlobalOpt = new global::Ixtelin.Reader.GlobalOpt();
                }
                // GlobalOpt.MergeFrom applies its own per-field rules to the nested settings.
                GlobalOpt.MergeFrom(other.GlobalOpt);
            }
            if (other.startupCfgId_ != null)
            {
                // Same rule as ProtocolVersion: a present 0 does not replace an existing id.
                if (startupCfgId_ == null || other.StartupCfgId != 0)
                {
                    StartupCfgId = other.StartupCfgId;
                }
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input)
        {
            // Parses the input through InternalMergeFrom on top of the current values.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        // Unrecognized tag: the field is read and kept so it is not lost.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            // A repeated field 1 merges into the NormalConfigOpt already read.
                            if (configOpt_ == null)
                            {
                                ConfigOpt = new NormalConfigOpt();
                            }
                            input.ReadMessage(ConfigOpt);
                            break;
                        }
                    case 16:
                        {
                            // The cast does no range check, so an int that DeviceType_E does not
                            // name is kept as that numeric value. The last occurrence in the
                            // stream wins.
                            DevType = (global::Ixtelin.Reader.Dev.DeviceType_E)input.ReadEnum();
                            break;
                        }
                    case 26:
                        {
                            uint? value = _single_protocolVersion_codec.Read(ref input);
                            // A 0 read from the stream keeps a version read earlier; a nonzero
                            // value replaces it.
                            if (protocolVersion_ == null || value != 0u)
                            {
                                ProtocolVersion = value;
                            }
                            break;
                        }
                    case 34:
                        {
                            if (globalOpt_ == null)
                            {
                                GlobalOpt = new global::Ixtelin.Reader.GlobalOpt();
                            }
                            // A repeated field 4 merges into the GlobalOpt already read.
                            input.ReadMessage(GlobalOpt);
                            break;
                        }
                    case 42:
                        {
                            int? value = _single_startupCfgId_codec.Read(ref input);
                            // Same keep-on-zero rule as ProtocolVersion, applied to the startup
                            // id.
                            if (startupCfgId_ == null || value != 0)
                            {
                                StartupCfgId = value;
                            }
                            break;
                        }
                }
            }
        }
    }
}
