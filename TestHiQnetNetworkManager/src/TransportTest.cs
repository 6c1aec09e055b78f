using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Foundation.Interfaces;
using HiQnetDevice;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// HiQnet over IP on loopback: the app side on 127.0.0.1 with IQTCP, device stand-ins on other
    /// 127.x addresses.
    /// </summary>
    [TestClass()]
    public class TransportTest
    {
        /// <summary>
        /// Node address the app side uses as its own, both when opening connections and as the
        /// source of requests.
        /// </summary>
        private const ushort APP = 61000;

        private Router _router;
        private IQMessaging _messaging;
        private IQTCP _transport;

        [TestInitialize()]
        public void StartAppSide()
        {
            // A fresh GUID per test, used for both the GUI connection and the TCP connection.
            byte[] guid = Guid.NewGuid().ToByteArray();
            _router = new Router(null);
            _messaging = new IQMessaging(null, _router.OpenGUIConnectionNoRouterThreadStart(APP, guid));
            // The test requires a null result from opening port 3804 here.
            Assert.IsNull(_router.OpenTCPConnection("127.0.0.1", 3804, APP, true, 5000, guid));
            // Assumes the TCP connection just opened is the first in the router's list.
            _transport = (IQTCP)((IConnectionItem)_router.Connections[0])._Protocol;
            _messaging.Start(0);
            // As the network manager does: a disco is answered with a disco info.
            _messaging.ReceiveDisco += (node, cost, g, max, netId, dest, src, flags, netInfo) => _messaging.SendDiscoInfo(new IQNetAddress(node), Router.REQUESTED_KEEP_ALIVE_RATE);
        }

        [TestCleanup()]
        public void StopAppSide()
        {
            _messaging.Stop();
            _router.CloseAllConnections();
        }

        private static Device StartDevice(string ip, ushort node, string name)
        {
            // The last MAC byte is the node in two hex digits, so node 7 gives 02-00-00-00-00-07,
            // which the disco test expects back.
            Device device = new Device(DeviceSettings.Parse(new[] { "app=127.0.0.1", "ip=" + ip, "node=" + node, "name=" + name, "class=Test Amp", "mac=02-00-00-00-00-" + node.ToString("X2") }));
            device.Start();
            return device;
        }

        [TestMethod()]
        public void DeviceIsDiscoveredAndAnswersOverLoopbackTest()
        {
            // Handlers run on receive threads; blocking collections hand their results to the test
            // thread.
            BlockingCollection<object[]> discos = new BlockingCollection<object[]>();
            BlockingCollection<ATTRIB_DATA[]> attributes = new BlockingCollection<ATTRIB_DATA[]>();
            _messaging.ReceiveDisco += (node, cost, guid, max, netId, dest, src, flags, netInfo) => discos.Add(new object[] { node, guid, netInfo });
            _messaging.ReceiveGetAttributesInfo += (attrs, dest, src, flags) => attributes.Add(attrs);

            using (UdpClient listener = new UdpClient())
            {
                // A broadcast on the loopback adapter is received on its broadcast address and
                // comes from the adapter's own address.
                listener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // ReuseAddress lets this bind succeed even when port 3804 is already bound on this
                // host.
                listener.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), 3804));
                listener.Client.ReceiveTimeout = 5000;
                // Sent to node 65535; its arrival at the broadcast address shows it went out as a
                // UDP broadcast from 127.0.0.1.
                _messaging.SendDisco(new IQNetAddress(65535), Router.REQUESTED_KEEP_ALIVE_RATE);
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                listener.Receive(ref from);
                Assert.AreEqual(IPAddress.Parse("127.0.0.1"), from.Address);
            }

            Device device = StartDevice("127.0.0.2", 7, "Amp 1");
            try
            {
                object[] disco = Wait.Next(discos, 10);
                Assert.AreEqual((ushort)7, disco[0]);
                GUID_BLOCK_TYPE serial = (GUID_BLOCK_TYPE)disco[1];
                TCPIPNetworkInfo netInfo = (TCPIPNetworkInfo)disco[2];
                Assert.AreEqual("127.0.0.2", netInfo.IPAddr.ToString());
                Assert.AreEqual("02-00-00-00-00-07", MacAddress.FormatMacAddress(netInfo.MacAddr, '-'));

                // The values come back in the order the ids are asked for, so values[0] to
                // values[3] match ids 0, 1, 3 and 23; id 3 carries the same serial GUID as the
                // disco.
                _messaging.SendGetAttributes(new ushort[] { 0, 1, 3, 23 }, new IQNetAddress(7), new IQNetAddress(APP), 0);
                ATTRIB_DATA[] values = Wait.Next(attributes, 10);
                Assert.AreEqual("Test Amp", values[0].Val);
                Assert.AreEqual("Amp 1", values[1].Val);
                CollectionAssert.AreEqual(serial.Guid, (byte[])values[2].Val);
                Assert.AreEqual(0u, values[3].Val);

                // The device reaches back over TCP: a route and a session exist.
                Wait.For(() => _transport.TCPConnectionMade(7) && _router.GetNumRoutes(7) == 1, 10);
                Assert.AreEqual(1, _router.Sessions.GetNumberRoutesForSession(7));
                Assert.AreEqual(serial, _router.GetGuidForNode(7));
            }
            finally
            {
                device.Stop();
            }
        }

        [TestMethod()]
        public void TwoDevicesSetAddressAndGoodbyeTest()
        {
            ConcurrentDictionary<ushort, GUID_BLOCK_TYPE> discovered = new ConcurrentDictionary<ushort, GUID_BLOCK_TYPE>();
            ConcurrentDictionary<ushort, bool> goodbyes = new ConcurrentDictionary<ushort, bool>();
            // Indexed assignment overwrites, so a rediscovered node keeps only its latest GUID.
            _messaging.ReceiveDisco += (node, cost, guid, max, netId, dest, src, flags, netInfo) => discovered[node] = guid;
            _messaging.ReceiveGoodbye += (dest, src, flags) => goodbyes[src.node] = true;

            Device first = StartDevice("127.0.0.2", 7, "First");
            Device second = StartDevice("127.0.0.3", 8, "Second");
            try
            {
                Wait.For(() => discovered.ContainsKey(7) && discovered.ContainsKey(8), 10);

                // Keeps node 7's MAC but gives it the new address 127.0.0.4.
                TCPIPNetworkInfo moved = new TCPIPNetworkInfo(new byte[] { 2, 0, 0, 0, 0, 7 }, false, IPAddress.Parse("127.0.0.4"), IPAddress.Parse("255.0.0.0"), IPAddress.Parse("127.0.0.1"));
                // Addressed by node 7's GUID and assigns it the new node 9.
                _messaging.SendSetAddress(discovered[7].Guid, 9, NETWORK_ID.ANY, moved, new IQNetAddress(7), new IQNetAddress(APP), 0);
                // The device leaves as node 7 and is discovered again as node 9; the equal GUIDs
                // checked next show it is the same device.
                Wait.For(() => goodbyes.ContainsKey(7) && discovered.ContainsKey(9), 10);
                Assert.AreEqual(discovered[7], discovered[9]);
                // The other device must be untouched by the change.
                Assert.IsFalse(goodbyes.ContainsKey(8));

                // Stopping the second device must produce its goodbye, from node 8.
                second.Stop();
                Wait.For(() => goodbyes.ContainsKey(8), 10);
            }
            finally
            {
                first.Stop();
            }
        }
    }
}
