/*
 * Delegate signature pairing a node address with config state bytes.
 */
namespace Foundation.Interfaces
{
    public delegate void ConfigStateChangedHandler(
        ushort nodeAddress,
        byte[] configState);
}
