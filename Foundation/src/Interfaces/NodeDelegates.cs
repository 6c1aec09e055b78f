/*
 * Delegate types for node events: address and name changes, online or offline state, network
 * state, venue data and status notifications.
 */
namespace Foundation.Interfaces
{
    /// <summary>
    /// Both address handlers take the old 16-bit node address first and the new one second.
    /// </summary>
    public delegate void NodeAddressChangedHandler(ushort nodeAddressOld, ushort nodeAddressNew);
    public delegate void NodeAddressChangingHandler(ushort nodeAddressOld, ushort nodeAddressNew);
    public delegate void NameChangedHandler(ushort nodeAddress, string name);
    public delegate void NodeOnlineOfflineHandler(IDetectedNode node);
    public delegate void NetworkStateChangedDelegate(bool on);
    public delegate void VenueDataChangedHandler(ushort nodeAddress, VenueData venueData);
    public delegate void NodeNameChangedDelegate(ushort nodeAddress, string oldName, string newName);
    public delegate void VoidFunctionDelegate();
    public delegate void StatusChangedDelegate();
}
