/*********
 * This message is used to publish a pulse message
 **********/

using System;

namespace HiQnetNetworkManager
{
    public class SendLocateToDeviceMessage
    {
        public Guid SerialNumber { get; set; }
        public UInt16 HiQnetID { get; set; }
        /// <summary>
        /// Locate duration in milliseconds; UInt16 caps it at 65535.
        /// </summary>
        public UInt16 LocateTimeMS { get; set; }

        public SendLocateToDeviceMessage() { }
    }

    public class RefreshDeviceMessage
    {
        public Guid SerialNumber { get; set; }
        public UInt16 NodeID { get; set; }
        /// <summary>
        /// Flag carried with the node ID.
        /// </summary>
        public bool IsRandomID { get; set; }

        public RefreshDeviceMessage() { }
    }

    /// <summary>
    /// Carries no data; the message type alone is the signal.
    /// </summary>
    public class PulseMessage
    {
        public PulseMessage() { }
    }
}
