using System.Net;

namespace ZTools.UDP.Data
{
    /// <summary>One datagram: its bytes, where it came from and where it went.</summary>
    public class Transmission
    {
        public Transmission() { }

        public Transmission(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; set; }

        public IPEndPoint Origin { get; set; }

        public IPEndPoint Destination { get; set; }
    }

    /// <summary>The end points a sent datagram went from and to.</summary>
    public class TransmissionResult
    {
        public IPEndPoint From { get; set; }

        public IPEndPoint To { get; set; }

        public override string ToString()
        {
            return From + " -> " + To;
        }
    }
}
