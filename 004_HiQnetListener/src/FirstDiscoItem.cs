namespace HiQnetListener
{
    /// <summary>
    /// One inbound first-disco frame, as queued by InboundTCPQueue.
    /// </summary>
    public class FirstDiscoItem
    {
    }
}
