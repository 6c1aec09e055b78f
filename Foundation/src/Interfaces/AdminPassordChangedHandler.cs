/*
 * Delegate signature pairing a node address with its admin password bytes.
 */
namespace Foundation.Interfaces
{
    public delegate void AdminPassordChangedHandler(
        ushort nodeAddress,
        byte[] adminPassword);
}
