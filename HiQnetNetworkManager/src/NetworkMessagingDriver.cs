/*
 * Acts as the program's single bridge between a device network router/messaging stack and the rest
 * of the application, which it reaches through an event aggregator. Startup assigns message and
 * router handlers, opens a TCP connection for each chosen local adapter, pairs each one with a UDP
 * transport, and reports DHCP details for the first adapter. Incoming discovery, hello and
 * attribute messages drive a fixed exchange: answer the discovery, add a route, start a session,
 * read the device's attributes, subscribe to it, then ask for its network info. Each result is
 * published as a message. Router callbacks are moved onto the dispatcher of the thread that built
 * the instance. Shutdown says goodbye to every node and undoes the setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Threading;
using Caliburn.Micro;
using EventLog;
using Foundation;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;
using Application = System.Windows.Forms.Application;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Singleton driver that owns the router and messaging objects, turns their callbacks into
    /// aggregator messages, and handles aggregator requests for network info, locate, refresh and
    /// periodic discovery. It also implements ISynchronizeInvoke so the networking code can post
    /// work back to the thread that created it.
    /// </summary>
    public class NetworkMessagingDriver : INetworkMessagingDriver, ITCPConnectionStatus, IApplyDeviceEdits,
        ISynchronizeInvoke, IHandle<RequestNetworkInfoMessage>, IHandle<SendLocateToDeviceMessage>, IHandle<RefreshDeviceMessage>,
        IHandle<PulseMessage>
    {
        /// <summary>
        /// Passed to _messaging.Start when networking starts; its unit is whatever the messaging
        /// layer uses.
        /// </summary>
        private const int METER_SUBSCRIPTION_RATE = 50;
        /// <summary>
        /// Node address used for broadcast sends: goodbyes, periodic discovery, non-guaranteed
        /// network-info replies, and set-address or reset messages sent to every node.
        /// </summary>
        private const ushort MULTICAST_NODE_ID = 65535;
        /// <summary>
        /// Port passed to the router for every outgoing TCP connection, at startup and on
        /// reconnect.
        /// </summary>
        private const ushort HIQNET_SOCKET = 3804;
        /// <summary>
        /// Subscription type used only when the device's class name matches one of the specific
        /// substrings checked in _messaging_ReceiveGetAttributesInfo; all other devices get
        /// SUBSCRIPTION_TYPE_PROTOCOL.
        /// </summary>
        private const byte SUBSCRIPTION_TYPE_LEVEL_METER = 1;
        private const byte SUBSCRIPTION_TYPE_PROTOCOL = 4;
        private const ushort SUBSCRIPTION_UID_UNKNOWN = 0;

        /// <summary>
        /// Attribute IDs as plain ushorts, so they can be used as switch cases against both raw
        /// request IDs and ATTRIB_DATA.ID values.
        /// </summary>
        private static class ATTRIBUTES
        {
            public const ushort AVS_CLASS = 0;
            public const ushort NAME = 1;
            public const ushort SERIAL = 3;
            public const ushort VERSION = 4;
            /// <summary>
            /// Answered with an empty byte array when a peer asks this node for it.
            /// </summary>
            public const ushort ADMIN_PASSWORD = 17;
            public const ushort CONFIG_STATE = 22;
            public const ushort DEVICE_STATE = 23;
            /// <summary>
            /// VENUE_DATA and VENUE_POSITION are only requested from devices, in
            /// SendVenueDataGetAttributes; this node never answers them.
            /// </summary>
            public const ushort VENUE_DATA = 24;
            public const ushort VENUE_POSITION = 26;
        }

        /// <summary>
        /// Identity of this node, made fresh for each instance. It is sent as the connection GUID,
        /// answered as the SERIAL attribute, and compared against incoming network-info requests,
        /// so a restarted program shows up as a new node.
        /// </summary>
        private Guid _localGUID = Guid.NewGuid();
        private IRouter _router;
        private IIQMessaging _messaging;
        private IEventAggregator _events;
        private bool _networkingStarted;
        /// <summary>
        /// Adapter addresses given to Startup. Reconnects in AdapterInfo_AdapterListChanged only
        /// reopen adapters in this list.
        /// </summary>
        private IPAddress[] _ipAddresses;
        /// <summary>
        /// Used only to seed the first session number. It also serves as the lock object for
        /// session-number generation.
        /// </summary>
        private Random _rand = new Random();
        private ushort _localHiQnetID;
        /// <summary>
        /// Zero until the first session number is generated. After that, the NextSessionNo setter
        /// keeps it in 1..65534.
        /// </summary>
        private ushort _nextSessionNo;
        /// <summary>
        /// Dispatcher of whichever thread runs the constructor. Router and TCP callbacks are
        /// marshalled onto it, so the instance should be created on the UI thread.
        /// </summary>
        private System.Windows.Threading.Dispatcher _myDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        private static INetworkMessagingDriver _instance;
        private DHCPServer _dhcpServer;

        /// <summary>
        /// Private, so the only ways in are Initialize and MockInstance. A null router or messaging
        /// object is replaced with a real one. A null aggregator is rejected, because every result
        /// is published through it.
        /// </summary>
        private NetworkMessagingDriver(IRouter router, IIQMessaging messaging, IEventAggregator events, ushort localHiQnetID)
        {
            _events = events;
            if (_events == null)
                throw new ArgumentNullException("NetworkMessagingDriver: Event Aggregator Required");
            _router = router;
            // The null check is on the parameter, but the default Router is built before
            // messaging, because the default IQMessaging needs a GUI connection opened on that
            // router.
            if (router == null)
                _router = new Router(null);
            _messaging = messaging;
            _localHiQnetID = localHiQnetID;
            if (_messaging == null)
                _messaging = new IQMessaging(this, _router.OpenGUIConnectionNoRouterThreadStart(_localHiQnetID, _localGUID.ToByteArray()));

            // Sets static state: the adapter-watching code uses this instance to marshal its
            // callbacks, so a later instance overwrites it.
            AdapterInfo._Synchronizer = this;

            // Registers for the four IHandle<> message types declared on the class.
            _events.Subscribe(this);
        }

        /// <summary>
        /// Throws rather than returning null, so any use before Initialize or MockInstance fails at
        /// once with an explicit message.
        /// </summary>
        public static INetworkMessagingDriver Instance
        {
            get
            {
                if (_instance == null)
                    throw new UninitializedException("Instance: NetworkMessagingDriver.Initialize() never called");
                return _instance;
            }
        }

        /// <summary>
        /// Only the first call creates the instance. Later calls are ignored, including ones that
        /// pass a different node ID or aggregator.
        /// </summary>
        public static void Initialize(IEventAggregator events, ushort localHiQnetID)
        {
            if (_instance == null)
                _instance = new NetworkMessagingDriver(null, null, events, localHiQnetID);
        }

        /// <summary>
        /// Same first-call-wins rule as Initialize, but lets a test inject its own router and
        /// messaging. If an instance already exists, it is returned unchanged and the given objects
        /// are ignored.
        /// </summary>
        public static INetworkMessagingDriver MockInstance(IRouter router, IIQMessaging messaging, IEventAggregator events, ushort localHiQnetID)
        {
            if (_instance == null)
                _instance = new NetworkMessagingDriver(router, messaging, events, localHiQnetID);
            return _instance;
        }

        /// <summary>
        /// Shuts the current instance down before clearing it, so a new Initialize or MockInstance
        /// can build a fresh one. Calling it when no instance exists does nothing.
        /// </summary>
        public static void DestroyMockInstance()
        {
            if (_instance != null)
            {
                _instance.Shutdown();
                _instance = null;
            }
        }

        /// <summary>
        /// Every message and router handler checks this flag and drops its event when it is false.
        /// Startup sets it before connections open so early callbacks are not lost.
        /// </summary>
        public bool NetworkingStarted
        {
            get
            {
                return _networkingStarted;
            }
            private set
            {
                _networkingStarted = value;
            }
        }

        public ushort LocalHiQnetID
        {
            get
            {
                return _localHiQnetID;
            }
        }

        /// <summary>
        /// Ignored if already started. Steps: start messaging, mark as started, open connections
        /// for each address, then start adapter watching and report DHCP state for the first
        /// address. If opening connections throws, it tears down what was built, clears the flag
        /// and rethrows, leaving the instance ready for another Startup.
        /// </summary>
        public void Startup(IPAddress[] ipAddresses)
        {
            if (NetworkingStarted)
                return;
            _ipAddresses = ipAddresses;
            _messaging.Start(METER_SUBSCRIPTION_RATE);
            // Set before InitNetworkConnections because connection-active and discovery callbacks
            // can arrive while connections are still opening, and the handlers drop anything
            // received while the flag is false.
            NetworkingStarted = true;
            try
            {
                InitNetworkConnections();
            }
            catch (Exception ex)
            {
                // Any error during cleanup is swallowed so the caller sees the original connection
                // failure, not a teardown error.
                try
                {
                    TermNetworkConnections();
                }
                catch
                {
                }
                NetworkingStarted = false;
                throw ex;
            }

            // Adapter-list watching is only wired up for the concrete IQMessaging, so an injected
            // messaging object runs without the background adapter thread.
            if (_messaging is IQMessaging)
            {
                AdapterInfo.AdapterListChanged += AdapterInfo_AdapterListChanged;
                AdapterInfo.StartAdapterListChangedThread();
            }

            // DHCP handling looks at the first adapter address only. A null or empty address list
            // skips it, as does an address that matches no local TCP/IP interface, since
            // GetTCPIPNetworkInfo then returns null.
            if (_ipAddresses != null && _ipAddresses.Length > 0)
            {
                List<IPAddress> dhcpServerIPAddressList = null;
                var tcpNetworkInfo = GetTCPIPNetworkInfo(_ipAddresses[0], ref dhcpServerIPAddressList);
                if (tcpNetworkInfo != null)
                    if (tcpNetworkInfo.UseDHCP)
                    {
                        // When the interface reports DHCP server addresses, one DHCPInfo is
                        // published per server, each with the adapter's subnet mask and a zero
                        // TimeSpan.
                        if (dhcpServerIPAddressList != null && dhcpServerIPAddressList.Count > 0)
                        {
                            var dhcpInfos = new DHCPInfo[dhcpServerIPAddressList.Count];
                            for (var i = 0; i < dhcpServerIPAddressList.Count; i++)
                                dhcpInfos[i] = new DHCPInfo(dhcpServerIPAddressList[i], tcpNetworkInfo.SubnetMask, TimeSpan.Zero);
                            _events.Publish(new DHCPServerMessage
                                {
                                    DhcpInfos = dhcpInfos
                                });
                        }
                        else
                        {
                            // When the adapter uses DHCP but reports no server addresses, the
                            // gateway is published as the only entry, with TimeSpan.MaxValue
                            // instead of zero.
                            _events.Publish(new DHCPServerMessage
                                {
                                    DhcpInfos = new[]
                                        {
                                            new DHCPInfo(tcpNetworkInfo.Gateway, tcpNetworkInfo.SubnetMask, TimeSpan.MaxValue)
                                        }
                                });
                        }
                    }
                    else
                    {
                        // For a statically addressed adapter, nothing is published here. A
                        // DHCPServer object is started to look for servers, and Shutdown stops it.
                        _dhcpServer = new DHCPServer(_events, tcpNetworkInfo);
                        _dhcpServer.StartDetectingDHCPServers();
                    }
            }
        }

        /// <summary>
        /// Scans the local interfaces for the TCP/IP one whose address equals ipAddress and returns
        /// it, or null if none matches. The out list is reset to null first and only filled when
        /// that interface uses DHCP, so callers must null-check it even on success.
        /// </summary>
        private TCPIPNetworkInfo GetTCPIPNetworkInfo(IPAddress ipAddress, ref List<IPAddress> dhcpServerIPAddressList)
        {
            dhcpServerIPAddressList = null;

            foreach (NetworkInfoInterfaceData netInfo in Router.GetNetworkInterfaceData())
            {
                var tcpNetInfo = netInfo.NetInfo as TCPIPNetworkInfo;
                if (tcpNetInfo != null && tcpNetInfo.IPAddr.Equals(ipAddress))
                {
                    if (tcpNetInfo.UseDHCP)
                        dhcpServerIPAddressList = netInfo.DHCPServerIPAddressList;

                    return tcpNetInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing unless started. It stops DHCP detection and adapter watching, sends Goodbye
        /// to every node the router knows and then to the broadcast address, and tears down
        /// connections. Goodbyes go out before TermNetworkConnections because that stops messaging.
        /// </summary>
        public void Shutdown()
        {
            if (!NetworkingStarted)
                return;
            if (_dhcpServer != null)
            {
                _dhcpServer.StopDetectingDHCPServers();
                _dhcpServer = null;
            }
            if (_messaging is IQMessaging)
            {
                AdapterInfo.StopAdapterListChangedThread();
                AdapterInfo.AdapterListChanged -= AdapterInfo_AdapterListChanged;
            }
            foreach (ushort nodeId in _router.AllNodeIDs)
                _messaging.SendGoodbye(new IQNetAddress(nodeId));
            _messaging.SendGoodbye(new IQNetAddress(MULTICAST_NODE_ID));
            TermNetworkConnections();

            NetworkingStarted = false;
        }

        /// <summary>
        /// Asks the first IQTCP connection found in the router's list and returns its answer for
        /// node p. Any later IQTCP connections are not consulted. Returns false when there is none.
        /// </summary>
        public bool TCPConnectionMade(ushort p)
        {
            // The router's connection list is locked the same way everywhere in this class, so
            // scans do not run while connections are being added.
            lock (_router.Connections)
            {
                foreach (IConnectionItem item in _router.Connections)
                {
                    if (item.isProtocolIQTCP)
                    {
                        var proto = item._Protocol as IQTCP;
                        return proto.TCPConnectionMade(p);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Runs in reverse of setup. Messaging is stopped and unhooked before the router closes its
        /// connections, so no message handler runs against half-closed connections. Router handlers
        /// are unhooked last.
        /// </summary>
        private void TermNetworkConnections()
        {
            _messaging.Stop();
            DeassignMessagingDelegates();
            _router.CloseAllConnections();
            DeassignRouterDelegates();
        }

        private void AssignRouterDelegates()
        {
            _router.NetworkConnectionActive += _router_NetworkConnectionActive;
            _router.NetworkConnectionInactive += _router_NetworkConnectionInactive;
            _router.NetworkNodeAddressConflict += _router_NetworkNodeAddressConflict;
        }

        /// <summary>
        /// ReceiveDiscoFailSafe shares the ReceiveDisco handler, so both kinds of discovery get the
        /// same reply and route handling. DeassignMessagingDelegates must mirror this list exactly,
        /// or handlers would stay attached across restarts.
        /// </summary>
        private void AssignMessagingDelegates()
        {
            _messaging.ReceiveGetAttributesInfo += _messaging_ReceiveGetAttributesInfo;
            _messaging.ReceiveGetAttributes += _messaging_ReceiveGetAttributes;
            _messaging.ReceiveDisco += _messaging_ReceiveDisco;
            _messaging.ReceiveDiscoInfo += _messaging_ReceiveDiscoInfo;
            _messaging.ReceiveDiscoFailSafe += _messaging_ReceiveDisco;
            _messaging.ReceiveHelloQuery += _messaging_ReceiveHelloQuery;
            _messaging.ReceiveHelloInfo += _messaging_ReceiveHelloInfo;
            _messaging.ReceiveHelloError += _messaging_ReceiveHelloError;
            _messaging.ReceiveGoodbye += _messaging_ReceiveGoodbye;
            _messaging.ReceiveGetNetworkInfoRequest += _messaging_ReceiveGetNetworkInfoRequest;
            _messaging.ReceiveGetNetworkInfo += _messaging_ReceiveGetNetworkInfo;
        }

        private void DeassignRouterDelegates()
        {
            _router.NetworkConnectionActive -= _router_NetworkConnectionActive;
            _router.NetworkConnectionInactive -= _router_NetworkConnectionInactive;
            _router.NetworkNodeAddressConflict -= _router_NetworkNodeAddressConflict;
        }

        private void DeassignMessagingDelegates()
        {
            _messaging.ReceiveGetAttributesInfo -= _messaging_ReceiveGetAttributesInfo;
            _messaging.ReceiveGetAttributes -= _messaging_ReceiveGetAttributes;
            _messaging.ReceiveDisco -= _messaging_ReceiveDisco;
            _messaging.ReceiveDiscoInfo -= _messaging_ReceiveDiscoInfo;
            _messaging.ReceiveDiscoFailSafe -= _messaging_ReceiveDisco;
            _messaging.ReceiveHelloQuery -= _messaging_ReceiveHelloQuery;
            _messaging.ReceiveHelloInfo -= _messaging_ReceiveHelloInfo;
            _messaging.ReceiveHelloError -= _messaging_ReceiveHelloError;
            _messaging.ReceiveGoodbye -= _messaging_ReceiveGoodbye;
            _messaging.ReceiveGetNetworkInfoRequest -= _messaging_ReceiveGetNetworkInfoRequest;
            _messaging.ReceiveGetNetworkInfo -= _messaging_ReceiveGetNetworkInfo;
        }

        /// <summary>
        /// For each address: open a TCP connection, and fail the whole startup on the first error.
        /// Then find the IQTCP protocol the router made for that adapter, hook its established
        /// event, and add a UDP transport that wraps it. Handlers are assigned first so no event
        /// from a new connection is missed.
        /// </summary>
        private void InitNetworkConnections()
        {
            AssignRouterDelegates();
            AssignMessagingDelegates();
            foreach (IPAddress ipAddress in _ipAddresses)
            {
                Exception ex = SafeOpenTCPConnection(ipAddress);
                if (ex != null)
                    throw ex;
                Protocol p = RouterFindIQTCPProtocol(ipAddress);
                if (p != null)
                {
                    var iqtcpProto = p as IQTCP;
                    if (iqtcpProto != null)
                        iqtcpProto.TCPConnectionEstablished +=
                            iqtcpProto_TCPConnectionEstablished;
                    AddUDPTransportToIQTCPConnection(p);
                }
            }
        }

        /// <summary>
        /// Matches by comparing the adapter address string with ipAddress.ToString(). Returns the
        /// first IQTCP protocol found, or null.
        /// </summary>
        private Protocol RouterFindIQTCPProtocol(IPAddress ipAddress)
        {
            Protocol returnVal = null;
            lock (_router.Connections)
            {
                foreach (IConnectionItem item in _router.Connections)
                {
                    if (item.isProtocolIQTCP && item.adapterIPAddress.Equals(ipAddress.ToString()))
                    {
                        returnVal = item._Protocol;
                        break;
                    }
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Opens a fresh router connection slot and gives it a UDPTransport built over the TCP
        /// protocol. The lock keeps the new index valid between OpenConnection and the indexer.
        /// </summary>
        private void AddUDPTransportToIQTCPConnection(Protocol tcpProto)
        {
            lock (_router.Connections)
            {
                int connectionNum = _router.OpenConnection();
                var connItem = (IConnectionItem)_router.Connections[connectionNum];
                connItem._Protocol = new UDPTransport(tcpProto);
            }
        }

        /// <summary>
        /// Adds a route for node to every UDP transport connection, but only if no UDP transport
        /// has a route for it yet. The cost is raised by 1000, so a device with cost 2 gets a route
        /// cost of 1002. Returns true only if a route was added, which is how the discovery handler
        /// knows a device is new.
        /// </summary>
        private bool AddRouteForUDPTransport(ushort node, byte cost, GUID_BLOCK_TYPE guid)
        {
            var returnValue = false;
            lock (_router.Connections)
            {
                // The existence check and the add happen under the same lock, so two discovery
                // replies for one node cannot both add a route.
                if (!DoesUDPTransportRouteExist(node))
                {
                    foreach (IConnectionItem item in _router.Connections)
                    {
                        if (item != null && item._Protocol is UDPTransport)
                        {
                            var newItem = new Router.NodeCostItem(node, (ushort)(cost + 1000), guid.Guid);
                            item.NodeCostItemList.Add(newItem);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// True if any UDP transport connection already lists node in its node-cost list. Null
        /// slots in the connection list are skipped.
        /// </summary>
        private bool DoesUDPTransportRouteExist(ushort node)
        {
            lock (_router.Connections)
            {
                foreach (IConnectionItem item in _router.Connections)
                {
                    if (item != null && item._Protocol is UDPTransport)
                    {
                        foreach (Router.NodeCostItem nodeItem in item.NodeCostItemList)
                        {
                            if (nodeItem.nodeId == node)
                                return true;
                        }
                    }
                } 
            }
            return false;
        }

        /// <summary>
        /// The router reports failure either by returning an Exception or by throwing one. Both
        /// cases come back as a returned value, with null meaning the connection opened.
        /// </summary>
        private Exception SafeOpenTCPConnection(IPAddress ipAddress)
        {
            Exception exRV = null;
            try
            {
                // Connects from the adapter address to the fixed port under the local node ID and
                // GUID. The remaining arguments are passed as given.
                exRV = _router.OpenTCPConnection(ipAddress.ToString(), HIQNET_SOCKET, _localHiQnetID, true, 20000, _localGUID.ToByteArray());
            }
            catch (Exception ex)
            {
                exRV = ex;
            }

            return exRV;
        }

        private ushort NextSessionNo
        {
            get
            {
                return _nextSessionNo;
            }
            // The setter handles wrap-around: 0 and 65535 both become 1. So incrementing from
            // 65534 gives 1, and 0 is never stored once a number has been set.
            set
            {
                if (value == 0 || value >= ushort.MaxValue)
                    _nextSessionNo = 1;
                else
                    _nextSessionNo = value;
            }
        }

        /// <summary>
        /// On the first call it seeds from a random value in 1..65533, because Random.Next excludes
        /// its upper bound. It then returns the current value and increments it through the setter.
        /// Example: if the current value is 65534, that value is returned and the next becomes 1.
        /// Numbers therefore stay in 1..65534, and zero, which means no session, is never returned.
        /// </summary>
        private ushort GenerateSessionNo()
        {
            lock (_rand)
            {
                if (NextSessionNo == 0)
                    NextSessionNo = (ushort)_rand.Next(1, ushort.MaxValue - 1);
                return NextSessionNo++;
            }
        }

        /// <summary>
        /// Reuses the local session number the router already has for this connection. If it has
        /// none (zero), it makes one and stores it before sending Hello. The guid parameter is
        /// accepted but not used.
        /// </summary>
        private void SendStartSessionCommand(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            ushort localSessionNo = 0;
            // Lock on this so the read, generate and store of a session number cannot interleave
            // with the same steps in _messaging_ReceiveHelloQuery.
            lock (this)
            {
                localSessionNo = _router.Sessions.GetLocalSessionNo(ConnectionNum, true);
                if (localSessionNo == 0)
                {
                    localSessionNo = GenerateSessionNo();
                    _router.Sessions.SetLocalSessionNo(ConnectionNum, localSessionNo);
                }
            }
            _messaging.SendHello(new IQNetAddress(ConnectionNum), localSessionNo);
        }

        /// <summary>
        /// Asks nodeAddress for the network info of the device with this GUID. Replies arrive in
        /// _messaging_ReceiveGetNetworkInfo.
        /// </summary>
        private void SendStartupGetNetworkInfo(ushort nodeAddress, GUID_BLOCK_TYPE guid)
        {
            _messaging.SendGetNetworkInfoRequest(guid, new IQNetAddress(nodeAddress), new IQNetAddress(_localHiQnetID), 0);
        }

        /// <summary>
        /// Asks a device for its class, name, admin password, config state, version, serial and
        /// device state. The reply goes to _messaging_ReceiveGetAttributesInfo, which drives the
        /// next steps.
        /// </summary>
        private void SendStartupGetAttrProtocol(ushort nodeAddress)
        {
            var dest = new IQNetAddress(nodeAddress);
            var src = new IQNetAddress(_localHiQnetID);
            var attrs = new ushort[] { ATTRIBUTES.AVS_CLASS, ATTRIBUTES.NAME, ATTRIBUTES.ADMIN_PASSWORD, ATTRIBUTES.CONFIG_STATE, ATTRIBUTES.VERSION, ATTRIBUTES.SERIAL, ATTRIBUTES.DEVICE_STATE };
            _messaging.SendGetAttributes(attrs, dest, src, 0);
        }

        /// <summary>
        /// Second attribute request, sent only to devices whose class name does not contain the
        /// substrings excluded in _messaging_ReceiveGetAttributesInfo.
        /// </summary>
        private void SendVenueDataGetAttributes(ushort nodeAddress)
        {
            var dest = new IQNetAddress(nodeAddress);
            var src = new IQNetAddress(_localHiQnetID);
            var attrs = new ushort[] { ATTRIBUTES.VENUE_DATA, ATTRIBUTES.VENUE_POSITION };
            _messaging.SendGetAttributes(attrs, dest, src, 0);
        }

        /// <summary>
        /// Sends the user's edits to a device unless it is locked. The name and venue changes go as
        /// set-attribute messages. Address changes, or a random node ID, go as set-address messages
        /// sent both to the device and to the broadcast address. Any exception is logged rather
        /// than thrown, so a bad address string only ends the edit that raised it.
        /// </summary>
        public void ApplyDeviceEdits(IDeviceModel device)
        {
            if (device.IsLocked)
                return;
            try
            {
                if (device.IsDirtyDeviceName || device.IsDirtyVenueData)
                {
                    // One slot for the name and three for venue data. Example: with both dirty,
                    // the array holds 4 entries, and i ends at 4.
                    var numAttribs = (device.IsDirtyDeviceName ? 1 : 0) + (device.IsDirtyVenueData ? 3 : 0);
                    var attributes = new ATTRIB_DATA[numAttribs];
                    var i = 0;
                    if (device.IsDirtyDeviceName)
                        attributes[i++] = new ATTRIB_DATA(eNmAttributes.NM_NAME,
                                                          eSvValueTypes.eSV_String, device.DeviceName);
                    if (device.IsDirtyVenueData)
                    {
                        // Venue edits write an empty container with position 0, so the venue
                        // settings being written are reset to empty rather than set to the device
                        // model's data.
                        var venueData = new VenueData { ContainerName = string.Empty, ContainerPositionAttribute = 0 };
                        attributes[i++] = new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_DATA, eSvValueTypes.eSV_RAW,
                                                          venueData.Serialize());
                        attributes[i++] = new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_POSITION_COUNT,
                                                          eSvValueTypes.eSV_Uint16, (ushort)0);
                        attributes[i++] = new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_POSITION_ACTIVE,
                                                          eSvValueTypes.eSV_Uint16, (ushort)0);
                    }
                    _messaging.SendSetAttributes(
                        attributes,
                        new IQNetAddress(device.NodeID), new IQNetAddress(_localHiQnetID), 0);
                    
                    // Position number and data are sent in a second message, after the first
                    // set-attribute message.
                    if (device.IsDirtyVenueData)
                    {
                        attributes = new ATTRIB_DATA[2];
                        attributes[0] = new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_POSITION_NUMBER,
                                                          eSvValueTypes.eSV_Uint16, (ushort)0);
                        attributes[1] = new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_POSITION_DATA,
                                                          eSvValueTypes.eSV_RAW, new byte[0]);
                        _messaging.SendSetAttributes(
                            attributes,
                            new IQNetAddress(device.NodeID), new IQNetAddress(_localHiQnetID), 0);
                    }
                }

                // Runs if any network field is dirty, or if the device currently has a random node
                // ID, even when nothing else changed.
                if (device.IsDirtyDeviceIPAddress || device.IsDirtySubnetMask || device.IsDirtyDefaultGateway ||
                    device.IsDirtyHiQnetID || device.IsDirtyIsDHCP || (device.IsRandomID == true))
                {
                    TCPIPNetworkInfo netInfo;
                    // AVB devices keep their PTP grandmaster ID from the current network info. All
                    // others get plain TCP/IP info. Both parse the address strings, so a malformed
                    // string throws here and is logged.
                    if (device.NetworkID == (byte) Foundation.Networks.AVB &&
                        device.NetInfo is AVBNetworkInfo)
                    {
                        var macAddress = device.MACAddress.MacAddrBytes;
                        netInfo =
                            new AVBNetworkInfo(
                                macAddress,
                                device.IsDHCP == true,
                                IPAddress.Parse(device.DeviceIPAddress),
                                IPAddress.Parse(device.SubnetMask),
                                IPAddress.Parse(device.DefaultGateway),
                                ((AVBNetworkInfo)device.NetInfo).PTPGrandMasterID);
                    }
                    else
                    {
                        var macAddress = device.MACAddress.MacAddrBytes;
                        netInfo =
                            new TCPIPNetworkInfo(
                                macAddress,
                                device.IsDHCP == true,
                                IPAddress.Parse(device.DeviceIPAddress),
                                IPAddress.Parse(device.SubnetMask),
                                IPAddress.Parse(device.DefaultGateway));
                    }
                    var randomID = device.IsRandomID == true;
                    var destAddress = new IQNetAddress(device.NodeID);
                    // A device still at node 0 cannot be addressed directly, so the direct send
                    // goes to the broadcast address instead.
                    if (destAddress.node == 0)
                        destAddress.node = MULTICAST_NODE_ID;
                    var srcAddress = new IQNetAddress(_localHiQnetID);
                    if (randomID)
                    {
                        // For a random-ID device, the random-ID flag attribute is sent with value
                        // 0 before the address is set.
                        var attributes = new[]
                                             {
                                                 new ATTRIB_DATA(eNmAttributes.NM_NODE_ID_RANDOM, eSvValueTypes.eSV_Bool
                                                                 , (byte)0),
                                             };
                        _messaging.SendSetAttributes(attributes, destAddress, srcAddress, 0);
                    }
                    // The same set-address message goes once to the device and once to the
                    // broadcast address. Both carry the serial number, so a device can still get
                    // it if its current address does not reach it.
                    _messaging.SendSetAddress(
                        device.SerialNumber.ToByteArray(), device.SortableHiQnetID,
                        (NETWORK_ID)netInfo.netType,
                        netInfo,
                        destAddress, srcAddress, 0);
                    _messaging.SendSetAddress(
                        device.SerialNumber.ToByteArray(), device.SortableHiQnetID,
                        (NETWORK_ID)netInfo.netType,
                        netInfo,
                        new IQNetAddress(MULTICAST_NODE_ID), srcAddress, 0);
                }
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "ApplyDeviceEdits", ex.ToString());
            }
        }

        /// <summary>
        /// Runs when the adapter list changes, and only after Startup has hooked it. It publishes
        /// the change, then reopens the TCP connection for any local TCP/IP interface that has a
        /// real address, was one of the Startup addresses, and has no IQTCP connection. Failures
        /// are logged and do not throw.
        /// </summary>
        private void AdapterInfo_AdapterListChanged()
        {
            try
            {
                if (!NetworkingStarted)
                    return;
                _events.Publish(new AdapterListChangedMessage());
                var netInfoList = Router.GetNetworkInterfaceData();
                foreach (NetworkInfoInterfaceData netInfo in netInfoList)
                {
                    var tcpNetInfo = netInfo.NetInfo as TCPIPNetworkInfo;
                    // Interfaces still reporting IPAddress.Any have no address yet and are
                    // skipped.
                    if (tcpNetInfo != null && !tcpNetInfo.IPAddr.Equals(IPAddress.Any))
                    {
                        bool connectionExists = false;
                        lock (_router.Connections)
                            foreach (ConnectionItem connectionItem in _router.Connections)
                                if (connectionItem != null && connectionItem.isProtocolIQTCP &&
                                    connectionItem.adapterIPAddress == tcpNetInfo.IPAddr.ToString())
                                {
                                    connectionExists = true;
                                    break;
                                }

                        if (!connectionExists)
                        {
                            bool connectionShouldExist = false;
                            // Adapters that were not chosen at Startup are never connected here,
                            // even if they have an address.
                            foreach (IPAddress adapterIP in _ipAddresses)
                            {
                                if(adapterIP.Equals(tcpNetInfo.IPAddr))
                                {
                                    connectionShouldExist = true;
                                    break;
                                }
                            }

                            if(connectionShouldExist)
                            {
                                Exception ex = SafeOpenTCPConnection(tcpNetInfo.IPAddr);
                                if (ex != null)
                                {
                                    TeltaNexLog.Log(_localHiQnetID, logType.StandardEntry, logCategory.commsCategory, logPriority.mediumPriority, DateTime.Now, "Network failure", ex.ToString());
                                }
                                else
                                {
                                    // The reopened connection is set up as at Startup.
                                    Protocol p = RouterFindIQTCPProtocol(tcpNetInfo.IPAddr);
                                    if (p != null)
                                    {
                                        var iqtcpProto = p as IQTCP;
                                        if (iqtcpProto != null)
                                            iqtcpProto.TCPConnectionEstablished +=
                                                iqtcpProto_TCPConnectionEstablished;
                                        AddUDPTransportToIQTCPConnection(p);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "AdapterInfo_AdapterListChanged", ex.ToString());
            }
        }

        /// <summary>
        /// Raised by an IQTCP protocol when a TCP peer connects. Off the dispatcher thread it posts
        /// itself back and returns true at once. On the dispatcher it publishes the event. The cost
        /// is narrowed to a byte, so values above 255 wrap.
        /// </summary>
        private bool iqtcpProto_TCPConnectionEstablished(Protocol proto, ushort nodeId, ushort cost, byte[] guid)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new IQTCP.ConnectionActiveHandler(iqtcpProto_TCPConnectionEstablished), new object[] { proto, nodeId, cost, guid });
                return true;
            }
            _events.Publish(new TCPConnectionEstablishedMessage { NodeID = nodeId, Cost = (byte)cost, Guid = new GUID_BLOCK_TYPE(guid) });
            return true;
        }

        /// <summary>
        /// Router callback that marshals to the dispatcher thread. It then publishes the new route
        /// and starts a session with that connection's node by sending Hello.
        /// </summary>
        private void _router_NetworkConnectionActive(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Router.NetworkConnectionActiveHandler(_router_NetworkConnectionActive), new object[] { ConnectionNum, guid });
                return;
            }

            if (!NetworkingStarted)
                return;
            try
            {
                _events.Publish(new RouteAddedMessage { NodeID = ConnectionNum, Guid = guid });
                SendStartSessionCommand(ConnectionNum, guid);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_router_NetworkConnectionActive", ex.ToString());
            }
        }

        /// <summary>
        /// Marshals to the dispatcher and publishes the route removal. Sessions are not cleared
        /// here.
        /// </summary>
        private void _router_NetworkConnectionInactive(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Router.NetworkConnectionInactiveHandler(_router_NetworkConnectionInactive), new object[] { ConnectionNum, guid });
                return;
            }

            if (!NetworkingStarted)
                return;
            try
            {
                _events.Publish(new RouteRemovedMessage { NodeID = ConnectionNum, Guid = guid });
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_router_NetworkConnectionInactive", ex.ToString());
            }
        }

        /// <summary>
        /// Marshals to the dispatcher and publishes that another node claims the given address.
        /// </summary>
        private void _router_NetworkNodeAddressConflict(ushort Address)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Router.NetworkNodeAddressConflictHandler(_router_NetworkNodeAddressConflict), new object[] { Address });
                return;
            }

            if (!NetworkingStarted)
                return;
            try
            {
                _events.Publish(new NodeAddressConflictMessage { NodeID = Address });
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_router_NetworkNodeAddressConflict", ex.ToString());
            }
        }

        /// <summary>
        /// Publishes the device's interface data from the reply, then sends a discovery message
        /// straight to the replying node. These messaging handlers, unlike the router ones, are not
        /// marshalled, so they run on whatever thread the messaging layer uses.
        /// </summary>
        private void _messaging_ReceiveGetNetworkInfo(GUID_BLOCK_TYPE guid, System.Collections.ArrayList networkInfoData, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                // ArrayList.ToArray with a type throws if any element is not
                // NetworkInfoInterfaceData; that is caught and logged below.
                _events.Publish(new NetworkInfoMessage { Guid = guid, NetworkInfoData = (NetworkInfoInterfaceData[])networkInfoData.ToArray(typeof(NetworkInfoInterfaceData)), Src = src });
                _messaging.SendDisco(new IQNetAddress(src.node), Router.REQUESTED_KEEP_ALIVE_RATE);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveGetNetworkInfo", ex.ToString());
            }
        }

        /// <summary>
        /// Only responds to queries for its own GUID.
        /// </summary>
        private void _messaging_ReceiveGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                // The request carries a target GUID, so requests meant for other devices are
                // ignored, even when they arrive by broadcast.
                if (!Guid.Equals(new GUID_BLOCK_TYPE(_localGUID.ToByteArray())))
                    return;

                // A request without the guaranteed flag is answered by broadcast. A guaranteed one
                // is answered straight to the sender.
                if (!(IQMessaging.IsGUARANTEED(Flags)))
                    _messaging.SendGetNetworkInfo(Guid, Router.GetNetworkInterfaceData(), new IQNetAddress(MULTICAST_NODE_ID));
                else
                    _messaging.SendGetNetworkInfo(Guid, Router.GetNetworkInterfaceData(), Src);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveGetNetworkInfoRequest", ex.ToString());
            }
        }

        private void _messaging_ReceiveGoodbye(IQNetAddress Dest, IQNetAddress src, ushort Flags)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                _events.Publish(new GoodbyeMessage { Src = src });
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveGoodbye", ex.ToString());
            }
        }

        /// <summary>
        /// Hello was refused, so the session for that node is dropped. The attribute request is
        /// still sent, so device discovery goes on without a session.
        /// </summary>
        private void _messaging_ReceiveHelloError(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            if (!NetworkingStarted)
                return;
            _router.Sessions.RemoveSession(src.node);
            SendStartupGetAttrProtocol(src.node);
        }

        /// <summary>
        /// Reply to our Hello: record the peer's session number and flag mask, then start the
        /// attribute exchange.
        /// </summary>
        private void _messaging_ReceiveHelloInfo(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            if (!NetworkingStarted)
                return;
            _router.Sessions.SetRemoteSessionNo(src.node, sessionNo);
            _router.Sessions.SetRemoteFlagMask(src.node, flagMask);
            SendStartupGetAttrProtocol(src.node);
        }

        /// <summary>
        /// A peer started the session. Reuse or make our own session number under the same lock
        /// used in SendStartSessionCommand, store the peer's number and mask, answer with both
        /// numbers, then request attributes.
        /// </summary>
        private void _messaging_ReceiveHelloQuery(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            if (!NetworkingStarted)
                return;
            ushort localSessionNo = 0;
            lock (this)
            {
                localSessionNo = _router.Sessions.GetLocalSessionNo(src.node, true);
                if (localSessionNo == 0)
                {
                    localSessionNo = GenerateSessionNo();
                    _router.Sessions.SetLocalSessionNo(src.node, localSessionNo);
                }
            }
            _router.Sessions.SetRemoteSessionNo(src.node, sessionNo);
            _router.Sessions.SetRemoteFlagMask(src.node, flagMask);
            _messaging.SendHelloInfo(src, localSessionNo, sessionNo);
            SendStartupGetAttrProtocol(src.node);
        }

        /// <summary>
        /// Publishes the discovery info every time, but requests attributes only when
        /// AddRouteForUDPTransport added a new route. A node that already has a route is not
        /// queried again on each repeat discovery.
        /// </summary>
        private void _messaging_ReceiveDiscoInfo(ushort node, byte cost, GUID_BLOCK_TYPE guid, uint maxMessageSize, byte gNetworkID, IQNetAddress dest, IQNetAddress src, ushort flags, INetInfo netInfo)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                _events.Publish(new DiscoInfoMessage { Node = node, Cost = cost, Guid = guid, MaxMessageSize = maxMessageSize, NetworkID = gNetworkID, Src = src, NetInfo = netInfo });
                if (AddRouteForUDPTransport(node, cost, guid))
                {
                    SendStartupGetAttrProtocol(node);
                }
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveDiscoInfo", ex.ToString());
            }
        }

        /// <summary>
        /// Answers a discovery (or fail-safe discovery) with our own discovery info, then handles
        /// the message as if it were discovery info, so route setup and attribute requests follow
        /// the same path.
        /// </summary>
        private void _messaging_ReceiveDisco(ushort Node, byte Cost, GUID_BLOCK_TYPE Guid, uint MaxMessageSize, byte gNetworkID, IQNetAddress Dest, IQNetAddress Src, ushort Flags, INetInfo netInfo)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                _messaging.SendDiscoInfo(new IQNetAddress(Node), Router.REQUESTED_KEEP_ALIVE_RATE);
                _messaging_ReceiveDiscoInfo(Node, Cost, Guid, MaxMessageSize, gNetworkID, Dest, Src, Flags, netInfo);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveDisco", ex.ToString());
            }
        }

        private void _messaging_ReceiveGetAttributes(ushort[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                // Only answers requests addressed to this node itself, with virtual device and
                // object both zero. Anything else is ignored.
                if (Dest.node != _localHiQnetID || Dest.vd != 0 || Dest.obj != 0)
                    return;
                var attrs = new System.Collections.ArrayList();
                foreach (var attr in Attributes)
                {
                    // Attribute IDs not listed here are left out of the reply without error, so
                    // the reply can have fewer entries than the request.
                    switch (attr)
                    {
                        case ATTRIBUTES.AVS_CLASS:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_String, Foundation.TeltaNexStrings.APP_NAME));
                            break;
                        case ATTRIBUTES.NAME:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_String, Environment.MachineName));
                            break;
                        case ATTRIBUTES.ADMIN_PASSWORD:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_RAW, new byte[0]));
                            break;
                        case ATTRIBUTES.SERIAL:
                            // The local GUID is sent as the serial number, which is how other
                            // nodes identify this one.
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_RAW, _localGUID.ToByteArray()));
                            break;
                        case ATTRIBUTES.CONFIG_STATE:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_RAW, new byte[0]));
                            break;
                        case ATTRIBUTES.VERSION:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_String, Application.ProductVersion));
                            break;
                        case ATTRIBUTES.DEVICE_STATE:
                            attrs.Add(new ATTRIB_DATA((eNmAttributes)attr, eSvValueTypes.eSV_Uint32, (uint)0));
                            break;
                    }
                }
                var at = new ATTRIB_DATA[attrs.Count];
                for (var i = 0; i < attrs.Count; i++)
                    at[i] = (ATTRIB_DATA)attrs[i];
                // The reply goes back to the sender with source and destination swapped from the
                // request, and is marked guaranteed.
                _messaging.SendGetAttributesInfo(at, Src, Dest, FLAGS.IQMSGFLAG_GUARANTEED);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveGetAttributes", ex.ToString());
            }
        }

        /// <summary>
        /// Gathers a device's attribute reply into one AttributesMessage, with a Set flag for each
        /// field found. It then picks follow-up requests: venue data and a subscription based on
        /// the class name, and network info once a serial number is known. Replies from sub-objects
        /// (vd or obj not zero) and null lists are ignored.
        /// </summary>
        private void _messaging_ReceiveGetAttributesInfo(ATTRIB_DATA[] attributes, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            if (!NetworkingStarted)
                return;
            try
            {
                if (src.vd != 0 || src.obj != 0)
                    return;
                if (attributes == null)
                    return;
                GUID_BLOCK_TYPE guid = null;
                AttributesMessage msg = new AttributesMessage { Attributes = attributes, Src = src };
                foreach (ATTRIB_DATA attrib in attributes)
                {
                    switch (attrib.ID)
                    {
                        case ATTRIBUTES.AVS_CLASS:
                            msg.ClassName = attrib.Val as string;
                            msg.ClassNameSet = true;
                            break;
                        case ATTRIBUTES.NAME:
                            msg.Name = attrib.Val as string;
                            msg.NameSet = true;
                            break;
                        case ATTRIBUTES.ADMIN_PASSWORD:
                            msg.AdminPassword = attrib.Val as byte[];
                            msg.AdminPasswordSet = true;
                            break;
                        case ATTRIBUTES.CONFIG_STATE:
                            msg.ConfigState = attrib.Val as byte[];
                            msg.ConfigStateSet = true;
                            break;
                        case ATTRIBUTES.VERSION:
                            msg.SoftwareVersion = attrib.Val as string;
                            msg.SoftwareVersionSet = true;
                            break;
                        case ATTRIBUTES.SERIAL:
                            // Only a byte-array serial is taken. It becomes the Guid, and also the
                            // GUID block later used to ask the device for its network info.
                            if (attrib.Val is byte[])
                            {
                                msg.SerialNumber = new Guid(attrib.Val as byte[]);
                                msg.SerialNumberSet = true;
                                guid = new GUID_BLOCK_TYPE(msg.SerialNumber.ToByteArray());
                            }
                            break;
                        case ATTRIBUTES.DEVICE_STATE:
                            // Unboxing casts. A DEVICE_STATE or VENUE_POSITION value of another
                            // type throws, which drops the whole message into the log below.
                            msg.DeviceState = (uint)(attrib.Val);
                            msg.DeviceStateSet = true;
                            break;
                        case ATTRIBUTES.VENUE_DATA:
                            var venueData = new VenueData();
                            venueData.Deserialize(attrib.Val as byte[]);
                            msg.ContainerName = venueData.ContainerName;
                            msg.ContainerNameSet = true;
                            break;
                        case ATTRIBUTES.VENUE_POSITION:
                            msg.ContainerPosition = (ushort)attrib.Val;
                            msg.ContainerPositionSet = true;
                            break;
                    }
                }
                // Follow-up requests depend on the class name, so a reply without AVS_CLASS (such
                // as the venue-data reply) triggers no further sends and is only published.
                if (msg.ClassNameSet)
                {
                    // Venue data is requested from every class except those containing the two
                    // excluded substrings.
                    if (!msg.ClassName.Contains(" DriveRack") && !msg.ClassName.Contains("AKG") )
                        SendVenueDataGetAttributes(src.node);
                    // Classes matching any of these four substring tests get a level-meter
                    // subscription. All others get the protocol subscription. Both subscribe to
                    // the whole device at virtual device 0.
                    if (msg.ClassName.Contains(" DriveRack") || msg.ClassName.Contains("AKG") || 
                        msg.ClassName.StartsWith("Crown ") || msg.ClassName.StartsWith("JBL ") )
                    {
                        _messaging.SendSvSubscribeAll(new IQNetAddress(_localHiQnetID), SUBSCRIPTION_TYPE_LEVEL_METER,
                                                      SUBSCRIPTION_UID_UNKNOWN, false, new IQNetAddress(src.node, 0), new IQNetAddress(_localHiQnetID), 0);
                    }
                    else
                    {
                        _messaging.SendSvSubscribeAll(new IQNetAddress(_localHiQnetID), SUBSCRIPTION_TYPE_PROTOCOL,
                                                      SUBSCRIPTION_UID_UNKNOWN, false, new IQNetAddress(src.node, 0), new IQNetAddress(_localHiQnetID), 0);
                    }
                }
                // Published before the network-info request, so subscribers see the attributes
                // before any network info reply.
                _events.Publish(msg);
                if (guid != null)
                {
                    SendStartupGetNetworkInfo(src.node, guid);
                }
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "_messaging_ReceiveGetAttributesInfo", ex.ToString());
            }
        }

        /// <summary>
        /// Lets other parts of the program request a device's network info again, using the node
        /// and GUID they give.
        /// </summary>
        public void Handle(RequestNetworkInfoMessage message)
        {
            SendStartupGetNetworkInfo(message.NodeID, message.Guid);
        }

        public void Handle(SendLocateToDeviceMessage message)
        {
            // Sends a locate to the given node, naming the device by its serial number, for the
            // given time in milliseconds.
            _messaging.SendLocate(message.LocateTimeMS, new GUID_BLOCK_TYPE(message.SerialNumber.ToByteArray()), new IQNetAddress(message.HiQnetID), new IQNetAddress(_localHiQnetID), 0);
        }

        /// <summary>
        /// With NodeID 0 the device has no usable address. A reset is broadcast, naming the device
        /// by serial number, but only if it uses a random ID; otherwise nothing is sent. With an
        /// address, it checks the TCP state, then sends discovery and attribute requests to restart
        /// the exchange.
        /// </summary>
        public void Handle(RefreshDeviceMessage message)
        {
            if (message.NodeID == 0)
            {
                if (message.IsRandomID)
                    _messaging.SendReset(new IQNetAddress(MULTICAST_NODE_ID),
                                         new IQNetAddress(_localHiQnetID),
                                         new GUID_BLOCK_TYPE(message.SerialNumber.ToByteArray()), 0);
            }
            else
            {
                CheckStaleTCPIPConnections(message.NodeID, message.SerialNumber);
                _messaging.SendDisco(new IQNetAddress(message.NodeID), Router.REQUESTED_KEEP_ALIVE_RATE);
                SendStartupGetAttrProtocol(message.NodeID);
            }
        }

        /// <summary>
        /// Queries the route count for the node when the first IQTCP connection reports a TCP link
        /// to it. The count is not used, and the method returns false in every case.
        /// </summary>
        private bool CheckStaleTCPIPConnections(ushort nodeID, Guid serialNumber)
        {
            if(TCPConnectionMade(nodeID))
            {
                _router.GetNumRoutes(nodeID);
            }

            return false;
        }

        /// <summary>
        /// Like TCPConnectionMade, it asks only the first IQTCP connection, here about whether the
        /// node is active with the given serial.
        /// </summary>
        private bool TCPConnectionActive(ushort nodeID, Guid serialNumber)
        {
            lock (_router.Connections)
            {
                foreach (IConnectionItem item in _router.Connections)
                {
                    if (item.isProtocolIQTCP)
                    {
                        var proto = item._Protocol as IQTCP;
                        return proto.TCPConnectionActive(nodeID, serialNumber);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Periodic discovery broadcast. Devices that answer go through _messaging_ReceiveDisco or
        /// _messaging_ReceiveDiscoInfo. Send errors are logged so one failed pulse does not reach
        /// the aggregator.
        /// </summary>
        public void Handle(PulseMessage message)
        {
            try
            {
                _messaging.SendDisco(new IQNetAddress(MULTICAST_NODE_ID), Router.REQUESTED_KEEP_ALIVE_RATE);
            }
            catch (Exception ex)
            {
                TeltaNexLog.Log(0, logType.StandardEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "PulseMessage", ex.ToString());
            }
        }
        #region ISynchronizeInvoke implementation

        /// <summary>
        /// Queues the call on the captured dispatcher and returns null, so callers cannot wait for
        /// the result. EndInvoke always throws for the same reason.
        /// </summary>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            _myDispatcher?.BeginInvoke(method, args);
            return null;
        }

        public object EndInvoke(IAsyncResult result)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs the call on the dispatcher and waits for it, but always returns null instead of the
        /// method's result.
        /// </summary>
        public object Invoke(Delegate method, object[] args)
        {
            _myDispatcher?.Invoke(method, args);
            return null;
        }

        /// <summary>
        /// True only when called off the dispatcher's thread. With no dispatcher it is false, so
        /// handlers run inline.
        /// </summary>
        public bool InvokeRequired
        {
            get
            {
                return _myDispatcher != null && !_myDispatcher.CheckAccess();
            }
        }

        #endregion
    }
}
