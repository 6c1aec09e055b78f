/*
 * Finds DHCP servers on the local network by binding a UDP socket to the adapter's IP on the BOOTP
 * client port, broadcasting a DHCPDISCOVER to the server port, and repeating that broadcast every
 * ten seconds from a dispatcher timer. Each reply arrives on the socket's receive callback, which
 * reads the server identifier, subnet mask and lease time from the options and stores one entry
 * per server address. After every reply the whole list is published through the event aggregator,
 * and detection stops itself once a reply leaves the list unchanged. The socket, timer and
 * dictionary are shared between the dispatcher thread and the receive callback, and all are
 * guarded by locking on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Threading;

using System.Diagnostics;

using TELTANEX.VALRIBEX.Networking;
using System.Net.NetworkInformation;
using CM = Caliburn.Micro;
using Utilities;

namespace HiQnetNetworkManager
{
    public class DHCPServer
    {
        #region private

        private const int BOOTP_CLIENT_PORT = 68;
        private const int BOOTP_SERVER_PORT = 67;
        private const int BOOTP_REQUEST = 1;
        private const int ETHERNET_TYPE = 1;
        private const int MACADDR_LEN = 6;
        /// <summary>
        /// The DHCP magic cookie, written just before the options field.
        /// </summary>
        private const uint MAGIC_VALUE = 0x63825363;
        private const int MAKE_USER_WAIT_DHCP = 5000; //5 secs.

        /// <summary>
        /// Resends the discover message while detection runs; null when stopped.
        /// </summary>
        private DispatcherTimer _findDHCPServers = null;
        /// <summary>
        /// Null whenever detection is stopped; the receive callback checks this to decide whether
        /// to end and re-arm the receive.
        /// </summary>
        private UdpClient _udpClient = null;
        /// <summary>
        /// Kept so the receive callback can drop our own broadcast when it is echoed back to this
        /// endpoint.
        /// </summary>
        private IPEndPoint _localEP = null;
        private byte[] _discover = null;
        /// <summary>
        /// Keyed by the server's address, so a repeat reply from a server overwrites its entry
        /// instead of adding one. It is never cleared, so entries survive a stop and restart.
        /// </summary>
        private Dictionary<IPAddress, DHCPInfo> _dhcpInfo = new Dictionary<IPAddress, DHCPInfo>();
        private readonly CM.IEventAggregator _events;
        private TCPIPNetworkInfo _netInfo = null;

        #endregion

        #region public

        // Constructor(s).
        public DHCPServer(CM.IEventAggregator events, TCPIPNetworkInfo netInfo)
        {
            // Both dependencies are required; a null one fails here rather than at the first
            // publish or bind.
            if (events == null)
                throw new ArgumentNullException("IEventAggregator must not be null");
            if (netInfo == null)
                throw new ArgumentNullException("TCPIPNetworkInfo must not be null");
            this._events = events;
            this._netInfo = netInfo;
        }

        public DHCPInfo[] DhcpInfos
        {
            get
            {
                DHCPInfo[] rv;
                lock (this)
                {
                    // DHCPInfo here is the private dictionary property, not the type of the same
                    // name. ToArray gives callers a snapshot they can enumerate while the receive
                    // callback keeps adding entries.
                    rv = DHCPInfo.Values.ToArray();
                }
                return rv;
            }
        }


        public TCPIPNetworkInfo NetInfo
        {
            get
            {
                return _netInfo;
            }
        }

        private PhysicalAddress PhyAddress
        {
            get
            {
                // Built fresh from NetInfo.MacAddr on each read.
                return new PhysicalAddress(NetInfo.MacAddr);
            }
        }

        private Dictionary<IPAddress, DHCPInfo> DHCPInfo
        {
            get
            {
                return _dhcpInfo;
            }
        }


        public bool StartDetectingDHCPServers()
        {
            // Publishes whatever is already known, which may be empty or left over from an earlier
            // run, before any new reply arrives.
            _events.Publish(new DHCPServerMessage() { DhcpInfos = this.DhcpInfos });

            try
            {
                lock (this)
                {
                    // Closing any previous socket and timer first keeps a restart from trying to
                    // bind port 68 twice or running two timers.
                    StopDetectingDHCPServers();
                    // Bound to the adapter's own address on port 68, because servers send their
                    // offers to the client port. The bind fails if another process already holds
                    // that port.
                    _localEP = new IPEndPoint(NetInfo.IPAddr, BOOTP_CLIENT_PORT);
                    _udpClient = new UdpClient(_localEP);
                    // Arms the first asynchronous receive; OnReceiveCompleted re-arms it after
                    // each datagram.
                    _udpClient.BeginReceive(OnReceiveCompleted, null);
                }
            }
            catch (Exception e)
            {
                _udpClient = null;
                // Logs and returns false, so a failed bind makes the whole start report false and
                // no timer is created.
                return ReportUDPError(e);
            }

            QueryNWForDHCPServers();
            // A DispatcherTimer raises Tick on the dispatcher of the thread that creates it, so
            // this start must run on a thread with a dispatcher.
            _findDHCPServers = new DispatcherTimer();
            _findDHCPServers.Interval = TimeSpan.FromSeconds(10);
            _findDHCPServers.Tick += new EventHandler(_findDHCPServers_Tick);
            _findDHCPServers.Start();

            return true;
        }

        private static bool ReportUDPError(Exception ex)
        {
            EventLog.TeltaNexLog.Log(
                0,
                EventLog.logType.StandardEntry,
                EventLog.logCategory.generalCategory,
                EventLog.logPriority.mediumPriority,
                System.DateTime.Now,
                "NW Troubleshooter",
                "Please close all other applications before running Network Troubleshooter." + Environment.NewLine + "Unable to communicate with DHCP servers." + Environment.NewLine + ex.ToString()
                );
            // Always false, so callers can return this result directly as a failure.
            return false;
        }

        private int QueryNWForDHCPServers()
        {
            try
            {
                lock (this)
                {
                    // A new transaction id is drawn for every broadcast, seeded from the low 31
                    // bits of the clock ticks.
                    Random rand = new Random((int)(DateTime.Now.Ticks & 0x7fffffff));
                    UInt32 xid = (UInt32)rand.Next();
                    _discover = MakeDiscoverMessage(NetInfo.IPAddr, PhyAddress, xid);

                    IPEndPoint broadcastEP = new IPEndPoint(IPAddress.Broadcast, BOOTP_SERVER_PORT);
                    // Returns the number of bytes sent; on any exception the error is logged and 0
                    // is returned instead.
                    int sendResult = _udpClient.Send(_discover, _discover.Length, broadcastEP);
                    return sendResult;
                }
            }
            catch (Exception e)
            {
                ReportUDPError(e);
                return 0;
            }
        }


        public void StopDetectingDHCPServers()
        {
            try
            {
                // Closing and nulling the socket inside the lock means a pending receive callback
                // sees a null socket, ends without reading, and does not re-arm.
                lock (this)
                {
                    if (_findDHCPServers != null)
                    {
                        _findDHCPServers.Stop();
                        // Removing a fresh delegate works because delegates compare equal by
                        // target and method.
                        _findDHCPServers.Tick -= new EventHandler(_findDHCPServers_Tick);
                        _findDHCPServers = null;
                    }
                    if (_udpClient != null)
                    {
                        _udpClient.Close();
                        _udpClient = null;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Make a DHCP discover DHCP Message.
        /// http://www.tcpipguide.com/free/t_DHCPMessageFormat-2.htm
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="macaddr"></param>
        /// <param name="xid">The client chooses a random 32bit value.</param>
        /// <returns></returns>
        private static byte[] MakeDiscoverMessage(IPAddress ipAddress, PhysicalAddress macaddr, UInt32 xid)
        {
            DHCPMessage dm = new DHCPMessage();
            dm.op = BOOTP_REQUEST;
            dm.htype = ETHERNET_TYPE;
            dm.hlen = MACADDR_LEN;
            dm.hops = 0;
            dm.xid = xid;
            dm.secs = 0;
            dm.flags = 0;
            dm.ciaddr = 0;
            dm.yiaddr = 0;
            dm.siaddr = 0;
            dm.giaddr = 0;

            // chaddr is 16 bytes: the 6 MAC bytes first, the rest zero.
            dm.chaddr = new byte[16];
            System.Array.Clear(dm.chaddr, 0, 16);
            System.Array.Copy(macaddr.GetAddressBytes(), 0, dm.chaddr, 0, MACADDR_LEN);

            dm.sname = new byte[64];
            System.Array.Clear(dm.sname, 0, 64);

            dm.file = new byte[128];
            System.Array.Clear(dm.file, 0, 128);

            dm.magic = MAGIC_VALUE;

            //Must have size 3
            dm.options = new DHCPOption[3];

            //Size 1
            dm.options[0].option = 53;
            // Option 53, message type, with value 1 marks this as a DHCPDISCOVER.
            dm.options[0].length = 1;
            dm.options[0].value = new byte[1];
            dm.options[0].value[0] = (byte)1;

            //Size 7
            dm.options[1].option = 61;
            // Option 61, client identifier: hardware type 1 for Ethernet followed by the 6 MAC
            // bytes, 7 bytes in all.
            dm.options[1].length = 7;
            dm.options[1].value = new byte[7];
            dm.options[1].value[0] = (byte)1;
            Array.Copy(macaddr.GetAddressBytes(), 0, dm.options[1].value, 1, MACADDR_LEN);

            //Size 4
            dm.options[2].option = 55;
            // Option 55, parameter request list: subnet mask, domain name, router and DNS server.
            dm.options[2].length = 4;
            dm.options[2].value = new byte[4];
            dm.options[2].value[0] = (byte)1;
            dm.options[2].value[1] = (byte)15;
            dm.options[2].value[2] = (byte)3;
            dm.options[2].value[3] = (byte)6;

            return dm.ToByteArray();
        }

        private void _findDHCPServers_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs every ten seconds until StopDetectingDHCPServers removes this handler.
                QueryNWForDHCPServers();
            }
            catch (Exception ex)
            {
                EventLog.TeltaNexLog.Log(
                    0,
                    EventLog.logType.StandardEntry,
                    EventLog.logCategory.generalCategory,
                    EventLog.logPriority.mediumPriority,
                    System.DateTime.Now,
                    "NW Troubleshooter",
                    ex.ToString()
                    );
            }
        }

        private void OnReceiveCompleted(IAsyncResult iar)
        {
            byte[] rcvBytes = null;
            // EndReceive overwrites this with the sender's endpoint.
            IPEndPoint remoteEp = new IPEndPoint(IPAddress.Any, 0);
            lock (this)
            {
                // After a stop the socket is null, so the callback that fires for the closed
                // receive reads nothing and returns.
                if (_udpClient != null)
                {
                    try
                    {
                        rcvBytes = _udpClient.EndReceive(iar, ref remoteEp);
                    }
                    catch (Exception ex)
                    {
                        EventLog.TeltaNexLog.Log(
                            0,
                            EventLog.logType.StandardEntry,
                            EventLog.logCategory.generalCategory,
                            EventLog.logPriority.mediumPriority,
                            System.DateTime.Now,
                            "NW Troubleshooter",
                            ex.ToString()
                            );
                    }
                }
            }// Release lock.

            // If rcvBytes is null then EndReceive returned an error condition.
            if (rcvBytes == null)
            {
                return;
            }

            if (null == remoteEp)
            {
                return;
            }

            try
            {
                // Our own broadcast can come back to this socket; it is dropped so that we are not
                // listed as a server.
                if (remoteEp.Address.Equals(_localEP.Address) == true && remoteEp.Port == _localEP.Port)
                {//This is our message; ignore it.
                    return;
                }

                // Every other datagram is parsed as a reply; neither the xid nor the message type
                // is checked.
                DHCPMessage m = new DHCPMessage();
                m.FromByteArray(rcvBytes);

                IPAddress DHCPServer = remoteEp.Address;
                IPAddress Subnet = IPAddress.Broadcast;
                TimeSpan Lease = TimeSpan.Zero;
                // now lets fish through the options field and set anything we find
                foreach (DHCPOption o in m.options)
                {
                    if (o.option == 54) // DHCP server
                    {
                        // Option 54 replaces the packet source, so the entry is keyed by the
                        // server identifier when one is sent.
                        DHCPServer = new IPAddress(o.value);
                        continue;
                    }
                    if (o.option == 1) // Subnet mask
                    {
                        Subnet = new IPAddress(o.value);
                        continue;
                    }
                    if (o.option == 51) // Lease duration
                    {
                        // The four lease bytes go through Twiddle before use; a val of 86400
                        // seconds gives a lease of one day.
                        FourByte lease = new FourByte(o.value);
                        lease.Twiddle();
                        Lease = new TimeSpan(0, 0, lease.val);
                    }
                }             
                // Every parse error above is logged, and the finally block still re-arms the
                // receive.
                UpdateDHCPServerList(DHCPServer, Subnet, Lease);
            }
            catch (Exception ex)
            {
                EventLog.TeltaNexLog.Log(
                    0,
                    EventLog.logType.StandardEntry,
                    EventLog.logCategory.generalCategory,
                    EventLog.logPriority.mediumPriority,
                    System.DateTime.Now,
                    "NW Troubleshooter",
                    ex.ToString()
                    );
            }
            finally
            {
                try
                {
                    lock (this)
                    {
                        // If UpdateDHCPServerList just stopped detection the socket is null, so
                        // the receive loop ends here.
                        if (_udpClient != null)
                        {
                            _udpClient.BeginReceive(OnReceiveCompleted, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    EventLog.TeltaNexLog.Log(
                        0,
                        EventLog.logType.StandardEntry,
                        EventLog.logCategory.generalCategory,
                        EventLog.logPriority.mediumPriority,
                        System.DateTime.Now,
                        "NW Troubleshooter",
                        ex.ToString()
                        );
                }
            }
        }

        private void UpdateDHCPServerList(IPAddress address, IPAddress subnet, TimeSpan lease)
        {
            // Taken before the insert so the list can be compared with its state after this reply.
            DHCPInfo[] prevDHCPInfos = DhcpInfos;
            DHCPInfo dhcpInfo = new DHCPInfo(address, subnet, lease);
            lock (this)
            {
                // Overwrites any entry for the same address, so the count grows only when a new
                // server replies.
                DHCPInfo[address] = dhcpInfo;
            }

            _events.Publish(new DHCPServerMessage() { DhcpInfos = this.DhcpInfos });
            DHCPInfo[] currentDHCPInfos = DhcpInfos;
            // Stops once a reply from a known server changes nothing. For example, with server A
            // already stored, a second identical reply from A gives equal snapshots and ends
            // detection, while a first reply from a new server B changes the count from 1 to 2 and
            // detection goes on.
            if (AreEqualDHCPInfos(prevDHCPInfos, currentDHCPInfos))
            {
                this.StopDetectingDHCPServers();
            }
        }

        private static bool AreEqualDHCPInfos(DHCPInfo[] prevDHCPInfos, DHCPInfo[] currentDHCPInfos)
        {
            // A different count means a server was added.
            if (prevDHCPInfos.Length != currentDHCPInfos.Length)
                return false;

            // Two empty snapshots count as equal.
            if (prevDHCPInfos.Length == 0)
                return true;

            // The arrays are ToArray copies, so sorting them leaves the dictionary alone. Sorting
            // both by DHCPInfo's own ordering lines up matching entries, so the pairwise Equals
            // compares like with like.
            Array.Sort(prevDHCPInfos);
            Array.Sort(currentDHCPInfos);
            for (int i = 0; i < prevDHCPInfos.Length; ++i)
            {
                if (prevDHCPInfos[i].Equals(currentDHCPInfos[i]) == false)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
