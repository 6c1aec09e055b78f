/*
 * Tests the networking library in two ways. The first two tests start an IQMessaging on a GUI
 * connection that a router opens for node 61000, then send frames addressed to that same node, so
 * each frame comes back through the dispatch thread as an event. The handlers push what they get
 * onto a BlockingCollection, and Wait.Next takes the items in order. The other tests use frames,
 * the session list, multipart handling, meter coalescing and the node collection directly. The
 * static fields give the local address, a device at node 7 and that device's network details,
 * which are compared only through ToString.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Foundation.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// TELTANEX.VALRIBEX.Networking's messaging: messages sent through IQMessaging come back out of
    /// its dispatch thread as their events over a GUI connection that loops frames for this node
    /// back in memory; and the parts of the library that stand on their own.
    /// </summary>
    [TestClass()]
    public class MessagingTest
    {
        /// <summary>
        /// The node address of this test node; every frame built by Frame goes to it and loops
        /// back.
        /// </summary>
        private const ushort APP = 61000;
        private static readonly IQNetAddress Me = new IQNetAddress(APP);
        private static readonly IQNetAddress Device = new IQNetAddress(7);
        private static readonly TCPIPNetworkInfo DeviceNet = new TCPIPNetworkInfo(new byte[] { 1, 2, 3, 4, 5, 6 }, true,
            IPAddress.Parse("127.0.0.2"), IPAddress.Parse("255.0.0.0"), IPAddress.Parse("127.0.0.1"));

        private static IQMessaging StartMessaging(out Router router)
        {
            router = new Router(null);
            // The GUI connection is opened without a router thread and with a fresh random 16-byte
            // GUID, and messaging sends and receives through it.
            IQMessaging messaging = new IQMessaging(null, router.OpenGUIConnectionNoRouterThreadStart(APP, Guid.NewGuid().ToByteArray()));
            messaging.Start(0);
            return messaging;
        }

        /// <summary>
        /// Builds a frame that reads as sent from src to this node, with the payload serialized to
        /// bytes, so that SendCustomMessage feeds it back in as a received message.
        /// </summary>
        private static IQFRAME Frame(METHODS method, IQNetAddress src, ushort flags, IQPayload payload)
        {
            IQFRAME frame = new IQFRAME();
            frame.Header.Method = (ushort)method;
            frame.Header.Src = src;
            frame.Header.Dest = Me;
            frame.Header.Flags = flags;
            frame.Payload = payload.ToByteArray();
            return frame;
        }

        [TestMethod()]
        public void JobMessagesComeBackAsTheirEventsTest()
        {
            Router router;
            IQMessaging m = StartMessaging(out router);
            try
            {
                // Handlers run on the dispatch thread, so results cross to the test through a
                // thread-safe queue. Each handler adds one object[], so the checks can take them
                // one at a time in send order.
                BlockingCollection<object[]> got = new BlockingCollection<object[]>();
                GUID_BLOCK_TYPE serial = new GUID_BLOCK_TYPE(Guid.NewGuid().ToByteArray());
                m.ReceiveDiscoInfo += (node, cost, guid, max, netId, dest, src, flags, netInfo) => got.Add(new object[] { node, guid, netInfo, max });
                m.ReceiveHelloQuery += (dest, src, flags, sessionNo, mask) => got.Add(new object[] { "query", sessionNo });
                m.ReceiveHelloInfo += (dest, src, flags, sessionNo, mask) => got.Add(new object[] { "info", sessionNo });
                m.ReceiveGetAttributes += (ids, dest, src, flags) => got.Add(new object[] { ids, src });
                m.ReceiveGetAttributesInfo += (attributes, dest, src, flags) => got.Add(attributes);
                m.ReceiveGetNetworkInfo += (guid, list, dest, src, flags) => got.Add(new object[] { guid, list });
                m.ReceiveSetAddress += (serialNr, node, netId, netInfo, dest, src, flags) => got.Add(new object[] { serialNr, node, netInfo });
                m.ReceiveLocate += (time, guid, dest, src, flags) => got.Add(new object[] { time, guid });
                m.ReceiveGoodbye += (dest, src, flags) => got.Add(new object[] { src });

                // A disco reply from node 7 must raise ReceiveDiscoInfo with the node, the GUID
                // block, the network details and the maximum message size carried in the payload.
                m.SendCustomMessage(Frame(METHODS.IQNETWORK_DISCO, Device, FLAGS.IQMSGFLAG_INFORMATION,
                    new M_IQDATA_DISCO { Node = 7, Cost = 1, Guid = serial, MaxMessageSize = 1472, KeepAlivePeriod = 10000, NetworkID = 1, NetInfo = DeviceNet }));
                object[] e = Wait.Next(got, 5);
                Assert.AreEqual((ushort)7, e[0]);
                Assert.AreEqual(serial, e[1]);
                Assert.AreEqual(DeviceNet.ToString(), e[2].ToString());
                // The maximum message size is compared as a uint, the type the event hands out.
                Assert.AreEqual(1472u, e[3]);

                // A Hello sent to this node arrives as a query carrying session number 77.
                // SendHelloInfo reports its first number, 5, and the second number is not checked.
                m.SendHello(Me, 77);
                CollectionAssert.AreEqual(new object[] { "query", (ushort)77 }, Wait.Next(got, 5));
                m.SendHelloInfo(Me, 5, 6);
                CollectionAssert.AreEqual(new object[] { "info", (ushort)5 }, Wait.Next(got, 5));

                m.SendGetAttributes(new ushort[] { 0, 1, 23 }, Me, Device, 0);
                e = Wait.Next(got, 5);
                CollectionAssert.AreEqual(new ushort[] { 0, 1, 23 }, (ushort[])e[0]);
                // The event's source is Device, the third argument, so these sends take the
                // destination before the source.
                Assert.AreEqual(Device, e[1]);

                m.SendGetAttributesInfo(new[]
                {
                    new ATTRIB_DATA(eNmAttributes.NM_NAME, eSvValueTypes.eSV_String, "Amp"),
                    new ATTRIB_DATA(eNmAttributes.NM_SERIAL_NR, eSvValueTypes.eSV_RAW, serial.Guid),
                    new ATTRIB_DATA(eNmAttributes.NM_DEVICE_STATE, eSvValueTypes.eSV_Uint32, (uint)254),
                    new ATTRIB_DATA(eNmAttributes.VENUE_NM_CONTAINER_POSITION, eSvValueTypes.eSV_Uint16, (ushort)99)
                }, Me, Device, 0);
                // The handler queued the attribute array itself, so the item is cast back to
                // ATTRIB_DATA[]. Each value type used here (string, raw bytes, uint32 and uint16)
                // must come back as the same type and value.
                ATTRIB_DATA[] values = (ATTRIB_DATA[])(object)Wait.Next(got, 5);
                Assert.AreEqual((ushort)eNmAttributes.NM_NAME, values[0].ID);
                Assert.AreEqual("Amp", values[0].Val);
                CollectionAssert.AreEqual(serial.Guid, (byte[])values[1].Val);
                Assert.AreEqual(254u, (uint)values[2].Val);
                Assert.AreEqual((ushort)99, (ushort)values[3].Val);

                m.SendGetNetworkInfo(serial, new ArrayList { new NetworkInfoInterfaceData(1472, 1, DeviceNet) }, Me);
                e = Wait.Next(got, 5);
                Assert.AreEqual(serial, e[0]);
                // The list holds one adapter entry with maximum size 1472, network ID 1 and the
                // device's network details.
                NetworkInfoInterfaceData adapter = (NetworkInfoInterfaceData)((ArrayList)e[1])[0];
                Assert.AreEqual((byte)1, adapter.NetworkID);
                Assert.AreEqual(DeviceNet.ToString(), adapter.NetInfo.ToString());

                m.SendSetAddress(serial.Guid, 42, NETWORK_ID.ANY, DeviceNet, Me, Device, 0);
                e = Wait.Next(got, 5);
                CollectionAssert.AreEqual(serial.Guid, (byte[])e[0]);
                // SetAddress delivers the serial bytes, the new node address 42 and the network
                // details; the network ID sent is ANY and is not checked.
                Assert.AreEqual((ushort)42, e[1]);
                Assert.AreEqual(DeviceNet.ToString(), e[2].ToString());

                m.SendLocate(3000, serial, Me, Device, 0);
                // Locate reports its time, 3000, as a ushort together with the serial block.
                CollectionAssert.AreEqual(new object[] { (ushort)3000, serial }, Wait.Next(got, 5));

                m.SendGoodbye(Me);
                // Goodbye is seen with this node as its source.
                Assert.AreEqual(Me, Wait.Next(got, 5)[0]);
            }
            finally
            {
                // Both calls run in finally, so a failing assertion still shuts down messaging and
                // the router's connections.
                m.Stop();
                router.CloseAllConnections();
            }
        }

        [TestMethod()]
        public void SessionRulesTest()
        {
            Router router;
            IQMessaging m = StartMessaging(out router);
            try
            {
                BlockingCollection<object[]> got = new BlockingCollection<object[]>();
                m.ReceiveGetAttributes += (ids, dest, src, flags) => got.Add(new object[] { ids[0] });
                m.ReceiveHelloError += (dest, src, flags, sessionNo, mask) => got.Add(new object[] { "error", sessionNo });
                // Node 7 gets a session entry with local session number 500, the number that
                // frames from it must carry.
                router.Sessions.SetDiscoInfo(7, null, null, null);
                router.Sessions.SetLocalSessionNo(7, 500);

                // A frame carrying another session number than the one given to its sender is
                // not dispatched; one carrying the right number is.
                IQFRAME wrong = Frame(METHODS.IQNETWORK_GETATTRIBUTES, Device, FLAGS.IQMSGFLAG_SESSION_NO, new M_IQDATA_GETATTRIBUTES { Attributes = new ushort[] { 1 } });
                wrong.Header.SessionNo = 499;
                m.SendCustomMessage(wrong);
                IQFRAME right = Frame(METHODS.IQNETWORK_GETATTRIBUTES, Device, FLAGS.IQMSGFLAG_SESSION_NO, new M_IQDATA_GETATTRIBUTES { Attributes = new ushort[] { 2 } });
                right.Header.SessionNo = 500;
                m.SendCustomMessage(right);
                // Results are taken in arrival order, so getting 2 first shows that the frame
                // carrying attribute 1 and session 499 raised no event.
                CollectionAssert.AreEqual(new object[] { (ushort)2 }, Wait.Next(got, 5));

                // A Hello error reaches ReceiveHelloError with the header's session number.
                IQFRAME error = Frame(METHODS.IQNETWORK_HELLO, Device, FLAGS.IQMSGFLAG_ERROR, new M_IQDATA_HELLO());
                // With the error flag set, a Hello frame is reported as an error, together with
                // the session number in its header, 31 here.
                error.Header.SessionNo = 31;
                m.SendCustomMessage(error);
                CollectionAssert.AreEqual(new object[] { "error", (ushort)31 }, Wait.Next(got, 5));

                // Frames to a node with a session carry the number it gave this node: here the
                // frame loops back to this node, which checks it against the sender's session.
                router.Sessions.SetDiscoInfo(APP, null, null, null);
                // Trace: a send to node 61000 stamps the remote number stored for that node, first
                // 499. The frame loops back with node 7 as its source, and node 7's local number
                // is 500, so the frame is dropped. After the stored number changes to 500, the
                // next send passes, so only attribute 4 is seen.
                router.Sessions.SetRemoteSessionNo(APP, 499);
                m.SendGetAttributes(new ushort[] { 3 }, Me, Device, 0);
                router.Sessions.SetRemoteSessionNo(APP, 500);
                m.SendGetAttributes(new ushort[] { 4 }, Me, Device, 0);
                CollectionAssert.AreEqual(new object[] { (ushort)4 }, Wait.Next(got, 5));
            }
            finally
            {
                m.Stop();
                router.CloseAllConnections();
            }
        }

        [TestMethod()]
        public void HeaderRoundTripAndBadHeaderTest()
        {
            IQFRAME frame = new IQFRAME();
            frame.Header.Method = (ushort)METHODS.IQNETWORK_SETADDRESS;
            // Three flags are set at once, so that with the multipart and error fields set below
            // the round trip covers those header parts as well as the rest.
            frame.Header.Flags = (ushort)(FLAGS.IQMSGFLAG_MULTIPART | FLAGS.IQMSGFLAG_ERROR | FLAGS.IQMSGFLAG_GUARANTEED);
            frame.Header.Src = new IQNetAddress(7, 2) { obj = 0x123456 };
            frame.Header.Dest = new IQNetAddress(APP);
            frame.Header.SessionNo = 33;
            frame.Header.SequenceNum = 9;
            frame.Header.MultiStartSeq = 8;
            frame.Header.MultiBytesRemaining = 4000;
            frame.Header.ErrorCode = 5;
            frame.Header.ErrorString = "bad thing";
            frame.Payload = new byte[] { 1, 2, 3 };
            byte[] raw = frame.ToByteArray();

            IQFRAME back = IQFRAME.FromByteArray(raw, raw.Length);
            // Headers are compared by their text form, and the source address is compared
            // separately by equality.
            Assert.AreEqual(frame.Header.ToString(), back.Header.ToString());
            Assert.AreEqual(frame.Header.Src, back.Header.Src);
            CollectionAssert.AreEqual(frame.Payload, back.Payload);

            // Byte 0 carries the header version; setting it to 9 must make parsing throw
            // FormatException.
            raw[0] = 9;
            try
            {
                IQFRAME.FromByteArray(raw, raw.Length);
                // Assert.Fail throws an assertion exception that the FormatException handler does
                // not catch, so a parse that succeeds fails the test.
                Assert.Fail("a bad version is accepted");
            }
            catch (FormatException)
            {
            }
        }

        [TestMethod()]
        public void BadHeaderGetsErrorReplyTest()
        {
            using (UdpClient sender = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.5"), 3804)))
            {
                IQFRAME frame = new IQFRAME();
                frame.Header.Method = (ushort)METHODS.IQNETWORK_HELLO;
                frame.Header.Src = new IQNetAddress(7);
                frame.Header.Dest = new IQNetAddress(APP);
                frame.Header.SessionNo = 12;
                byte[] raw = frame.ToByteArray();
                // With the version corrupted, the reply must still take its addresses, method and
                // session number from these raw bytes.
                raw[0] = 9;

                IQMessaging.SendErrorMessageHeaderBad(raw, new PhyAddress("127.0.0.5"), "HiQnet header version 9 not supported");
                // Receive blocks for at most 5000 ms and then throws, so a reply that never comes
                // fails the test instead of hanging it.
                sender.Client.ReceiveTimeout = 5000;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] reply = sender.Receive(ref from);

                // The reply turns the bad frame around. Its source is node 61000, the bad frame's
                // destination, and its destination is node 7. The method and session number 12 are
                // copied, and the error flag and text are set.
                IQNetHeader header = IQNetHeader.FromByteArray(reply, reply.Length);
                Assert.IsTrue(IQMessaging.IsERROR(header.Flags));
                Assert.AreEqual(APP, header.Src.node);
                Assert.AreEqual((ushort)7, header.Dest.node);
                Assert.AreEqual((ushort)METHODS.IQNETWORK_HELLO, header.Method);
                Assert.AreEqual((ushort)12, header.SessionNo);
                Assert.AreEqual("HiQnet header version 9 not supported", header.ErrorString);
            }
        }

        [TestMethod()]
        public void MultipartFrameIsSplitAndReassembledTest()
        {
            IQFRAME big = new IQFRAME();
            big.Header.Method = (ushort)METHODS.IQNETWORK_SETATTRIBUTES;
            big.Header.Src = new IQNetAddress(7);
            big.Header.Dest = new IQNetAddress(APP);
            big.Header.SequenceNum = 100;
            // A payload of 4000 bytes whose values cycle from 0 to 255, since the byte cast keeps
            // the low eight bits, e.g. index 256 becomes 0.
            big.Payload = Enumerable.Range(0, 4000).Select(i => (byte)i).ToArray();

            List<IQFRAME> parts = new List<IQFRAME>();
            // The callback stands in for the transport and collects each part sent; a 4000-byte
            // payload must be split into exactly three parts.
            new MultiPartMessageHandler((frame, ci) => { parts.Add(frame); return true; }).SendMultipartMessage(new Router(null), big, null);
            Assert.AreEqual(3, parts.Count);

            IQFRAME whole = null;
            MultiPartMessageHandler joiner = new MultiPartMessageHandler((frame, ci) => { whole = frame; return true; });
            // An earlier send of the message lost all but its first part; the resent one still joins.
            byte[] first = parts[0].ToByteArray();
            joiner.HandleMessage(IQFRAME.FromByteArray(first, first.Length), new ConnectionItem());
            foreach (IQFRAME part in parts)
            {
                // Every part is serialized and parsed again first, so the joiner sees what would
                // come off the wire.
                byte[] raw = part.ToByteArray();
                // Each part must fit in a single TCP message of at most IQTCP.MAX_MESSAGE_SIZE
                // bytes.
                Assert.IsTrue(raw.Length <= IQTCP.MAX_MESSAGE_SIZE);
                joiner.HandleMessage(IQFRAME.FromByteArray(raw, raw.Length), new ConnectionItem());
            }
            Assert.IsNotNull(whole);
            // The callback receives the joined frame, and its payload must equal the original byte
            // for byte.
            CollectionAssert.AreEqual(big.Payload, whole.Payload);
        }

        [TestMethod()]
        public void SessionListKeepaliveTest()
        {
            SessionList sessions = new SessionList();
            // Nodes 7 and 8 are both registered with this one protocol object, which the keepalive
            // list is later asked for.
            Protocol protocol = new IQTCP("127.0.0.1", 3804, 1, false, 100, new byte[16]);
            sessions.SetDiscoInfo(7, null, null, protocol);
            sessions.SetDiscoInfo(8, null, null, protocol);
            sessions.SetLocalSessionNo(7, 11);
            sessions.SetRemoteSessionNo(7, 22);
            // Node 9 has no entry from SetDiscoInfo, so the number set for it is not kept and
            // reads back as 0.
            sessions.SetRemoteSessionNo(9, 33);
            Assert.AreEqual((ushort)11, sessions.GetLocalSessionNo(7, false));
            Assert.AreEqual((ushort)22, sessions.GetRemoteSessionNo(7));
            Assert.AreEqual((ushort)0, sessions.GetRemoteSessionNo(9));

            // A node with a route needs no keepalive; one without is due at once.
            sessions.IncNumberRoutesForSession(8);
            // Node 8 has a route and is left out. Node 7 has none, and no disco has been sent to
            // it, so it is due.
            CollectionAssert.AreEqual(new ushort[] { 7 }, sessions.GetKeepaliveList(protocol));
            sessions.SetLastDiscoSent(7, DateTime.Now, -1);
            // A disco just sent to node 7 makes it no longer due.
            Assert.AreEqual(0, sessions.GetKeepaliveList(protocol).Count);

            // An answer clears the misses; three unanswered discos end the session.
            sessions.SetLastDiscoSent(7, DateTime.Now, -1);
            // Passing true here stands for the answer. After it, two more unanswered discos leave
            // node 7 with 0 routes, and the third ends the session, which reads back as -1.
            sessions.GetLocalSessionNo(7, true);
            sessions.SetLastDiscoSent(7, DateTime.Now, -1);
            sessions.SetLastDiscoSent(7, DateTime.Now, -1);
            Assert.AreEqual(0, sessions.GetNumberRoutesForSession(7));
            sessions.SetLastDiscoSent(7, DateTime.Now, -1);
            Assert.AreEqual(-1, sessions.GetNumberRoutesForSession(7));
        }

        [TestMethod()]
        public void MeterDataIsCoalescedAndFlushedTest()
        {
            // Messaging is built with no connection and never started; values reach its
            // ReceiveMultiSvSet handler only when the container flushes.
            IQMessaging messaging = new IQMessaging(null, null);
            List<uint> received = new List<uint>();
            messaging.ReceiveMultiSvSet += (svs, dest, src, flags) => received.Add(svs[0].Value);
            MeterDataContainer meters = new MeterDataContainer(messaging);

            meters.AddReceiveMultiSvSet(new[] { new SV_DATA_VAL { ID = 1, Value = 5 } }, Me, Device, 0);
            meters.AddReceiveMultiSvSet(new[] { new SV_DATA_VAL { ID = 1, Value = 9 } }, Me, Device, 0);
            meters.AddReceiveMultiSvSet(new[] { new SV_DATA_VAL { ID = 2, Value = 4 } }, Me, Device, 0);
            meters.ProcessSVsIntoStorage();
            // ID 1 was set twice, and only its latest value, 9, comes out, next to 4 for ID 2.
            // AreEquivalent ignores the order of the two values.
            CollectionAssert.AreEquivalent(new uint[] { 9, 4 }, received);

            meters.ProcessSVsIntoStorage();
            // A second flush with nothing added raises nothing more.
            Assert.AreEqual(2, received.Count);
        }

        [TestMethod()]
        public void NodesAreStoredAndFoundByKeyTest()
        {
            byte[] macA = { 1, 1, 1, 1, 1, 1 };
            byte[] macB = { 2, 2, 2, 2, 2, 2 };
            IQNetNodeCollection nodes = new IQNetNodeCollection();
            // Two nodes share address 5 but differ in MAC and cost.
            IQNetNode dear = new IQNetNode { NodeAddr = 5, MacAddr = macA, Cost = 9 };
            IQNetNode cheap = new IQNetNode { NodeAddr = 5, MacAddr = macB, Cost = 1 };
            Assert.IsTrue(nodes.Add(dear));
            Assert.IsTrue(nodes.Add(cheap));
            Assert.IsTrue(nodes.Add(new IQNetNode { NodeAddr = 6, MacAddr = macA }));
            // A node is keyed by address and MAC contents, so a cloned copy of macA at address 5
            // matches dear and is rejected.
            Assert.IsFalse(nodes.Add(new IQNetNode { NodeAddr = 5, MacAddr = (byte[])macA.Clone() }));

            // Nodes with one address come back cheapest first: cost 1 before cost 9.
            CollectionAssert.AreEqual(new[] { cheap, dear }, nodes.NodesByID(5));
            // Address 65535 returns every stored node, all three here.
            Assert.AreEqual(3, nodes.NodesByID(65535).Length);
            Assert.AreSame(dear, nodes.NodeByKey(new IQNetNodeKey(5, (byte[])macA.Clone())));
            Assert.AreEqual(2, nodes.Count(5));
            // RemoveAll takes out every node with dear's address, cheap included, so none is left
            // at address 5.
            Assert.IsTrue(nodes.RemoveAll(dear));
            Assert.AreEqual(0, nodes.Count(5));
        }
    }
}
