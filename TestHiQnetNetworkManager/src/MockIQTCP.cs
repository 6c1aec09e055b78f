/*
 * Stands in for a TCP protocol. The constructor records the connection settings, but only the IP
 * address is exposed again. Start and Stop report success without doing anything. Per-node queries
 * return synthetic answers built from the node address, so no network is needed.
 */
using System.Collections;
using TELTANEX.VALRIBEX.Networking;
using Foundation.Interfaces;
using System.Net;
using Utilities;

namespace TestHiQnetNetworkManager {
    class MockIQTCP : Protocol {
        public string IpAddr {
            get { return this._ipAddr; }
        }
        private string _ipAddr;
        private ushort _serverPort;
        private ushort _nodeAddr;
        private bool _useHiQnetListener;
        private int _connectionTimeout;
        private byte[] _appGuid;

        /// <summary>
        /// The arguments are only stored; no socket is opened.
        /// </summary>
        public MockIQTCP(string ipAddr, ushort serverPort, ushort nodeAddr, bool useHiQnetListener, int connectionTimeout, byte[] appGuid) {
            this._ipAddr = ipAddr;
            this._serverPort = serverPort;
            this._nodeAddr = nodeAddr;
            this._useHiQnetListener = useHiQnetListener;
            this._connectionTimeout = connectionTimeout;
            this._appGuid = appGuid;
        }
        public override bool Start(Hashtable startupParams) {
            return true;
        }

        public override bool Stop() {
            return true;
        }

        public override Foundation.Interfaces.INetInfo GetNetInfo( ushort nodeAddr ) {
            var nodeInNetInfo = new TwoByte(nodeAddr);
            // TwoByte splits nodeAddr into b0 and b1, which become the last two octets of a
            // 192.168 address. The MAC, mask and gateway are constant, and DHCP always reports
            // true.
            return new TCPIPNetworkInfo(new byte[] { 0xA0, 0xB1, 0xC2, 0xD3, 0xE4, 0xF5 }, true, IPAddress.Parse("192.168." + nodeInNetInfo.b0.ToString() + "." + nodeInNetInfo.b1.ToString()), IPAddress.Parse("255.255.255.0"), IPAddress.Parse("192.168.15.1"));
        }
 
        public override NETWORK_ID GetNetworkType()
        {
            return NETWORK_ID.ZALSATRO_NETWORK_PROTOCOL_HiNet_IPM; // I need this so the Find will find these nodes
        }
        
        public override uint GetMaxPayload(ushort nodeAddress)
        {
            // 0x100000 is 1,048,576 bytes, the same for every node.
            return (uint) 0x100000;
        }

        public override Foundation.Interfaces.GUID_BLOCK_TYPE GetGuidForNode(ushort nodeAddress)
        {
            // The node address bytes are the only input, so equal addresses give equal GUID
            // blocks.
            return new GUID_BLOCK_TYPE(new TwoByte(nodeAddress).ToByteArray());
        }

        /// <summary>
        /// Intentionally empty; the setting has no effect on this mock.
        /// </summary>
        public override void SetDeviceNoOffline(bool enabled)
        {
            
        }
    }
}
