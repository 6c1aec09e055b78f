/*
 * Kinds of signal a connection can carry; compiler warning 1591 for missing XML comments is turned
 * off here.
 */
#pragma warning disable 1591
namespace Foundation.Interfaces
{
    public enum SignalType
    {
        AnalogAudio,

        Control,

        BluLink,

        Rj45Ethernet,

        Cobranet,

        Avb,

        FiberPort
    }
}
#pragma warning restore 1591
