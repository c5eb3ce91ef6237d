/*
 * Declares four delegate signatures: one takes a byte array and three take nothing.
 */
using IDManager.Common;
using ZTools;

namespace IDManager.DAL.Communicate {
    public delegate void OnSendData(byte[] data);
    public delegate void OnThreadLoopOnce();
    public delegate void OnThreadInit();
    public delegate void OnThreadExit();
}
