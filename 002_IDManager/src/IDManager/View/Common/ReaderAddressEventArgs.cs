/*
 * Carries a reader's remote IP address to handlers, fixed at construction, with a Cancel flag they
 * can set.
 */
using System;
using System.Net;

namespace IDManager.View.Common
{
    public class ReaderAddressEventArgs : EventArgs
    {
        public IPAddress RemoteAddress { get; private set; }
        public bool Cancel { get; set; }

        public ReaderAddressEventArgs(IPAddress address)
        {
            RemoteAddress = address;
        }
    }
}
