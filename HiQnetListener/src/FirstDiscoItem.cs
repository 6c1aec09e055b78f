using System.Net.Sockets;

namespace HiQnetListener
{
    /// <summary>
    /// One inbound first-disco frame, as queued by InboundTCPQueue: the frame's bytes and the
    /// TCP connection it arrived on.
    /// </summary>
    public class FirstDiscoItem
    {
        public byte[] FirstDiscoFrame;

        public Socket Connection;
    }
}
