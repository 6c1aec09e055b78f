using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Foundation.Interfaces;

namespace TELTANEX.VALRIBEX.Networking
{
    public interface IRouter
    {
        Router.GUIConnection OpenGUIConnectionNoRouterThreadStart(ushort appHiQnetAddress, byte[] appGuid);
        void CloseAllConnections();
        ArrayList Connections { get; }
        Exception OpenTCPConnection(string ipAddr, ushort serverPort, ushort nodeAddr, bool useHiQnetListener, int connectionTimeout, byte[] appGuid);
        event Router.NetworkConnectionActiveHandler NetworkConnectionActive;
        event Router.NetworkConnectionInactiveHandler NetworkConnectionInactive;
        event Router.NetworkNodeAddressConflictHandler NetworkNodeAddressConflict;
        SessionList Sessions { get; }
        int OpenConnection();
        ushort GetNumRoutes(ushort nodeID);
        ushort[] AllNodeIDs { get; }
    }

    /// <summary>
    /// One connection of the router: a transport and the routes (NodeCostItems) it offers.
    /// </summary>
    public interface IConnectionItem
    {
        Protocol _Protocol { get; set; }
        ArrayList NodeCostItemList { get; set; }
        bool Active { get; }
        bool isProtocolIQTCP { get; }
        string adapterIPAddress { get; }
    }

    /// <summary>
    /// Routes frames between the application's GUI connection and the transports. A frame goes
    /// out on the connection with the lowest-cost route to its destination node, or, with no
    /// route, on every IQTCP transport; a frame for the application itself is looped back. Frames
    /// the transports receive for the application, or for all nodes, are queued on the GUI
    /// connection. A disco makes or refreshes the sender's session; a route a transport reports
    /// raises NetworkConnectionActive, and its loss, when no route is left, NetworkConnectionInactive.
    /// A node's goodbye, or three of its keep-alive periods with nothing heard from it, ends every
    /// route to it.
    /// The router has no thread of its own: it runs on the threads that hand it frames.
    /// </summary>
    public class Router : IRouter
    {
        public const ushort REQUESTED_KEEP_ALIVE_RATE = 10000;

        /// <summary>
        /// The router created last.
        /// </summary>
        public static Router GlobalNetwork;

        public delegate void NetworkConnectionActiveHandler(ushort ConnectionNum, GUID_BLOCK_TYPE guid);
        public delegate void NetworkConnectionInactiveHandler(ushort ConnectionNum, GUID_BLOCK_TYPE guid);
        public delegate void NetworkNodeAddressConflictHandler(ushort Address);

        public event NetworkConnectionActiveHandler NetworkConnectionActive;
        public event NetworkConnectionInactiveHandler NetworkConnectionInactive;
        public event NetworkNodeAddressConflictHandler NetworkNodeAddressConflict;

        private readonly ArrayList _connections = new ArrayList();
        private readonly SessionList _sessions = new SessionList();
        private readonly Hashtable _startupParams;
        private GUIConnection _guiConnection;
        private GUID_BLOCK_TYPE _appGuid = new GUID_BLOCK_TYPE();
        private readonly Dictionary<ushort, DateTime> _lastHeard = new Dictionary<ushort, DateTime>();
        private readonly Dictionary<ushort, ushort> _keepAlivePeriods = new Dictionary<ushort, ushort>();

        /// <param name="startupParams">Handed to each transport's Start; may be null.</param>
        public Router(Hashtable startupParams)
        {
            _startupParams = startupParams;
            GlobalNetwork = this;
        }

        public ArrayList Connections
        {
            get { return _connections; }
        }

        public SessionList Sessions
        {
            get { return _sessions; }
        }

        private ushort AppNode
        {
            get { return _guiConnection == null ? (ushort)0 : _guiConnection[0]; }
        }

        public GUIConnection OpenGUIConnectionNoRouterThreadStart(ushort appHiQnetAddress, byte[] appGuid)
        {
            _appGuid = new GUID_BLOCK_TYPE(appGuid);
            _guiConnection = new GUIConnection(this, new[] { appHiQnetAddress });
            return _guiConnection;
        }

        /// <summary>
        /// Adds an empty connection and returns its index.
        /// </summary>
        public int OpenConnection()
        {
            lock (_connections)
                return _connections.Add(new ConnectionItem());
        }

        /// <summary>
        /// Opens HiQnet over IP on the adapter given; returns null on success, else the failure.
        /// </summary>
        public Exception OpenTCPConnection(string ipAddr, ushort serverPort, ushort nodeAddr, bool useHiQnetListener, int connectionTimeout, byte[] appGuid)
        {
            try
            {
                IQTCP tcp = new IQTCP(ipAddr, serverPort, nodeAddr, useHiQnetListener, connectionTimeout, appGuid);
                tcp.Net = this;
                tcp.Start(_startupParams);
                lock (_connections)
                    _connections.Add(new ConnectionItem { _Protocol = tcp });
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        public void CloseAllConnections()
        {
            IConnectionItem[] items;
            lock (_connections)
            {
                items = Snapshot();
                _connections.Clear();
            }
            foreach (IConnectionItem item in items)
            {
                if (item._Protocol != null)
                    item._Protocol.Stop();
            }
            _sessions.RemoveAllSessions();
        }

        private IConnectionItem[] Snapshot()
        {
            lock (_connections)
            {
                IConnectionItem[] items = new IConnectionItem[_connections.Count];
                _connections.CopyTo(items);
                return items;
            }
        }

        private IEnumerable<NodeCostItem> Routes(ushort nodeID)
        {
            foreach (IConnectionItem item in Snapshot())
            {
                if (item == null)
                    continue;
                foreach (NodeCostItem route in item.NodeCostItemList)
                {
                    if (route.nodeId == nodeID)
                        yield return route;
                }
            }
        }

        public ushort GetNumRoutes(ushort nodeID)
        {
            ushort count = 0;
            foreach (NodeCostItem route in Routes(nodeID))
                count++;
            return count;
        }

        public ushort[] AllNodeIDs
        {
            get
            {
                List<ushort> nodes = new List<ushort>();
                foreach (IConnectionItem item in Snapshot())
                {
                    if (item == null)
                        continue;
                    foreach (NodeCostItem route in item.NodeCostItemList)
                    {
                        if (!nodes.Contains(route.nodeId))
                            nodes.Add(route.nodeId);
                    }
                }
                return nodes.ToArray();
            }
        }

        /// <summary>
        /// The connection with the lowest-cost route to the node, or null.
        /// </summary>
        private IConnectionItem BestRoute(ushort nodeID)
        {
            IConnectionItem best = null;
            int bestCost = int.MaxValue;
            foreach (IConnectionItem item in Snapshot())
            {
                if (item == null || item._Protocol == null)
                    continue;
                foreach (NodeCostItem route in item.NodeCostItemList)
                {
                    if (route.nodeId == nodeID && route.cost < bestCost)
                    {
                        best = item;
                        bestCost = route.cost;
                    }
                }
            }
            return best;
        }

        public GUID_BLOCK_TYPE GetGuidForNode(ushort nodeAddress)
        {
            foreach (NodeCostItem route in Routes(nodeAddress))
                return new GUID_BLOCK_TYPE(route.guid);
            return null;
        }

        /// <summary>
        /// The largest frame the node's best route takes.
        /// </summary>
        public uint GetNodeMaxPayload(ushort nodeAddress)
        {
            IConnectionItem route = BestRoute(nodeAddress);
            return route == null ? IQTCP.MAX_MESSAGE_SIZE : route._Protocol.GetMaxPayload(nodeAddress);
        }

        internal bool RouteOutbound(IQFRAME frame)
        {
            ushort dest = frame.Header.Dest.node;
            if (_guiConnection != null && dest == AppNode)
            {
                _guiConnection.Put(new IQFRAME(frame));
                return true;
            }
            if (frame.doNotRoute)
                return false;

            IConnectionItem route = BestRoute(dest);
            if (route != null)
            {
                route._Protocol.Put(frame);
                return true;
            }
            bool sent = false;
            foreach (IConnectionItem item in Snapshot())
            {
                if (item != null && item._Protocol is IQTCP)
                {
                    item._Protocol.Put(frame);
                    sent = true;
                }
            }
            return sent;
        }

        /// <summary>
        /// A frame a transport received.
        /// </summary>
        internal void InboundPut(IQFRAME frame, Protocol from)
        {
            IQNetHeader header = frame.Header;
            if (header.Method == (ushort)METHODS.IQNETWORK_DISCO && !IQMessaging.IsERROR(header.Flags))
            {
                M_IQDATA_DISCO disco = IQPayload.FromByteArray<M_IQDATA_DISCO>(frame.Payload);
                if (header.Src.node == AppNode && !_appGuid.Equals(disco.Guid))
                {
                    NetworkNodeAddressConflictHandler conflict = NetworkNodeAddressConflict;
                    if (conflict != null)
                        conflict(header.Src.node);
                    return;
                }
                _sessions.SetDiscoInfo(header.Src.node, frame, disco.NetInfo, from);
                _sessions.SetLastDiscoSent(header.Src.node, DateTime.Now, 0);
                lock (_lastHeard)
                    _keepAlivePeriods[header.Src.node] = disco.KeepAlivePeriod;
            }
            if (header.Src.node != AppNode)
            {
                lock (_lastHeard)
                    _lastHeard[header.Src.node] = DateTime.Now;
            }
            if (header.Method == (ushort)METHODS.IQNETWORK_GOODBYE)
                EndRoutes(header.Src.node);
            ushort dest = header.Dest.node;
            if (_guiConnection != null && (dest == AppNode || dest == 0 || dest == ushort.MaxValue))
                _guiConnection.Put(frame);
        }

        /// <summary>
        /// A transport reached the node directly.
        /// </summary>
        internal void AddRoute(Protocol proto, ushort node, ushort cost, byte[] guid)
        {
            foreach (IConnectionItem item in Snapshot())
            {
                if (item != null && item._Protocol == proto)
                    item.NodeCostItemList.Add(new NodeCostItem(node, cost, guid));
            }
            _sessions.IncNumberRoutesForSession(node);
            NetworkConnectionActiveHandler active = NetworkConnectionActive;
            if (active != null)
                active(node, new GUID_BLOCK_TYPE(guid));
        }

        internal void RemoveRoute(Protocol proto, ushort node)
        {
            byte[] guid = TakeRoutes(proto, node);
            if (guid == null)
                return;
            _sessions.DecNumberRoutesForSession(node);
            NetworkConnectionInactiveHandler inactive = NetworkConnectionInactive;
            if (GetNumRoutes(node) == 0 && inactive != null)
                inactive(node, new GUID_BLOCK_TYPE(guid));
        }

        /// <summary>
        /// Removes the node's routes on the transport's connections, or on every connection when
        /// proto is null; returns the GUID of a route removed, or null when there was none.
        /// </summary>
        private byte[] TakeRoutes(Protocol proto, ushort node)
        {
            byte[] guid = null;
            lock (_connections)
            {
                foreach (IConnectionItem item in _connections)
                {
                    if (item == null || (proto != null && item._Protocol != proto))
                        continue;
                    for (int i = item.NodeCostItemList.Count - 1; i >= 0; i--)
                    {
                        NodeCostItem route = (NodeCostItem)item.NodeCostItemList[i];
                        if (route.nodeId == node)
                        {
                            guid = route.guid;
                            item.NodeCostItemList.RemoveAt(i);
                        }
                    }
                }
            }
            return guid;
        }

        /// <summary>
        /// The node is gone: its TCP connections close and every route to it ends, on every
        /// connection, with NetworkConnectionInactive raised once. It gets its routes back when it
        /// is heard again.
        /// </summary>
        internal void EndRoutes(ushort node)
        {
            foreach (IConnectionItem item in Snapshot())
            {
                IQTCP tcp = item == null ? null : item._Protocol as IQTCP;
                if (tcp != null)
                    tcp.Disconnect(node);
            }
            byte[] guid = TakeRoutes(null, node);
            _sessions.SetNumberRoutesForSession(node, 0);
            NetworkConnectionInactiveHandler inactive = NetworkConnectionInactive;
            if (guid != null && inactive != null)
                inactive(node, new GUID_BLOCK_TYPE(guid));
        }

        /// <summary>
        /// Ends the routes of each node not heard from for three of its keep-alive periods; a
        /// node whose disco asked for no keep-alive (period 0) does not lapse.
        /// </summary>
        internal void EndLapsedRoutes()
        {
            List<ushort> lapsed = new List<ushort>();
            lock (_lastHeard)
            {
                foreach (KeyValuePair<ushort, DateTime> heard in _lastHeard)
                {
                    ushort period;
                    if (!_keepAlivePeriods.TryGetValue(heard.Key, out period))
                        period = REQUESTED_KEEP_ALIVE_RATE;
                    if (period != 0 && heard.Value.AddMilliseconds(3 * period) < DateTime.Now)
                        lapsed.Add(heard.Key);
                }
                foreach (ushort node in lapsed)
                    _lastHeard.Remove(node);
            }
            foreach (ushort node in lapsed)
            {
                if (GetNumRoutes(node) > 0)
                    EndRoutes(node);
            }
        }

        /// <summary>
        /// This machine's IPv4 adapters: address, mask, gateway, MAC, DHCP state and DHCP servers.
        /// </summary>
        public static ArrayList GetNetworkInterfaceData()
        {
            ArrayList adapters = new ArrayList();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties properties = nic.GetIPProperties();
                IPAddress gateway = IPAddress.Any;
                foreach (GatewayIPAddressInformation gw in properties.GatewayAddresses)
                {
                    if (gw.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        gateway = gw.Address;
                        break;
                    }
                }
                bool dhcp = false;
                List<IPAddress> dhcpServers = new List<IPAddress>();
                try
                {
                    dhcp = properties.GetIPv4Properties().IsDhcpEnabled;
                    foreach (IPAddress server in properties.DhcpServerAddresses)
                        dhcpServers.Add(server);
                }
                catch (Exception)
                {
                    // Not every platform reports DHCP; such an adapter counts as static.
                }
                // A MAC is six bytes; an adapter without one (loopback on some platforms) gets zeros.
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                Array.Resize(ref mac, Math.Max(mac.Length, 6));
                foreach (UnicastIPAddressInformation address in properties.UnicastAddresses)
                {
                    if (address.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    IPAddress mask = address.IPv4Mask ?? IPAddress.Broadcast;
                    TCPIPNetworkInfo info = new TCPIPNetworkInfo(mac, dhcp, address.Address, mask, gateway);
                    NetworkInfoInterfaceData data = new NetworkInfoInterfaceData(IQTCP.MAX_MESSAGE_SIZE, (byte)NETWORK_ID.ANY, info);
                    data.DHCPServerIPAddressList = dhcpServers;
                    adapters.Add(data);
                }
            }
            return adapters;
        }

        /// <summary>
        /// A route to a node at a cost; the lowest cost wins.
        /// </summary>
        public class NodeCostItem
        {
            public ushort nodeId;
            public ushort cost;
            public byte[] guid;

            public NodeCostItem(ushort node, ushort cost, byte[] guid)
            {
                this.nodeId = node;
                this.cost = cost;
                this.guid = guid;
            }
        }

        /// <summary>
        /// The application's connection to the router: it sends frames through the router and
        /// takes the frames queued for the application. Index 0 is the application's node.
        /// </summary>
        public class GUIConnection
        {
            private readonly Router _router;
            private readonly ushort[] _nodes;
            private readonly BlockingCollection<IQFRAME> _inbound = new BlockingCollection<IQFRAME>();

            public GUIConnection(Router router, ushort[] nodes)
            {
                _router = router;
                _nodes = nodes;
            }

            public ushort this[int index]
            {
                get { return _nodes[index]; }
            }

            internal Router Router
            {
                get { return _router; }
            }

            public bool SendFrame(IQFRAME frame)
            {
                return _router.RouteOutbound(frame);
            }

            internal void Put(IQFRAME frame)
            {
                _inbound.Add(frame);
            }

            /// <summary>
            /// The next frame for the application, or null when none comes within the timeout.
            /// </summary>
            public IQFRAME GetFrame(int timeoutMs)
            {
                IQFRAME frame;
                return _inbound.TryTake(out frame, timeoutMs) ? frame : null;
            }
        }
    }
}
