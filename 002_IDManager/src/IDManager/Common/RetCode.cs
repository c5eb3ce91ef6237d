namespace IDManager.Common
{
    /// <summary>
    /// 返回值
    /// </summary>

    public enum RetCode_E
    {
        /// <summary>
        /// 连接成功(连接阅读器/相机)
        /// </summary>
        OK,

        /// <summary>
        /// Each group of codes starts at a multiple of 100 (TCP 200, UDP 300, USB 400), and members
        /// follow in steps of one.
        /// </summary>
        ConnectTypeNotSupport = 100,

        /// <summary>
        /// 网络通信
        /// </summary>
        TCP = 200,
        /// <summary>
        /// 连接失败
        /// </summary>
        TCPConnectFailed,


        UDP = 300,

        USB = 400,
    }

    public class RetCode
    {
        public RetCode()
        {

        }
    }
}
