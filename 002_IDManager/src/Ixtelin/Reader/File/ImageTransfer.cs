using Google.Protobuf;
using Google.Protobuf.Reflection;
using System;
using System.IO;

namespace Ixtelin.Reader.File
{
    #region Messages
    /// <summary>
    /// 开启触发图片传输服务
    /// </summary>
    public sealed class TurnOnTriggerImage : IMessage<TurnOnTriggerImage>, IEquatable<TurnOnTriggerImage>, IDeepCloneable<TurnOnTriggerImage>, IBufferMessage
    {
        private static readonly MessageParser<TurnOnTriggerImage> _parser = new MessageParser<TurnOnTriggerImage>(() => new TurnOnTriggerImage());
        private UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<TurnOnTriggerImage> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return ImageTransferReflection.Descriptor.MessageTypes[3]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImage()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImage(TurnOnTriggerImage other) : this()
        {
            bTurnOn_ = other.bTurnOn_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImage Clone()
        {
            return new TurnOnTriggerImage(this);
        }

        /// <summary>Field number for the "bTurnOn" field.</summary>
        public const int BTurnOnFieldNumber = 1;
        private bool bTurnOn_;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool BTurnOn
        {
            get { return bTurnOn_; }
            set { bTurnOn_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as TurnOnTriggerImage);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(TurnOnTriggerImage other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (BTurnOn != other.BTurnOn) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (BTurnOn != false) hash ^= BTurnOn.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (BTurnOn != false)
            {
                output.WriteRawTag(8);
                output.WriteBool(BTurnOn);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (BTurnOn != false)
            {
                size += 1 + 1;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(TurnOnTriggerImage other)
        {
            if (other == null)
            {
                return;
            }
            if (other.BTurnOn != false)
            {
                BTurnOn = other.BTurnOn;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8:
                        {
                            BTurnOn = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// 开启触发图片传输服务 返回
    /// </summary>
    public sealed class TurnOnTriggerImageResp : IMessage<TurnOnTriggerImageResp>, IEquatable<TurnOnTriggerImageResp>, IDeepCloneable<TurnOnTriggerImageResp>, IBufferMessage
    {
        private static readonly MessageParser<TurnOnTriggerImageResp> _parser = new MessageParser<TurnOnTriggerImageResp>(() => new TurnOnTriggerImageResp());
        private UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<TurnOnTriggerImageResp> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return ImageTransferReflection.Descriptor.MessageTypes[4]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImageResp()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImageResp(TurnOnTriggerImageResp other) : this()
        {
            response_ = other.response_ != null ? other.response_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TurnOnTriggerImageResp Clone()
        {
            return new TurnOnTriggerImageResp(this);
        }

        /// <summary>Field number for the "response" field.</summary>
        public const int ResponseFieldNumber = 1;
        private RespBase response_;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RespBase Response
        {
            get { return response_; }
            set { response_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as TurnOnTriggerImageResp);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(TurnOnTriggerImageResp other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!Equals(Response, other.Response)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (response_ != null) hash ^= Response.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (response_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Response);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (response_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Response);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(TurnOnTriggerImageResp other)
        {
            if (other == null)
            {
                return;
            }
            if (other.response_ != null)
            {
                if (response_ == null)
                {
                    Response = new RespBase();
                }
                Response.MergeFrom(other.Response);
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            if (response_ == null)
                            {
                                Response = new RespBase();
                            }
                            input.ReadMessage(Response);
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// 拍照 触发
    /// </summary>
    public sealed class TakePicture : IMessage<TakePicture>, IEquatable<TakePicture>, IDeepCloneable<TakePicture>, IBufferMessage
    {
        private static readonly MessageParser<TakePicture> _parser = new MessageParser<TakePicture>(() => new TakePicture());
        private UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<TakePicture> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return ImageTransferReflection.Descriptor.MessageTypes[5]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePicture()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePicture(TakePicture other) : this()
        {
            BankId = other.BankId;
            imgFormat_ = other.imgFormat_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePicture Clone()
        {
            return new TakePicture(this);
        }

        /// <summary>Field number for the "bankId" field.</summary>
        public const int BankIdFieldNumber = 1;
        private static readonly FieldCodec<int?> _single_bankId_codec = FieldCodec.ForStructWrapper<int>(10);
        private int? bankId_;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int? BankId
        {
            get { return bankId_; }
            set { bankId_ = value; }
        }

        /// <summary>Field number for the "imgFormat" field.</summary>
        public const int ImgFormatFieldNumber = 2;
        private ImgFormat_E imgFormat_ = ImgFormat_E.ImgFmtUnknown;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ImgFormat_E ImgFormat
        {
            get { return imgFormat_; }
            set { imgFormat_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as TakePicture);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(TakePicture other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (BankId != other.BankId) return false;
            if (ImgFormat != other.ImgFormat) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (bankId_ != null) hash ^= BankId.GetHashCode();
            if (ImgFormat != 0) hash ^= ImgFormat.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (bankId_ != null)
            {
                _single_bankId_codec.WriteTagAndValue(ref output, BankId);
            }
            if (ImgFormat != 0)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)ImgFormat);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (bankId_ != null)
            {
                size += _single_bankId_codec.CalculateSizeWithTag(BankId);
            }
            if (ImgFormat != 0)
            {
                size += 1 + CodedOutputStream.ComputeEnumSize((int)ImgFormat);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(TakePicture other)
        {
            if (other == null)
            {
                return;
            }
            if (other.bankId_ != null)
            {
                if (bankId_ == null || other.BankId != 0)
                {
                    BankId = other.BankId;
                }
            }
            if (other.ImgFormat != 0)
            {
                ImgFormat = other.ImgFormat;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            int? value = _single_bankId_codec.Read(ref input);
                            if (bankId_ == null || value != 0)
                            {
                                BankId = value;
                            }
                            break;
                        }
                    case 16:
                        {
                            ImgFormat = (ImgFormat_E)input.ReadEnum();
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// 拍照触发 返回
    /// </summary>
    public sealed class TakePictureResp : IMessage<TakePictureResp>, IEquatable<TakePictureResp>, IDeepCloneable<TakePictureResp>, IBufferMessage
    {
        private static readonly MessageParser<TakePictureResp> _parser = new MessageParser<TakePictureResp>(() => new TakePictureResp());
        private UnknownFieldSet _unknownFields;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageParser<TakePictureResp> Parser { get { return _parser; } }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor
        {
            get { return ImageTransferReflection.Descriptor.MessageTypes[6]; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePictureResp()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePictureResp(TakePictureResp other) : this()
        {
            response_ = other.response_ != null ? other.response_.Clone() : null;
            BankId = other.BankId;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public TakePictureResp Clone()
        {
            return new TakePictureResp(this);
        }

        /// <summary>Field number for the "response" field.</summary>
        public const int ResponseFieldNumber = 1;
        private RespBase response_;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public RespBase Response
        {
            get { return response_; }
            set { response_ = value; }
        }

        /// <summary>Field number for the "bankId" field.</summary>
        public const int BankIdFieldNumber = 2;
        private static readonly FieldCodec<int?> _single_bankId_codec = FieldCodec.ForStructWrapper<int>(18);
        private int? bankId_;
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int? BankId
        {
            get { return bankId_; }
            set { bankId_ = value; }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as TakePictureResp);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(TakePictureResp other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!Equals(Response, other.Response)) return false;
            if (BankId != other.BankId) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            int hash = 1;
            if (response_ != null) hash ^= Response.GetHashCode();
            if (bankId_ != null) hash ^= BankId.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (response_ != null)
            {
                output.WriteRawTag(10);
                output.WriteMessage(Response);
            }
            if (bankId_ != null)
            {
                _single_bankId_codec.WriteTagAndValue(ref output, BankId);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            int size = 0;
            if (response_ != null)
            {
                size += 1 + CodedOutputStream.ComputeMessageSize(Response);
            }
            if (bankId_ != null)
            {
                size += _single_bankId_codec.CalculateSizeWithTag(BankId);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(TakePictureResp other)
        {
            if (other == null)
            {
                return;
            }
            if (other.response_ != null)
            {
                if (response_ == null)
                {
                    Response = new RespBase();
                }
                Response.MergeFrom(other.Response);
            }
            if (other.bankId_ != null)
            {
                if (bankId_ == null || other.BankId != 0)
                {
                    BankId = other.BankId;
                }
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        {
                            if (response_ == null)
                            {
                                Response = new RespBase();
                            }
                            input.ReadMessage(Response);
                            break;
                        }
                    case 18:
                        {
                            int? value = _single_bankId_codec.Read(ref input);
                            if (bankId_ == null || value != 0)
                            {
                                BankId = value;
                            }
                            break;
                        }
                }
            }
        }
    }
    #endregion

}
