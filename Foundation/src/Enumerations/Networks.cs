namespace Foundation
{
    /// <summary>
    /// HiQnet network ids, as sent in a device's network info.
    /// </summary>
    public enum Networks : byte
    {
        TCPIP = 1,
        AVB = 7
    }
}
