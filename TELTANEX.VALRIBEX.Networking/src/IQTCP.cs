/*
 * Carries HiQnet frames over one IP adapter using a UDP socket, an optional socket bound to the
 * subnet broadcast address, and a TCP listener on the same port. Start opens all three, and each
 * is served by its own background thread. Received UDP frames record the sender's endpoint in
 * _udpPeers and are passed up through Deliver, and a disco from a higher-numbered node starts
 * Connect. Accepted connections must send a disco first before Register files them in _tcpPeers
 * with a reader thread. OutboundPut uses a node's registered connection when there is one and
 * otherwise falls back to ListenerSendUDP. Drop is the single place a connection leaves _tcpPeers
 * and loses its route.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Foundation.Interfaces;
using HiQnetListener;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// HiQnet over IP on one adapter. UDP on the adapter's address and port carries one frame per
    /// datagram; a frame for node 65535, or for a node not heard from yet, is broadcast on this
    /// adapter's subnet only. TCP on the same port carries a node's traffic once a connection to it
    /// is up: the node with the lower address connects to the other when it hears its disco, and
    /// sends its own disco as the connection's first frame. Inbound connections are handed on
    /// through an InboundTCPQueue when the HiQnet listener is used. Unparsable frames are answered
    /// with an error header.
    /// </summary>
    public class IQTCP : Protocol
    {
        /// <summary>
        /// Maximum payload reported to the layers above and written into outgoing discos.
        /// </summary>
        public const uint MAX_MESSAGE_SIZE = 1472;
        /// <summary>
        /// Route cost announced in discos, in AddRoute and to TCPConnectionEstablished handlers.
        /// </summary>
        private const byte TCP_COST = 1;
        /// <summary>
        /// Upper bound on a frame's declared length on a TCP stream: 1 &lt;&lt; 20 is 1,048,576
        /// bytes, and a larger declared length ends the connection.
        /// </summary>
        private const int MAX_TCP_FRAME = 1 << 20;

        /// <summary>
        /// Raised when a TCP connection to a node is up.
        /// </summary>
        public delegate bool ConnectionActiveHandler(Protocol proto, ushort nodeId, ushort cost, byte[] guid);

        public event ConnectionActiveHandler TCPConnectionEstablished;

        /// <summary>
        /// A registered connection with the GUID taken from the node's disco. Drop compares
        /// instances, so a replaced peer is told apart from the current one.
        /// </summary>
        private class TcpPeer
        {
            public Socket Socket;
            public byte[] Guid;
        }

        private readonly IPAddress _adapter;
        private readonly ushort _port;
        private readonly ushort _nodeAddr;
        private readonly bool _useHiQnetListener;
        private readonly int _connectionTimeout;
        private readonly byte[] _appGuid;
        /// <summary>
        /// Endpoint each node was last heard from over UDP, keyed by node address; locked on
        /// itself.
        /// </summary>
        private readonly Dictionary<ushort, IPEndPoint> _udpPeers = new Dictionary<ushort, IPEndPoint>();
        /// <summary>
        /// Registered connections by node; locking this dictionary also guards _connecting.
        /// </summary>
        private readonly Dictionary<ushort, TcpPeer> _tcpPeers = new Dictionary<ushort, TcpPeer>();
        /// <summary>
        /// Nodes with a Connect thread under way, so a repeated disco does not start a second
        /// attempt.
        /// </summary>
        private readonly List<ushort> _connecting = new List<ushort>();
        private INetInfo _netInfo;
        private IPAddress _broadcast;
        private Socket _udp;
        private Socket _udpBroadcast;
        private TcpListener _listener;
        private InboundTCPQueue _inboundTCP;
        /// <summary>
        /// Tested by every receive and accept loop; volatile so those threads see Stop's false.
        /// </summary>
        private volatile bool _running;

        public IQTCP(string ipAddr, ushort serverPort, ushort nodeAddr, bool useHiQnetListener, int connectionTimeout, byte[] appGuid)
        {
            adapterIPAddress = ipAddr;
            _adapter = IPAddress.Parse(ipAddr);
            _port = serverPort;
            _nodeAddr = nodeAddr;
            _useHiQnetListener = useHiQnetListener;
            _connectionTimeout = connectionTimeout;
            _appGuid = appGuid;
            // The PhyLayer gets a lambda that reads _running.
            Phy = new PhyLayer(() => _running);
        }

        public string adapterIPAddress { get; private set; }

        /// <summary>
        /// Opens the sockets and starts receiving. startupParams["NetInfo"], when given, is the
        /// network info this node announces; otherwise it is the adapter's own. Socket errors are
        /// thrown.
        /// </summary>
        public override bool Start(Hashtable startupParams)
        {
            // A NetInfo entry that is not an INetInfo is treated as absent.
            _netInfo = startupParams == null ? null : startupParams["NetInfo"] as INetInfo;
            TCPIPNetworkInfo adapter = AdapterNetInfo();
            if (_netInfo == null)
                _netInfo = adapter;
            if (adapter != null)
            {
                // ORing each address byte with the inverted mask byte sets all host bits: with a
                // mask byte of 0 the byte becomes 255, and with 255 it is kept. Without adapter
                // info there is no broadcast address.
                byte[] ip = _adapter.GetAddressBytes();
                byte[] mask = adapter.SubnetMask.GetAddressBytes();
                for (int i = 0; i < 4; i++)
                    ip[i] |= (byte)~mask[i];
                _broadcast = new IPAddress(ip);
            }

            // All sends go out through this socket, so broadcast is enabled on it.
            _udp = UdpSocket(new IPEndPoint(_adapter, _port));
            _udp.EnableBroadcast = true;
            if (_broadcast != null)
            {
                try
                {
                    _udpBroadcast = UdpSocket(new IPEndPoint(_broadcast, _port));
                }
                catch (SocketException)
                {
                    // Where a broadcast address cannot be bound, the adapter's own socket
                    // receives the broadcasts.
                    _udpBroadcast = null;
                }
            }
            _listener = new TcpListener(_adapter, _port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            // Set only after every socket is open, so the threads started next do not leave their
            // loops at once.
            _running = true;

            StartThread(() => ReceiveUdp(_udp));
            if (_udpBroadcast != null)
                StartThread(() => ReceiveUdp(_udpBroadcast));
            StartThread(AcceptTcp);
            if (_useHiQnetListener)
            {
                _inboundTCP = new InboundTCPQueue();
                StartThread(DrainInboundTCP);
            }
            return true;
        }

        public override bool Stop()
        {
            // Clearing _running before closing the sockets means the blocked receive and accept
            // calls fail, and their loops then end instead of retrying.
            _running = false;
            Close(_udp);
            Close(_udpBroadcast);
            if (_listener != null)
                _listener.Stop();
            TcpPeer[] peers;
            // Peers are removed under the lock but closed outside it. The Drop each ReadTcp thread
            // then runs finds its peer no longer registered, so no route is removed twice.
            lock (_tcpPeers)
            {
                peers = new TcpPeer[_tcpPeers.Count];
                _tcpPeers.Values.CopyTo(peers, 0);
                _tcpPeers.Clear();
            }
            foreach (TcpPeer peer in peers)
                Close(peer.Socket);
            return true;
        }

        private static Socket UdpSocket(IPEndPoint endPoint)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            socket.Bind(endPoint);
            return socket;
        }

        private static void Close(Socket socket)
        {
            if (socket == null)
                return;
            try
            {
                socket.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Background threads, so no worker keeps the process alive.
        /// </summary>
        private static void StartThread(ThreadStart body)
        {
            new Thread(body) { IsBackground = true, Name = "IQTCP" }.Start();
        }

        /// <summary>
        /// The adapter this transport runs on, from the machine's adapter list: the entry with its
        /// address, else the one whose subnet holds it, with its address put in.
        /// </summary>
        private TCPIPNetworkInfo AdapterNetInfo()
        {
            // The first subnet match is kept but the loop goes on, because an exact address match
            // later in the list wins.
            TCPIPNetworkInfo subnet = null;
            foreach (NetworkInfoInterfaceData data in Router.GetNetworkInterfaceData())
            {
                TCPIPNetworkInfo info = data.NetInfo as TCPIPNetworkInfo;
                if (info == null)
                    continue;
                if (info.IPAddr.Equals(_adapter))
                    return info;
                byte[] mine = _adapter.GetAddressBytes();
                byte[] theirs = info.IPAddr.GetAddressBytes();
                byte[] mask = info.SubnetMask.GetAddressBytes();
                bool sameSubnet = true;
                for (int i = 0; i < 4; i++)
                    sameSubnet &= (mine[i] & mask[i]) == (theirs[i] & mask[i]);
                if (sameSubnet && subnet == null)
                    subnet = new TCPIPNetworkInfo(info.MacAddr, info.UseDHCP, _adapter, info.SubnetMask, info.Gateway);
            }
            return subnet;
        }

        /// <summary>
        /// This node's own info is the one chosen at Start. Any other node's info comes from the
        /// disco info held by the sessions, or is null when none is known or Net is unset.
        /// </summary>
        public override INetInfo GetNetInfo(ushort nodeAddr)
        {
            if (nodeAddr == _nodeAddr)
                return _netInfo;
            IQFRAME disco = null;
            INetInfo netInfo = null;
            Protocol protocol = null;
            if (Net != null && Net.Sessions.GetDiscoInfo(nodeAddr, ref disco, ref netInfo, ref protocol))
                return netInfo;
            return null;
        }

        public override NETWORK_ID GetNetworkType()
        {
            return NETWORK_ID.ANY;
        }

        /// <summary>
        /// The same limit applies to every node, whether the frame goes by UDP or TCP.
        /// </summary>
        public override uint GetMaxPayload(ushort nodeAddress)
        {
            return MAX_MESSAGE_SIZE;
        }

        /// <summary>
        /// The GUID from the node's disco at registration; null for a node with no registered
        /// connection.
        /// </summary>
        public override GUID_BLOCK_TYPE GetGuidForNode(ushort nodeAddress)
        {
            lock (_tcpPeers)
            {
                TcpPeer peer;
                return _tcpPeers.TryGetValue(nodeAddress, out peer) ? new GUID_BLOCK_TYPE(peer.Guid) : null;
            }
        }

        /// <summary>
        /// This transport never takes a node offline by itself, so there is nothing to switch.
        /// </summary>
        public override void SetDeviceNoOffline(bool enabled)
        {
        }

        public bool TCPConnectionMade(ushort node)
        {
            lock (_tcpPeers)
                return _tcpPeers.ContainsKey(node);
        }

        /// <summary>
        /// True only when a connection is registered, its disco GUID equals serialNumber and the
        /// socket still reports itself connected.
        /// </summary>
        public bool TCPConnectionActive(ushort node, Guid serialNumber)
        {
            lock (_tcpPeers)
            {
                TcpPeer peer;
                return _tcpPeers.TryGetValue(node, out peer) && new Guid(peer.Guid) == serialNumber && peer.Socket.Connected;
            }
        }

        /// <summary>
        /// Puts this node's GUID, cost, maximum message size, network id and network info into a
        /// disco leaving on this adapter; other frames are left as they are.
        /// </summary>
        public void AppendNetworkInfo(IQFRAME frame)
        {
            if (frame.Header.Method != (ushort)METHODS.IQNETWORK_DISCO || IQMessaging.IsERROR(frame.Header.Flags))
                return;
            M_IQDATA_DISCO disco = IQPayload.FromByteArray<M_IQDATA_DISCO>(frame.Payload);
            disco.Guid = new GUID_BLOCK_TYPE(_appGuid);
            disco.Cost = TCP_COST;
            disco.MaxMessageSize = MAX_MESSAGE_SIZE;
            // The network id is the announced info's type, or ANY when no info is held.
            disco.NetworkID = (byte)(_netInfo == null ? GetNetworkType() : (NETWORK_ID)_netInfo.netType);
            disco.NetInfo = _netInfo;
            frame.Payload = disco.ToByteArray();
            // Keeps PayloadLen in step with the rewritten payload; IQFRAME.ToByteArray sets it
            // again when serialising.
            frame.Header.PayloadLen = (uint)frame.Payload.Length;
        }

        protected override void OutboundPut(IQFRAME frame)
        {
            try
            {
                // Network info goes in before serialising, so the bytes sent carry it.
                AppendNetworkInfo(frame);
                byte[] raw = frame.ToByteArray();
                TcpPeer peer;
                lock (_tcpPeers)
                    _tcpPeers.TryGetValue(frame.Header.Dest.node, out peer);
                // With no connection, the frame goes by UDP to where the node was last heard, or
                // by broadcast.
                if (peer == null)
                {
                    ListenerSendUDP("IQTCP:" + adapterIPAddress, raw, raw.Length, uint.MaxValue, frame.Header.Dest.node);
                    return;
                }
                try
                {
                    // Locking the peer keeps frames from concurrent senders from interleaving on
                    // the stream.
                    lock (peer)
                        peer.Socket.Send(raw);
                }
                catch (Exception)
                {
                    // A failed send drops the connection and its route, so later frames fall back
                    // to UDP. The rethrow only reaches the log below.
                    Drop(frame.Header.Dest.node, peer);
                    throw;
                }
            }
            catch (Exception ex)
            {
                EventLog.TeltaNexLog.Log(frame.Header.Dest.node, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, "IQTCP:OutboundPut", ex.ToString());
            }
        }

        /// <summary>
        /// Sends raw frame bytes in one datagram. destIPAddress UInt32.MaxValue means the address
        /// the node was last heard from; a node not heard from yet, and node 65535, get this
        /// adapter's broadcast.
        /// </summary>
        public void ListenerSendUDP(string tag, byte[] raw, int len, uint destIPAddress, ushort destNode)
        {
            IPEndPoint endPoint = null;
            // An explicit address is sent to on this transport's port.
            if (destIPAddress != uint.MaxValue)
                endPoint = new IPEndPoint(new IPAddress(destIPAddress), _port);
            else if (destNode != ushort.MaxValue)
            {
                lock (_udpPeers)
                    _udpPeers.TryGetValue(destNode, out endPoint);
            }
            // When no broadcast address was found at Start, a frame with no known endpoint is not
            // sent.
            if (endPoint == null)
            {
                if (_broadcast == null)
                    return;
                endPoint = new IPEndPoint(_broadcast, _port);
            }
            try
            {
                // Sent from the adapter socket, never from the broadcast socket.
                _udp.SendTo(raw, len, SocketFlags.None, endPoint);
            }
            catch (Exception ex)
            {
                EventLog.TeltaNexLog.Log(destNode, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, tag, ex.ToString());
            }
        }

        private void ReceiveUdp(Socket socket)
        {
            // 65536 bytes holds any UDP datagram.
            byte[] buffer = new byte[65536];
            while (_running)
            {
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int length;
                try
                {
                    length = socket.ReceiveFrom(buffer, ref remote);
                }
                catch (Exception)
                {
                    // Errors, including those from Stop closing the socket, go back to the loop
                    // test, which ends once _running is false.
                    continue;
                }
                IPEndPoint from = (IPEndPoint)remote;
                // This adapter's own broadcasts come back on the broadcast socket.
                if (from.Address.Equals(_adapter) && from.Port == _port)
                    continue;
                // Parse answers a bad frame with an error header and returns null.
                IQFRAME frame = Parse(buffer, length, from.Address);
                if (frame == null)
                    continue;
                // Recorded for every parsed frame, so replies to the node go back by unicast.
                lock (_udpPeers)
                    _udpPeers[frame.Header.Src.node] = from;
                // Only the lower-addressed node connects; e.g. node 3 acts on node 7's disco but
                // node 7 ignores node 3's, so one connection is made rather than two.
                if (frame.Header.Method == (ushort)METHODS.IQNETWORK_DISCO && !IQMessaging.IsERROR(frame.Header.Flags) && frame.Header.Src.node > _nodeAddr)
                    ConnectOnDisco(frame, from.Address);
                Deliver(frame);
            }
        }

        private IQFRAME Parse(byte[] raw, int length, IPAddress from)
        {
            try
            {
                return IQFRAME.FromByteArray(raw, length);
            }
            catch (Exception ex)
            {
                // The bad bytes are copied out because the UDP buffer is reused by the next
                // receive.
                byte[] packet = new byte[length];
                Buffer.BlockCopy(raw, 0, packet, 0, length);
                IQMessaging.SendErrorMessageHeaderBad(packet, new PhyAddress(from.ToString()), ex.Message);
                return null;
            }
        }

        private void Deliver(IQFRAME frame)
        {
            try
            {
                // Errors from the layer above are logged, so they do not end a receive thread.
                if (Net != null)
                    Net.InboundPut(frame, this);
            }
            catch (Exception ex)
            {
                EventLog.TeltaNexLog.Log(frame.Header.Src.node, EventLog.logType.StandardEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.lowPriority, DateTime.Now, "IQTCP:Deliver", ex.ToString());
            }
        }

        /// <summary>
        /// Connects to a node heard from over UDP, unless a connection to it is up or being made.
        /// </summary>
        private void ConnectOnDisco(IQFRAME frame, IPAddress address)
        {
            ushort node = frame.Header.Src.node;
            lock (_tcpPeers)
            {
                // Checked and added in one lock, so two discos arriving together start only one
                // attempt.
                if (_tcpPeers.ContainsKey(node) || _connecting.Contains(node))
                    return;
                _connecting.Add(node);
            }
            // The GUID is read now, so the connect thread needs only the node, GUID and address.
            byte[] guid = IQPayload.FromByteArray<M_IQDATA_DISCO>(frame.Payload).Guid.Guid;
            StartThread(() => Connect(node, guid, address));
        }

        /// <summary>
        /// Binds to the adapter so the connection leaves through it. It waits up to
        /// _connectionTimeout milliseconds for the connect, then sends this node's disco as the
        /// first frame, which ReadFirstDisco on the other side requires.
        /// </summary>
        private void Connect(ushort node, byte[] guid, IPAddress address)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Bind(new IPEndPoint(_adapter, 0));
                IAsyncResult connecting = socket.BeginConnect(new IPEndPoint(address, _port), null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(_connectionTimeout))
                    throw new TimeoutException("HiQnet TCP connection to " + address + " timed out");
                socket.EndConnect(connecting);

                IQFRAME disco = new IQFRAME();
                disco.Header.Method = (ushort)METHODS.IQNETWORK_DISCO;
                disco.Header.Src = new IQNetAddress(_nodeAddr);
                disco.Header.Dest = new IQNetAddress(node);
                // A fresh disco payload; AppendNetworkInfo then fills in GUID, cost, size and
                // network info.
                disco.Payload = new M_IQDATA_DISCO { Node = _nodeAddr, KeepAlivePeriod = Router.REQUESTED_KEEP_ALIVE_RATE }.ToByteArray();
                AppendNetworkInfo(disco);
                socket.Send(disco.ToByteArray());
                // Registered only after the disco is sent, so OutboundPut cannot put another frame
                // on the stream ahead of it.
                Register(node, guid, socket);
            }
            catch (Exception ex)
            {
                Close(socket);
                EventLog.TeltaNexLog.Log(node, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.lowPriority, DateTime.Now, "IQTCP:Connect", ex.ToString());
            }
            finally
            {
                // Removed on success and failure alike, so a later disco can start a new attempt.
                lock (_tcpPeers)
                    _connecting.Remove(node);
            }
        }

        private void AcceptTcp()
        {
            while (_running)
            {
                Socket socket;
                try
                {
                    socket = _listener.AcceptSocket();
                }
                catch (Exception)
                {
                    continue;
                }
                // Each first frame is read on its own thread, so a slow peer does not hold up
                // accepting.
                StartThread(() => ReadFirstDisco(socket));
            }
        }

        private void ReadFirstDisco(Socket socket)
        {
            try
            {
                // The first disco must arrive within _connectionTimeout; after it, reads wait
                // without limit.
                socket.ReceiveTimeout = _connectionTimeout;
                byte[] raw = ReadFrame(socket);
                socket.ReceiveTimeout = 0;
                // With the listener, registration happens on the DrainInboundTCP thread; otherwise
                // it happens here.
                if (_useHiQnetListener)
                    _inboundTCP.AddFrame(new FirstDiscoItem { FirstDiscoFrame = raw, Connection = socket });
                else
                    RegisterInbound(raw, socket);
            }
            catch (Exception)
            {
                // A timeout, a closed stream or a bad length closes the connection unregistered.
                Close(socket);
            }
        }

        /// <summary>
        /// The HiQnet listener's worker: registers each queued connection, draining the queue
        /// until RemoveFrame returns null, since one wake-up may stand for several frames.
        /// </summary>
        private void DrainInboundTCP()
        {
            while (_running)
            {
                // The 500 ms wait bounds how long this loop takes to notice Stop when nothing is
                // queued.
                _inboundTCP.FrameAddedEvent.WaitOne(500);
                FirstDiscoItem item;
                while ((item = _inboundTCP.RemoveFrame()) != null)
                    RegisterInbound(item.FirstDiscoFrame, item.Connection);
            }
        }

        private void RegisterInbound(byte[] raw, Socket socket)
        {
            IPAddress from = ((IPEndPoint)socket.RemoteEndPoint).Address;
            IQFRAME frame = Parse(raw, raw.Length, from);
            // The first frame must parse and be a disco; anything else closes the connection.
            if (frame == null || frame.Header.Method != (ushort)METHODS.IQNETWORK_DISCO)
            {
                Close(socket);
                return;
            }
            try
            {
                byte[] guid = IQPayload.FromByteArray<M_IQDATA_DISCO>(frame.Payload).Guid.Guid;
                // The disco is delivered before the connection is registered and its route added.
                Deliver(frame);
                Register(frame.Header.Src.node, guid, socket);
            }
            catch (Exception)
            {
                Close(socket);
            }
        }

        private void Register(ushort node, byte[] guid, Socket socket)
        {
            TcpPeer peer = new TcpPeer { Socket = socket, Guid = guid };
            TcpPeer old;
            lock (_tcpPeers)
            {
                _tcpPeers.TryGetValue(node, out old);
                // A newer connection to a node replaces the old one, which is then dropped. Drop
                // finds the old one no longer current, so the route stays.
                _tcpPeers[node] = peer;
            }
            if (old != null)
                Drop(node, old);
            // Each registered connection gets its own reader thread.
            StartThread(() => ReadTcp(node, peer));
            if (Net != null)
                Net.AddRoute(this, node, TCP_COST, guid);
            // Copying the event to a local means a handler removed on another thread between the
            // test and the call does not cause a null call.
            ConnectionActiveHandler established = TCPConnectionEstablished;
            if (established != null)
                established(this, node, TCP_COST, guid);
        }

        private void ReadTcp(ushort node, TcpPeer peer)
        {
            // A frame that fails to parse is answered with an error header and skipped. The stream
            // stays aligned because ReadFrame consumed its declared length.
            IPAddress from = ((IPEndPoint)peer.Socket.RemoteEndPoint).Address;
            try
            {
                while (_running)
                {
                    byte[] raw = ReadFrame(peer.Socket);
                    IQFRAME frame = Parse(raw, raw.Length, from);
                    if (frame != null)
                        Deliver(frame);
                }
            }
            catch (Exception)
            {
            }
            // However the loop ends, the connection is dropped; its route goes only if this peer
            // is still the registered one.
            Drop(node, peer);
        }

        /// <summary>
        /// Closes the node's connection, if one is up.
        /// </summary>
        internal void Disconnect(ushort node)
        {
            TcpPeer peer;
            lock (_tcpPeers)
                _tcpPeers.TryGetValue(node, out peer);
            if (peer != null)
                Drop(node, peer);
        }

        /// <summary>
        /// Closes a node's connection and gives up its route, once.
        /// </summary>
        private void Drop(ushort node, TcpPeer peer)
        {
            bool current;
            lock (_tcpPeers)
            {
                TcpPeer registered;
                // Only the peer still registered for the node is removed. A peer that was already
                // dropped or replaced just has its socket closed, leaving the newer connection's
                // route.
                current = _tcpPeers.TryGetValue(node, out registered) && registered == peer;
                if (current)
                    _tcpPeers.Remove(node);
            }
            Close(peer.Socket);
            if (current && Net != null)
                Net.RemoveRoute(this, node);
        }

        /// <summary>
        /// Reads one frame from a TCP stream, using the message length in its header.
        /// </summary>
        private static byte[] ReadFrame(Socket socket)
        {
            // Bytes 0-5 hold the version, header length and the 4-byte message length, which says
            // how much more to read.
            byte[] start = new byte[6];
            ReadExactly(socket, start, 0, start.Length);
            uint length = IQNetHeader.GetUInt(start, 2, 4);
            // A length below 25 cannot hold a header, and one above 1 MiB is refused before
            // allocating; either ends the connection.
            if (length < IQNetHeader.HEADER_LEN_DEFAULT || length > MAX_TCP_FRAME)
                throw new NetworkException(NetworkException.CODES.PHY_IO_ERROR);
            byte[] raw = new byte[length];
            Buffer.BlockCopy(start, 0, raw, 0, start.Length);
            // For example, a declared length of 40 reads 34 more bytes after the first 6.
            ReadExactly(socket, raw, start.Length, raw.Length - start.Length);
            return raw;
        }

        private static void ReadExactly(Socket socket, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // Receive may return fewer bytes than asked, so it loops; 0 means the peer closed
                // the stream.
                int read = socket.Receive(buffer, offset, count, SocketFlags.None);
                if (read == 0)
                    throw new NetworkException(NetworkException.CODES.PHY_IO_ERROR);
                offset += read;
                count -= read;
            }
        }
    }
}
