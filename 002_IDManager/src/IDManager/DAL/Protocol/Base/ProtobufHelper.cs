using Google.Protobuf;

namespace IDManager.DAL.Protocol.Base
{
    public static class ProtobufHelper
    {
        /// <summary>
        /// The message's wire bytes; an empty message gives an empty array, so the command carries
        /// no data part.
        /// </summary>
        public static byte[] ProtoToByteArray(IMessage message)
        {
            return message == null ? null : message.ToByteArray();
        }
    }
}
