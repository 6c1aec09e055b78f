using System.Collections;
using Foundation.Interfaces;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// A transport the router sends frames over. A transport that receives frames hands them to
    /// the router it was opened by.
    /// </summary>
    public abstract class Protocol
    {
        /// <summary>
        /// The router this transport belongs to; null until a router opens it.
        /// </summary>
        internal Router Net;

        public PhyLayer Phy { get; protected set; }

        public abstract bool Start(Hashtable startupParams);

        public abstract bool Stop();

        public abstract INetInfo GetNetInfo(ushort nodeAddr);

        public abstract NETWORK_ID GetNetworkType();

        public abstract uint GetMaxPayload(ushort nodeAddress);

        public abstract GUID_BLOCK_TYPE GetGuidForNode(ushort nodeAddress);

        public abstract void SetDeviceNoOffline(bool enabled);

        public virtual bool CanRouteHaveGUARMessages
        {
            get { return true; }
        }

        /// <summary>
        /// Sends one frame; a transport that cannot send drops it.
        /// </summary>
        protected virtual void OutboundPut(IQFRAME frame)
        {
        }

        internal void Put(IQFRAME frame)
        {
            OutboundPut(frame);
        }
    }

    /// <summary>
    /// A node seen on the network, reached through its parent at a cost.
    /// </summary>
    public class IQNetNode
    {
        public ushort NodeAddr;
        public byte[] MacAddr = new byte[IQNetNodeKey.MACADDR_LEN];
        public IQNetNode Parent;
        public int Cost;
    }
}
