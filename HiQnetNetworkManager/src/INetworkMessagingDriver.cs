using System.Net;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Public interface to our NetworkMessagingDriver
    /// </summary>
    public interface INetworkMessagingDriver : ITCPConnectionStatus, IApplyDeviceEdits
    {
        /// <summary>
        /// Gets a value stating that networking has been started
        /// </summary>
        bool NetworkingStarted { get; }

        /// <summary>
        /// Starts up the HiQnet messaging driver. This starts up the networks listeners
        /// and other things to get the driver going
        /// </summary>
        /// <param name="ipAddresses">The array of IP Addresses that we should start listeners on</param>
        void Startup( IPAddress[] ipAddresses );

        /// <summary>
        /// Shuts down the HiQnet messaging driver. 
        /// </summary>
        void Shutdown();

        /// <summary>
        /// Gets the local HiQnetID of our messaing driver
        /// </summary>
        ushort LocalHiQnetID { get; }
    }
}
