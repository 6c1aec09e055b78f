/*
 * Holds one connection's protocol object and its list of node cost items. It reports whether the
 * protocol's physical layer is active and, for an IQTCP protocol, which local adapter address it
 * uses.
 */
#pragma warning disable 1591
using System.Collections;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    public class ConnectionItem :IConnectionItem
    {
        public ArrayList _NodeCostItemList = new ArrayList(); // currently how nodes are added
        public Protocol __Protocol;
        public Protocol _Protocol
        {
            get { return __Protocol; }
            set { __Protocol = value; }
        }
        public bool Active
        {
            // Reads _Protocol.Phy with no null check, so a protocol must be assigned before this
            // property is read.
            get { return _Protocol.Phy.isActive(); }
        }
        public ArrayList NodeCostItemList
        {
            get { return _NodeCostItemList; }
            set { _NodeCostItemList = value; }
        }
        public bool isProtocolIQTCP
        {
            get
            { 
                return (_Protocol != null && (_Protocol is IQTCP)); 
            }
        }

        public string adapterIPAddress
        {
            get
            {
                // Returns null when no protocol is set or the protocol is not an IQTCP instance.
                if (isProtocolIQTCP)
                    return ((IQTCP)_Protocol).adapterIPAddress;

                return null;
            }
        }
        
    }
}
