/*
 * Unit tests for NetworkMessagingDriver that pair the driver with a mock router and a mock
 * messaging object, call one driver method or message callback, and then check what the mocks
 * recorded or what the driver published. Most tests build the driver through
 * NetworkMessagingDriver_Accessor so that non-public members, such as the receive callbacks and
 * the session counter, can be called directly; a few use the static MockInstance factory instead.
 * Published results arrive through one shared Caliburn.Micro EventAggregator. Each test instance
 * subscribes before its test and unsubscribes after it, and its Handle methods keep the last
 * message of each type in a property for the asserts. Tests that read or write a node's session
 * numbers call Sessions.SetDiscoInfo for that node first, and tests that need live connections
 * call Startup or open a TCP connection before acting.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using HiQnetNetworkManager;

using System.Net;
using Caliburn.Micro;
using TELTANEX.VALRIBEX.Networking;
using System.Linq;
using Utilities;
using System;
using System.Collections;
using Foundation;
using System.Xml.Serialization;
using Foundation.Interfaces;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    ///This is a test class for NetworkMessagingDriverTest and is intended
    ///to contain all NetworkMessagingDriverTest Unit Tests
    ///</summary>
    [TestClass()]
    public class NetworkMessagingDriverTest : IHandle<AttributesMessage>, IHandle<NetworkInfoMessage>, IHandle<GoodbyeMessage>, IHandle<RouteAddedMessage>, IHandle<RouteRemovedMessage>, IHandle<NodeAddressConflictMessage>
    {
        #region --- member data ---

        /// <summary>
        /// One aggregator serves every test in the class. The driver publishes on it and this class
        /// receives through its IHandle implementations, so it must exist before any test's
        /// initialize method subscribes to it.
        /// </summary>
        private static EventAggregator _events;    // created in class init
        
        #endregion
        
        /// <summary>
        /// Backing field for TestContext, which MSTest sets before each test runs.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        #region Additional test attributes
        // 
        //You can use the following additional attributes as you write your tests:
        //
        //Use ClassInitialize to run code before running the first test in the class
        [ClassInitialize()]
        public static void MyClassInitialize(TestContext testContext)
        {
            // Runs once before the first test, so all tests share this instance, and any
            // subscription that is not removed would carry over into later tests.
            _events = new EventAggregator();
        }

        //Use ClassCleanup to run code after all tests in a class have run
        [ClassCleanup()]
        public static void MyClassCleanup()
        {
            // Releases the shared aggregator after the last test in the class has finished.
            _events = null;
        }

        //Use TestInitialize to run code before running each test 
        [TestInitialize()]
        public void MyTestInitialize()
        {
            // MSTest creates a new class instance for each test, so each instance subscribes
            // itself here. Its captured-message properties therefore start out null and hold only
            // what the current test published.
            _events.Subscribe(this);
        }

        //Use TestCleanup to run code after each test has run
        [TestCleanup()]
        public void MyTestCleanup()
        {
            // Tears down what MockInstance set up, so the next test's MockInstance call starts
            // from a new driver. It runs after every test, including tests that never called
            // MockInstance.
            NetworkMessagingDriver.DestroyMockInstance();
            // Unsubscribing stops this finished instance from receiving messages that later tests
            // publish.
            _events.Unsubscribe(this);
        }

        #endregion


        /// <summary>
        ///A test for Startup
        ///</summary>
        [TestMethod()]
        public void StartupTest()
        {
            // Arrange
            INetworkMessagingDriver target = NetworkMessagingDriver.MockInstance(new MockRouter(), new MockIQMessaging(), _events, 5000);
            // Act
            target.Startup(new IPAddress[] { IPAddress.Parse("192.168.0.1") });
            // Assert
            Assert.IsTrue(target.NetworkingStarted);
        }

        /// <summary>
        ///A test for Shutdown
        ///</summary>
        [TestMethod()]
        public void ShutdownTest()
        {
            // Arrange
            INetworkMessagingDriver target = NetworkMessagingDriver.MockInstance(new MockRouter(), new MockIQMessaging(), _events, 5000);
            // Startup must run first. The IsTrue check after it confirms the started state, so the
            // later IsFalse can only come from Shutdown.
            target.Startup(new IPAddress[] { IPAddress.Parse("192.168.0.1") });
            // Act
            Assert.IsTrue(target.NetworkingStarted);
            // Shutdown is expected to clear NetworkingStarted on the same instance that Startup
            // set it on.
            target.Shutdown();
            // Assert
            Assert.IsFalse(target.NetworkingStarted);
        }

        /// <summary>
        ///A test for NetworkMessagingDriver Constructor
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void NetworkMessagingDriverConstructorTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            // The ID given to the constructor should come back unchanged through
            // Giveth__localHiQnetID.
            ushort localHiQnetID = 999;

            // Act
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Assert
            Assert.AreEqual(999, target.Giveth__localHiQnetID());
        }

        /// <summary>
        ///A test for AddRouteForUDPTransport
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void AddRouteForUDPTransportTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            // Startup runs before the route is added. DoesUDPTransportRouteExistTest shows that
            // AddRouteForUDPTransport returns false when no TCP connection has been opened.
            target.Startup(new IPAddress[] { IPAddress.Parse("192.168.0.1") });
            Assert.IsTrue( target.NetworkingStarted );

            ushort destNodeId = 555;
            byte reqRate = 100;
            // A default GUID block is enough here, because the asserts only check the route count
            // and the cost.
            GUID_BLOCK_TYPE guid = new GUID_BLOCK_TYPE(); 
            
            // Act
            target.AddRouteForUDPTransport( destNodeId, reqRate, guid);
            
            // Assert
            Assert.AreEqual( 1, target.Giveth__router().GetNumRoutes( 555 ) );
            // Index 1 is read because Startup leaves more than one connection in the mock router
            // (two, per _messaging_ReceiveDiscoTest). The first node cost entry on that connection
            // is expected to hold 1100 after a route was added with a requested rate of 100.
            Assert.AreEqual(1100, ((Router.NodeCostItem)((IConnectionItem)target.Giveth__router().Connections[1]).NodeCostItemList[0]).cost);    // lowest cost = lowest pri num
        }

        /// <summary>
        ///A test for AddUDPTransportToIQTCPConnection
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void AddUDPTransportToIQTCPConnectionTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // The driver derives its UDP transport from this TCP transport object. The asserts
            // only look at the connection the driver adds from it.
            MockIQTCP tcpTransport = new MockIQTCP("192.168.0.15", 3804, 666, true, 25000, new GUID_BLOCK_TYPE().Guid);

            // Act
            target.AddUDPTransportToIQTCPConnection(tcpTransport);
            
            // Assert
            Assert.AreEqual(1, target.Giveth__router().Connections.Count);
            // The router should end up with exactly one connection, not flagged as TCP, whose
            // protocol object is a UDPTransport.
            Assert.AreEqual(false, ((IConnectionItem)target.Giveth__router().Connections[0]).isProtocolIQTCP);
            Assert.IsInstanceOfType(((IConnectionItem)target.Giveth__router().Connections[0])._Protocol, typeof(UDPTransport));
        }

        /// <summary>
        ///A test for AssignMessagingDelegates
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void AssignMessagingDelegatesTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            // Declared as MockIQMessaging rather than the interface, so the test can read
            // AllHandlersPopulated after the call.
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Act
            target.AssignMessagingDelegates();

            // Assert
            Assert.IsTrue(iqMessaging.AllHandlersPopulated);
        }

        /// <summary>
        ///A test for AssignRouterDelegates
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void AssignRouterDelegatesTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            // Declared as MockRouter rather than IRouter, so AllHandlersPopulated can be read
            // after AssignRouterDelegates.
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Act
            target.AssignRouterDelegates();

            // Assert
            Assert.IsTrue(router.AllHandlersPopulated);
        }

        /// <summary>
        ///A test for DeassignMessagingDelegates
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void DeassignMessagingDelegatesTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Act
            target.AssignMessagingDelegates();
            // Checking the populated state first proves that the later AllHandlersNull result
            // comes from DeassignMessagingDelegates, not from handlers that were never set.
            Assert.IsTrue(iqMessaging.AllHandlersPopulated);
            
            target.DeassignMessagingDelegates();

            // Assert
            Assert.IsTrue(iqMessaging.AllHandlersNull);
        }

        /// <summary>
        ///A test for DeassignRouterDelegates
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void DeassignRouterDelegatesTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Act
            target.AssignRouterDelegates();
            // Same pattern as the messaging test: delegates are confirmed as set before
            // DeassignRouterDelegates, so the null check afterwards shows that deassignment
            // cleared them.
            Assert.IsTrue(router.AllHandlersPopulated);
            
            target.DeassignRouterDelegates();

            // Assert
            Assert.IsTrue(router.AllHandlersNull);
        }

        /// <summary>
        ///A test for GenerateSessionNo
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void GenerateSessionNoTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);


            // Assert - start at 0?
            ushort no = 0;
            // Before any number has been generated, the counter reads 0.
            ushort i = target.NextSessionNo;
            Assert.AreEqual(no, i);

            // Assert - start at 1 after first call
            i = target.GenerateSessionNo();
            // The first generated number only has to differ from 0. Even though the counter read
            // 0, the value handed out is never 0.
            Assert.AreNotEqual(no, i);

            // Assert - setup for wrap. Start with max
            target.NextSessionNo = ushort.MaxValue - 2;
            // Writing 65533 reads back unchanged, and the next GenerateSessionNo call returns that
            // same 65533.
            no = target.NextSessionNo;
            i = target.GenerateSessionNo();
            Assert.AreEqual(no, i);

            // Assert - next is one more
            no++;
            // The following call returns 65534, one more than the last.
            i = target.GenerateSessionNo();
            Assert.AreEqual(no, i);

            // Assert - wrapped. next is 1 this time
            no = 1;
            // The call after 65534 returns 1, so neither ushort.MaxValue nor 0 is handed out when
            // the counter wraps. This matches NextSessionNoTest, where writes of 0 and MaxValue
            // read back as 1.
            i = target.GenerateSessionNo();
            Assert.AreEqual(no, i);
        }

        /// <summary>
        ///A test for MockInstance
        ///</summary>
        [TestMethod()]
        public void MockInstanceTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 55555;
            
            // Act
            INetworkMessagingDriver target = NetworkMessagingDriver.MockInstance(router, iqMessaging, _events, localHiQnetID);

            // Assert
            Assert.IsNotNull(target);
            // A new instance has not started networking, and only Startup sets this flag.
            Assert.IsFalse(target.NetworkingStarted);

            // MockInstance returns the interface type, so the instance is wrapped in a
            // PrivateObject. This lets an accessor be built over the same object to read its
            // stored local ID of 55555.
            PrivateObject o = new PrivateObject(target);
            NetworkMessagingDriver_Accessor accessTarget = new NetworkMessagingDriver_Accessor(o);

            Assert.AreEqual(55555, accessTarget.Giveth__localHiQnetID());
        }

        /// <summary>
        ///A test for SafeOpenTCPConnection
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void SafeOpenTCPConnectionTest()
        {
            // Arrange
            IRouter router = new MockRouter();
            IIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            IPAddress inetAddress = IPAddress.Parse("192.168.0.1");
            // SafeOpenTCPConnection reports its outcome as a returned Exception, and a successful
            // open returns null.
            Exception expected = null;
            
            // Act
            Exception actual = target.SafeOpenTCPConnection(inetAddress);

            // Assert
            Assert.AreEqual(expected, actual);
            Assert.AreEqual(1, target.Giveth__router().Connections.Count );
            // The single new connection records, as a string, the adapter address it was opened
            // on, matching the parsed input.
            Assert.AreEqual("192.168.0.1", ((IConnectionItem)target.Giveth__router().Connections[0]).adapterIPAddress);
        }

        /// <summary>
        ///A test for SendStartSessionCommand
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void SendStartSessionCommandTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            ushort nodeId = 5746;
            // SetDiscoInfo is called for the node before any session number for it is set or read.
            // The hello-error, hello-info and connection-active tests follow the same order.
            target.Giveth__router().Sessions.SetDiscoInfo(nodeId, null, null, null);
            GUID_BLOCK_TYPE hiqGuid = new GUID_BLOCK_TYPE();

            // Act
            target.SendStartSessionCommand(nodeId, hiqGuid);
            
            // Assert - Session successfully created in mock iq messaging
            Assert.AreNotEqual(0, iqMessaging.LocalSessionNo);
            // The session number the mock saw in the start-session command must equal the number
            // the router stores for the node. So the driver both sends and records the same value,
            // and that value is not 0.
            Assert.AreEqual(iqMessaging.LocalSessionNo, target.Giveth__router().Sessions.GetLocalSessionNo(nodeId, true));
        }

        /// <summary>
        ///A test for SendStartupGetAttrProtocol
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void SendStartupGetAttrProtocolTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            ushort nodeId = 3856;

            // Act
            target.SendStartupGetAttrProtocol(nodeId);
            
            // Assert - Set up to send the correct get attributes
            Assert.AreEqual(iqMessaging.AttribNodeID, nodeId);
            // The startup request asks the node for seven attributes, the same count as the IDs
            // listed in _messaging_ReceiveGetAttributesTest. The hello and refresh tests expect
            // this same count.
            Assert.AreEqual(7, iqMessaging.AttribsSent.Length);
        }

        /// <summary>
        ///A test for TermNetworkConnections
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void TermNetworkConnectionsTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Both delegate sets are assigned and one connection is opened before the call. The
            // asserts afterwards then show that TermNetworkConnections clears the handlers on both
            // mocks and empties the connection list.
            target.AssignRouterDelegates();
            Assert.IsTrue(router.AllHandlersPopulated);
            target.AssignMessagingDelegates();
            Assert.IsTrue(iqMessaging.AllHandlersPopulated);

            router.OpenConnection();
            Assert.IsTrue(router.Connections.Count > 0);

            // Act
            target.TermNetworkConnections();
            
            // Assert
            Assert.IsTrue(router.AllHandlersNull);
            Assert.IsTrue(iqMessaging.AllHandlersNull);
            Assert.IsTrue(router.Connections.Count == 0);
        }

        /// <summary>
        ///A test for _messaging_ReceiveDisco
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveDiscoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // Startup runs first so that the router already holds connections (two for one
            // adapter) that the route to the discovered node can use.
            target.Startup(new IPAddress[] { IPAddress.Parse("192.168.0.1") });
            Assert.IsTrue(target.NetworkingStarted);
            Assert.AreEqual(2, router.Connections.Count);

            ushort destNodeId = 333;
            byte msgFlags = 0;
            GUID_BLOCK_TYPE guid = new GUID_BLOCK_TYPE();
            uint hiqMajorVer = 0;
            byte hiqMinorVer = 0;
            // Null addresses and null network info are passed. The asserts depend only on the node
            // ID, which identifies both the reply target and the new route.
            IQNetAddress fromAddr = null;
            IQNetAddress toAddr = null;
            ushort myReqKeepAliveRate = 0;
            INetInfo myNetInfo = null;
            
            // Act
            target._messaging_ReceiveDisco( destNodeId, msgFlags, guid, hiqMajorVer, hiqMinorVer, fromAddr, toAddr, myReqKeepAliveRate, myNetInfo);

            // Assert - Disco received from a non-consumer device where the connection already exists in the router object
            Assert.AreEqual(333, iqMessaging.SendDiscoInfoID);
            // A Disco is answered with DiscoInfo to the sending node, and one route to that node
            // is added. Compare _messaging_ReceiveDiscoInfoTest, where the route is added but no
            // reply is sent.
            Assert.AreEqual(1, router.GetNumRoutes(333));
        }

        /// <summary>
        ///A test for _messaging_ReceiveDiscoInfo
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void _messaging_ReceiveDiscoInfoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 999;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            target.Startup(new IPAddress[] { IPAddress.Parse("192.168.0.1") });
            Assert.IsTrue(target.NetworkingStarted);
            Assert.AreEqual(2, router.Connections.Count);

            ushort destNodeId = 4236;
            byte msgFlags = 0;
            GUID_BLOCK_TYPE guid = new GUID_BLOCK_TYPE();
            uint hiqMajorVer = 0;
            byte hiqMinorVer = 0;
            IQNetAddress fromAddr = null;
            IQNetAddress toAddr = null;
            ushort myReqKeepAliveRate = 0;
            INetInfo myNetInfo = null;

            // Act
            target._messaging_ReceiveDiscoInfo(destNodeId, msgFlags, guid, hiqMajorVer, hiqMinorVer, fromAddr, toAddr, myReqKeepAliveRate, myNetInfo);

            // Assert - DiscoInfo received from a non-consumer device where the connection already exists in the router object
            Assert.AreEqual(0, iqMessaging.SendDiscoInfoID);
            // Unlike a Disco, a DiscoInfo draws no reply, so SendDiscoInfoID keeps its initial 0
            // while one route to node 4236 is still added.
            Assert.AreEqual(1, router.GetNumRoutes(4236));
        }

        /// <summary>
        ///A test for _messaging_ReceiveGetAttributes
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveGetAttributesTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            // NetworkingStarted is set directly instead of calling Startup, so no connections are
            // opened on the mock router before the callback runs.
            target.NetworkingStarted = true;

            // Seven attribute IDs, from class name through device state, make up the request the
            // callback must answer.
            ushort[] attribIds = { (ushort)eNmAttributes.NM_CLASS_NAME, (ushort)eNmAttributes.NM_NAME, 
                                    (ushort)eNmAttributes.NM_ADMIN_PASSWORD, (ushort)eNmAttributes.NM_CONFIGURATION_STATE,
                                    (ushort)eNmAttributes.NM_SOFTWARE_VERSION, (ushort)eNmAttributes.NM_SERIAL_NR,
                                    (ushort)eNmAttributes.NM_DEVICE_STATE };

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            // src carries the local ID and dest carries the other node's ID. The asserts expect
            // the reply to be addressed to the dest node.
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            // Act
            target._messaging_ReceiveGetAttributes(attribIds, src, dest, flags);
            
            // Assert
            Assert.AreEqual(srcNodeId, iqMessaging.AttributesInfoID);
            Assert.AreEqual(attribIds.Length, iqMessaging.AttributesInfoSent.Length);
            for ( int i = 0; i < attribIds.Length; i++ )
            {
                // The reply keeps the request's order: entry i answers attribIds[i].
                Assert.AreEqual(attribIds[i], iqMessaging.AttributesInfoSent[i].ID);
            }
        }

        /// <summary>
        ///A test for _messaging_ReceiveGetAttributesInfo
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveGetAttributesInfoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            // The container name travels inside a single raw attribute as serialized VenueData.
            // The driver must unpack it to fill ContainerName on the published message.
            VenueData venue = new VenueData { ContainerName = "nmdtest_containername" };
            // Nine attributes are sent: the seven basic node attributes plus venue data and
            // container position. This lets every Set flag and value on the published
            // AttributesMessage be checked.
            ATTRIB_DATA[] attributes = new ATTRIB_DATA[]
                                           {
                                               new ATTRIB_DATA(eNmAttributes.NM_CLASS_NAME, eSvValueTypes.eSV_String, "nmdtest_classname"),
                                               new ATTRIB_DATA(eNmAttributes.NM_NAME, eSvValueTypes.eSV_String, "nmdtest_name"),
                                               new ATTRIB_DATA(eNmAttributes.NM_ADMIN_PASSWORD, eSvValueTypes.eSV_RAW, new byte[0]),
                                               new ATTRIB_DATA(eNmAttributes.NM_CONFIGURATION_STATE, eSvValueTypes.eSV_RAW, new byte[0]),
                                               new ATTRIB_DATA(eNmAttributes.NM_SOFTWARE_VERSION, eSvValueTypes.eSV_String, "nmdtest_version"),
                                               new ATTRIB_DATA(eNmAttributes.NM_SERIAL_NR, eSvValueTypes.eSV_RAW, Guid.NewGuid().ToByteArray()),
                                               new ATTRIB_DATA(eNmAttributes.NM_DEVICE_STATE, eSvValueTypes.eSV_Uint32, (UInt32)254),
                                               new ATTRIB_DATA(eNmAttributes.NM_ATTRIB_VENUE_DATA, eSvValueTypes.eSV_RAW, venue.Serialize()), 
                                               new ATTRIB_DATA(eNmAttributes.VENUE_NM_CONTAINER_POSITION, eSvValueTypes.eSV_Uint16, (UInt16)99) 
                                           };
            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            // Act
            target._messaging_ReceiveGetAttributesInfo(attributes, src, dest, flags);

            // Assert
            Assert.IsNotNull(AttrInfoMessage);
            Assert.IsTrue(AttrInfoMessage.ClassNameSet);
            Assert.IsTrue(AttrInfoMessage.NameSet);
            Assert.IsTrue(AttrInfoMessage.AdminPasswordSet);
            Assert.IsTrue(AttrInfoMessage.ConfigStateSet);
            Assert.IsTrue(AttrInfoMessage.SoftwareVersionSet);
            Assert.IsTrue(AttrInfoMessage.SerialNumberSet);
            Assert.IsTrue(AttrInfoMessage.DeviceStateSet);
            Assert.IsTrue(AttrInfoMessage.ContainerNameSet);
            Assert.IsTrue(AttrInfoMessage.ContainerPositionSet);
            Assert.AreEqual("nmdtest_classname", AttrInfoMessage.ClassName);
            Assert.AreEqual("nmdtest_name", AttrInfoMessage.Name);
            Assert.AreEqual("nmdtest_version", AttrInfoMessage.SoftwareVersion);
            Assert.AreEqual((UInt32)254, AttrInfoMessage.DeviceState);
            Assert.AreEqual("nmdtest_containername", AttrInfoMessage.ContainerName);
            Assert.AreEqual(99, AttrInfoMessage.ContainerPosition);
            // Besides publishing, the driver sends a subscribe-all request and a get-network-info
            // request to the dest node. Both carry the local ID as their source.
            Assert.AreEqual(localHiQnetID, iqMessaging.SendSvSubscribeAllAddress);
            Assert.AreEqual(srcNodeId, iqMessaging.SendSvSubscribeAllDest);
            Assert.AreEqual(localHiQnetID, iqMessaging.SendSvSubscribeAllSrc);
            Assert.AreEqual(localHiQnetID, iqMessaging.SendGetNetworkInfoParams.Src.node);
            Assert.AreEqual(srcNodeId, iqMessaging.SendGetNetworkInfoParams.Dest.node);
            // The get-network-info request carries the serial number taken from the NM_SERIAL_NR
            // bytes, so its GUID equals the SerialNumber on the published message.
            Assert.AreEqual(AttrInfoMessage.SerialNumber, new Guid(iqMessaging.SendGetNetworkInfoParams.Guid.Guid));
        }

        /// <summary>
        /// Holds the last AttributesMessage received on the aggregator. It stays null until the
        /// current test's call publishes one.
        /// </summary>
        private AttributesMessage AttrInfoMessage { get; set; }

        public void Handle(AttributesMessage message)
        {
            // Stores the published message for the test's asserts. A later message of the same
            // type replaces it.
            AttrInfoMessage = message;
        }

        /// <summary>
        ///A test for _messaging_ReceiveGetNetworkInfo
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveGetNetworkInfoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            GUID_BLOCK_TYPE serialNr = new GUID_BLOCK_TYPE( Guid.NewGuid().ToByteArray() );

            // The AVB adapter is listed first and the TCP/IP adapter second. The asserts read
            // index 1 and expect the TCP/IP entry with network ID 1, so the published array keeps
            // the ArrayList order.
            NetworkInfoInterfaceData avbAdapter = new NetworkInfoInterfaceData(1024, 7, new AVBNetworkInfo(new byte[] { 17, 18, 19, 20, 21 },
                                                                      false, IPAddress.Any,
                                                                      IPAddress.Any, IPAddress.Any, 0));
            NetworkInfoInterfaceData tcpIpAdapter = new NetworkInfoInterfaceData(512, 1, new TCPIPNetworkInfo(new byte[] { 33, 18, 19, 20, 21 },
                                                                      true, IPAddress.Parse("192.168.11.100"),
                                                                      IPAddress.Parse("255.255.255.0"), IPAddress.Parse("192.168.11.1")));

            ArrayList adapters = new ArrayList();
            adapters.Add(avbAdapter);
            adapters.Add(tcpIpAdapter);

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            // Act
            target._messaging_ReceiveGetNetworkInfo(serialNr, adapters, src, dest, flags);

            // Assert
            Assert.IsNotNull(NetInfoMessage);
            // The published message's Src holds the node from the dest address, and its Guid
            // matches the serial number passed in.
            Assert.AreEqual(srcNodeId, NetInfoMessage.Src.node);
            Assert.IsTrue(serialNr.Equals(NetInfoMessage.Guid));
            Assert.IsNotNull(NetInfoMessage.NetworkInfoData);
            Assert.AreEqual(2, NetInfoMessage.NetworkInfoData.Length);
            Assert.AreEqual((byte)1, NetInfoMessage.NetworkInfoData[1].NetworkID);
            TCPIPNetworkInfo rcvTcpAdapter = NetInfoMessage.NetworkInfoData[1].NetInfo as TCPIPNetworkInfo;
            Assert.IsNotNull(rcvTcpAdapter);
            Assert.AreEqual("192.168.11.100", rcvTcpAdapter.IPAddr.ToString());
            Assert.AreEqual("255.255.255.0", rcvTcpAdapter.SubnetMask.ToString());
            Assert.AreEqual("192.168.11.1", rcvTcpAdapter.Gateway.ToString());
            // The TCP/IP adapter's address, mask, gateway and DHCP setting all pass through. The
            // addresses are compared in their string form.
            Assert.IsTrue(rcvTcpAdapter.UseDHCP);

            // Network info also requests keep alive
            Assert.AreEqual(srcNodeId, iqMessaging.SendDiscoParams.Dest.node);
            // After the network info, the driver sends a Disco to the same node, requesting
            // Router.REQUESTED_KEEP_ALIVE_RATE.
            Assert.AreEqual(Router.REQUESTED_KEEP_ALIVE_RATE, iqMessaging.SendDiscoParams.RequestedKeepAliveRate);
        }

        /// <summary>
        /// Holds the last NetworkInfoMessage published during the current test, or null if none was
        /// published.
        /// </summary>
        private NetworkInfoMessage NetInfoMessage { get; set; }

        /// <summary>
        /// Captures the message so the asserts in _messaging_ReceiveGetNetworkInfoTest can inspect
        /// it after the callback returns.
        /// </summary>
        public void Handle(NetworkInfoMessage message)
        {
            NetInfoMessage = message;
        }

        /// <summary>
        ///A test for _messaging_ReceiveGetNetworkInfoRequest
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveGetNetworkInfoRequestTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            // The request's serial number is the driver's own local GUID, read through the
            // accessor.
            GUID_BLOCK_TYPE serialNr = new GUID_BLOCK_TYPE( target.Giveth__localGUID().ToByteArray() );
            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            
            // With the guaranteed flag set, the reply goes straight to the requesting node and
            // SendNetworkInfoBroadcast stays false.
            ushort flags = FLAGS.IQMSGFLAG_GUARANTEED;

            // Act
            target._messaging_ReceiveGetNetworkInfoRequest(serialNr, src, dest, flags);

            // Assert
            Assert.AreEqual(srcNodeId, iqMessaging.SendNetworkInfoID);
            Assert.AreEqual(false, iqMessaging.SendNetworkInfoBroadcast);

            // Same serial number (my guid) but not guaranteed, should send broadcast response
            iqMessaging.SendNetworkInfoID = 0;
            // SendNetworkInfoID is cleared just before this call, so the 0 checked afterwards
            // shows that no directed reply was sent.
            flags = 0;
            target._messaging_ReceiveGetNetworkInfoRequest(serialNr, src, dest, flags);
            Assert.AreEqual(0, iqMessaging.SendNetworkInfoID);
            Assert.AreEqual(true, iqMessaging.SendNetworkInfoBroadcast);
        }

        /// <summary>
        ///A test for _messaging_ReceiveGoodbye
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveGoodbyeTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            // Act
            target._messaging_ReceiveGoodbye(src, dest, flags);

            // Assert
            Assert.IsNotNull(GoodbyeMsg);
            // The published GoodbyeMessage's Src holds the node from the dest address.
            Assert.AreEqual(srcNodeId, GoodbyeMsg.Src.node);
        }

        /// <summary>
        /// Holds the last GoodbyeMessage published during the current test, or null if none was
        /// published.
        /// </summary>
        private GoodbyeMessage GoodbyeMsg { get; set; }

        public void Handle(GoodbyeMessage message)
        {
            // Stores the message for _messaging_ReceiveGoodbyeTest. A later goodbye replaces it.
            GoodbyeMsg = message;
        }

        /// <summary>
        ///A test for _messaging_ReceiveHelloError
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _messaging_ReceiveHelloErrorTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            // Any nonzero value works here, since the asserts only need it to differ from the 0
            // expected after the error.
            ushort oldLocalSessionNo = 55225;
            
            // oldLocalSessionNo must be valid before the hello error call or it won't be returned as "old" inside the function
            target.Giveth__router().Sessions.SetDiscoInfo(srcNodeId, null, null, null);
            target.Giveth__router().Sessions.SetLocalSessionNo( srcNodeId, oldLocalSessionNo );
            ushort oldLocalSessionNoCheck = target.Giveth__router().Sessions.GetLocalSessionNo( srcNodeId, true );
            // Reading the value back confirms it was stored before the call. The same read after
            // the call then shows the reset.
            Assert.AreEqual(oldLocalSessionNo, oldLocalSessionNoCheck);

            // An error code of 0 is passed. The asserts check only the session reset and the
            // attribute request that follows it.
            ushort errorCode = 0;

            // Act
            target._messaging_ReceiveHelloError(src, dest, flags, oldLocalSessionNoCheck, errorCode);

            // Assert
            oldLocalSessionNoCheck = target.Giveth__router().Sessions.GetLocalSessionNo( srcNodeId, true );
            Assert.AreEqual(0, oldLocalSessionNoCheck); // 0 after reset in error code
            Assert.AreEqual(srcNodeId, iqMessaging.AttribNodeID);
            // After the reset, the driver asks the node again for the seven startup attributes.
            Assert.AreEqual(7, iqMessaging.AttribsSent.Length);
        }

        /// <summary>
        ///A test for _messaging_ReceiveHelloInfo
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void _messaging_ReceiveHelloInfoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            ushort localSessionNo = 22552;
            // localSessionNo must be valid before the hello info call
            target.Giveth__router().Sessions.SetDiscoInfo(srcNodeId, null, null, null);
            target.Giveth__router().Sessions.SetLocalSessionNo(srcNodeId, localSessionNo);
            ushort localSessionNoCheck = target.Giveth__router().Sessions.GetLocalSessionNo(srcNodeId, true);
            Assert.AreEqual(localSessionNo, localSessionNoCheck);

            Assert.AreEqual(0, target.Giveth__router().Sessions.GetRemoteSessionNo(srcNodeId));    // not set yet

            ushort remFlagMask = 255;               // for Node
            ushort remoteSessionNo = 54321;         // For LocalNode

            // Act
            target._messaging_ReceiveHelloInfo(src, dest, flags, remoteSessionNo, remFlagMask);

            // Assert
            Assert.AreEqual(remoteSessionNo, target.Giveth__router().Sessions.GetRemoteSessionNo(srcNodeId));
            // Both the remote session number and the flag mask from the HelloInfo are stored
            // against the sending node.
            Assert.AreEqual(remFlagMask, target.Giveth__router().Sessions.GetRemoteFlagMask(srcNodeId));
            Assert.AreEqual(srcNodeId, iqMessaging.AttribNodeID);
            // As in the other hello tests, the seven startup attributes are requested from the
            // node afterwards.
            Assert.AreEqual(7, iqMessaging.AttribsSent.Length);
        }

        /// <summary>
        ///A test for _messaging_ReceiveHelloQuery
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void _messaging_ReceiveHelloQueryTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            IQNetAddress src = new IQNetAddress(localHiQnetID);
            IQNetAddress dest = new IQNetAddress(srcNodeId);
            ushort flags = 0;

            ushort remoteSessionNo = 12345;
            ushort FlagMask = 171;           // for LocalNode

            // Act
            target._messaging_ReceiveHelloQuery(src, dest, flags, remoteSessionNo, FlagMask);

            // Assert
            Assert.AreEqual(srcNodeId, iqMessaging.SendHelloInfoID);
            // The driver answers with HelloInfo to the querying node. The answer supplies the
            // driver's own nonzero local session number and echoes back the remote session number
            // it received.
            Assert.AreNotEqual(0, iqMessaging.SendHelloInfoLocalSessionNo);
            Assert.AreEqual(remoteSessionNo, iqMessaging.SendHelloInfoRemoteSessionNo);

            Assert.AreEqual(srcNodeId, iqMessaging.AttribNodeID);
            Assert.AreEqual(7, iqMessaging.AttribsSent.Length);
        }

        /// <summary>
        ///A test for _router_NetworkConnectionActive
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _router_NetworkConnectionActiveTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            GUID_BLOCK_TYPE serialNr = new GUID_BLOCK_TYPE( Guid.NewGuid().ToByteArray() );

            // The node is put in the session table first, and the new local session number is read
            // back from that table at the end.
            target.Giveth__router().Sessions.SetDiscoInfo(srcNodeId, null, null, null);

            // Act
            target._router_NetworkConnectionActive(srcNodeId, serialNr);

            // Assert
            Assert.IsNotNull(RouteAddedMsg);
            Assert.AreEqual(srcNodeId, RouteAddedMsg.NodeID);
            Assert.IsTrue(serialNr.Equals(RouteAddedMsg.Guid));
            Assert.AreNotEqual(0, iqMessaging.LocalSessionNo);
            // Besides publishing RouteAddedMessage, the handler starts a session. The number sent
            // through the mock is nonzero and matches the number stored for the node.
            Assert.AreEqual(iqMessaging.LocalSessionNo, target.Giveth__router().Sessions.GetLocalSessionNo(srcNodeId, true));
        }

        private RouteAddedMessage RouteAddedMsg { get; set; }

        public void Handle(RouteAddedMessage message)
        {
            RouteAddedMsg = message;
        }

        /// <summary>
        ///A test for _router_NetworkConnectionInactive
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void _router_NetworkConnectionInactiveTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            GUID_BLOCK_TYPE serialNr = new GUID_BLOCK_TYPE(Guid.NewGuid().ToByteArray());
            
            // Act
            target._router_NetworkConnectionInactive(srcNodeId, serialNr);

            Assert.IsNotNull(RouteRemovedMsg);
            Assert.AreEqual(srcNodeId, RouteRemovedMsg.NodeID);
            // Unlike the active case, no session setup is needed. The handler only has to publish
            // RouteRemovedMessage with the node ID and serial number.
            Assert.IsTrue(serialNr.Equals(RouteRemovedMsg.Guid));
        }

        private RouteRemovedMessage RouteRemovedMsg { get; set; }

        public void Handle(RouteRemovedMessage message)
        {
            RouteRemovedMsg = message;
        }

        /// <summary>
        ///A test for _router_NetworkNodeAddressConflict
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void _router_NetworkNodeAddressConflictTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            ushort srcNodeId = 33854;

            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            target.NetworkingStarted = true;

            // Act
            target._router_NetworkNodeAddressConflict( srcNodeId );

            Assert.IsNotNull(NodeAddressConflictMsg);
            // The conflict is reported by publishing NodeAddressConflictMessage with the
            // conflicting node's ID.
            Assert.AreEqual(srcNodeId, NodeAddressConflictMsg.NodeID);
        }

        private NodeAddressConflictMessage NodeAddressConflictMsg { get; set; }

        public void Handle(NodeAddressConflictMessage message)
        {
            NodeAddressConflictMsg = message;
        }

        /// <summary>
        ///A test for NetworkingStarted
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void NetworkingStartedTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID); 
            bool expected = true; 
            bool actual;
            
            // Act
            target.NetworkingStarted = expected;
            // The flag round-trips unchanged through the property.
            actual = target.NetworkingStarted;

            // Assert
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for NextSessionNo
        ///</summary>
        [DeploymentItem("HiQnetNetworkManager.exe")]
        [TestMethod()]
        public void NextSessionNoTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);    
            ushort expected = 1;
            ushort actual;

            // Act and Assert - check that wrap prevents 0
            target.NextSessionNo = expected;
            actual = target.NextSessionNo;
            Assert.AreEqual(expected, actual);

            // Writing 0 and then ushort.MaxValue each read back as 1. The value before each write
            // is already 1, so these asserts hold as long as neither 0 nor MaxValue can be read
            // back.
            target.NextSessionNo = 0;
            actual = target.NextSessionNo;
            Assert.AreEqual(expected, actual);

            target.NextSessionNo = ushort.MaxValue;
            actual = target.NextSessionNo;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for SendVenueDataGetAttributes
        ///</summary>
        [TestMethod()]
        [DeploymentItem("HiQnetNetworkManager.exe")]
        public void SendVenueDataGetAttributesTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);
            ushort nodeId = 7733;

            // Act
            target.SendVenueDataGetAttributes(nodeId);

            // Assert
            Assert.IsNotNull( iqMessaging.AttribsSent);
            // Only two attributes are requested for venue data, compared with seven for the
            // startup request.
            Assert.AreEqual(2, iqMessaging.AttribsSent.Length);
            Assert.AreEqual(nodeId, iqMessaging.AttribNodeID);
        }

        /// <summary>
        ///A test for Handle
        ///</summary>
        [TestMethod()]
        public void HandleRequestNetworkInfoMessageTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // The message carries a serial number and node 555. The driver turns it into a
            // get-network-info request from the local node with flags 0.
            RequestNetworkInfoMessage message = new RequestNetworkInfoMessage {Guid = new GUID_BLOCK_TYPE( Guid.NewGuid().ToByteArray()), NodeID = 555 }; 
           
            // Act
            target.Handle(message);

            // Assert
            Assert.IsTrue(iqMessaging.SendGetNetworkInfoParams.Guid.Equals(message.Guid));
            Assert.AreEqual(localHiQnetID, iqMessaging.SendGetNetworkInfoParams.Src.node);
            Assert.AreEqual(555, iqMessaging.SendGetNetworkInfoParams.Dest.node);
            Assert.AreEqual(0, iqMessaging.SendGetNetworkInfoParams.Flags);
        }

        /// <summary>
        ///A test for AppyDeviceEdits
        ///</summary>
        [TestMethod]
        public void ApplyDeviceEditsTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 55735;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // FakeDeviceModel supplies the address, naming and venue values that the asserts
            // compare against.
            IDeviceModel device = new FakeDeviceModel();

            // Act
            target.ApplyDeviceEdits(device);

            // Assert - Address change (also resets device)
            Assert.AreEqual(device.SortableHiQnetID, iqMessaging.SetAddressParams.NewNode);
            Assert.AreEqual(device.SerialNumber, new Guid(iqMessaging.SetAddressParams.SerialNr));
            Assert.AreEqual(NETWORK_ID.ANY, iqMessaging.SetAddressParams.NetID);
            // The network info is compared by ToString, so the two TCPIPNetworkInfo objects do not
            // have to be the same instance. A null IsDHCP counts as false.
            Assert.AreEqual(new TCPIPNetworkInfo(device.MACAddress.MacAddrBytes, device.IsDHCP ?? false, IPAddress.Parse(device.DeviceIPAddress), IPAddress.Parse(device.SubnetMask), IPAddress.Parse(device.DefaultGateway)).ToString(), iqMessaging.SetAddressParams.NetInfo.ToString());
            // The address change is addressed to ushort.MaxValue rather than to the device's node.
            // It identifies the device by serial number, with NETWORK_ID.ANY.
            Assert.AreEqual(new IQNetAddress(ushort.MaxValue), iqMessaging.SetAddressParams.Dest);
            Assert.AreEqual(new IQNetAddress(target.Giveth__localHiQnetID()), iqMessaging.SetAddressParams.Src);
            Assert.AreEqual(0, iqMessaging.SetAddressParams.Flags);

            // Assert - Device attribute changes
            Assert.AreEqual(4, iqMessaging.SendSetAttributesParams1.Attributes.Length);
            // Four device attributes are set, and the first one carries the device name.
            Assert.AreEqual(device.DeviceName, iqMessaging.SendSetAttributesParams1.Attributes[0].Val);

            // Assert - Venue attribute changes
            Assert.AreEqual(2, iqMessaging.SendSetAttributesParams2.Attributes.Length);
            VenueData venue = new VenueData();
            // The venue attribute holds serialized VenueData. Deserializing it shows that the
            // container name and position were packed in with a ContainerId of 0.
            venue.Deserialize((byte[])iqMessaging.SendSetAttributesParams.Attributes[1].Val);
            Assert.AreEqual(device.ContainerName, venue.ContainerName);
            Assert.AreEqual(device.SortableContainerPosition, venue.ContainerPositionAttribute);
            Assert.AreEqual(0, venue.ContainerId);

            // Assert - No reset
            Assert.IsNull(iqMessaging.SendResetParams.Dest);                

            // Test no address change
            (device as FakeDeviceModel)._isRandomID = true;
            (device as FakeDeviceModel)._sortableHiQnetID = 0;

            // Act
            target.ApplyDeviceEdits(device);

            // Assert - No address change
            Assert.AreEqual(1, iqMessaging.SendSetAttributesParams.Attributes.Length);
            // With _isRandomID true and a sortable ID of 0, the second call sends a single
            // NM_NODE_ID_RANDOM attribute with value 0 to the device's own node ID.
            Assert.AreEqual((ushort)eNmAttributes.NM_NODE_ID_RANDOM, iqMessaging.SendSetAttributesParams.Attributes[0].ID);
            Assert.AreEqual((byte)0, iqMessaging.SendSetAttributesParams.Attributes[0].Val);
            Assert.AreEqual(new IQNetAddress(device.NodeID), iqMessaging.SendSetAttributesParams.Dest);
            Assert.AreEqual(new IQNetAddress(target.Giveth__localHiQnetID()), iqMessaging.SendSetAttributesParams.Src);
            Assert.AreEqual(0, iqMessaging.SendSetAttributesParams.Flags);
        }

        /// <summary>
        ///A test for Handle
        ///</summary>
        [TestMethod()]
        public void HandleTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            // LocateTimeMS of 65535 is expected to reach the locate command's time field
            // unchanged, along with the node ID and serial number.
            SendLocateToDeviceMessage message = new SendLocateToDeviceMessage {HiQnetID = 6000, SerialNumber = Guid.NewGuid(), LocateTimeMS = 65535 };
            
            // Act
            target.Handle(message);

            // Assert
            Assert.AreEqual(message.LocateTimeMS, iqMessaging.SendLocateParams.time);
            Assert.AreEqual(message.HiQnetID, iqMessaging.SendLocateParams.Dest.node);
            // The serial number Guid is converted to GUID_BLOCK_TYPE from its bytes before it is
            // compared with what the mock recorded.
            Assert.AreEqual(new GUID_BLOCK_TYPE(message.SerialNumber.ToByteArray()), iqMessaging.SendLocateParams.guid);
            Assert.AreEqual(localHiQnetID, iqMessaging.SendLocateParams.Src.node);
            Assert.AreEqual(0, iqMessaging.SendLocateParams.Flags);
        }

        /// <summary>
        ///A test for HandleRefreshDeviceMessage
        ///</summary>
        [TestMethod()]
        public void HandleRefreshDeviceMessageTest()
        {
            // Arrange
            MockRouter router = new MockRouter();
            MockIQMessaging iqMessaging = new MockIQMessaging();
            ushort localHiQnetID = 63826;
            NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            RefreshDeviceMessage message = new RefreshDeviceMessage { NodeID = 5 };

            // Act
            target.Handle(message);

            // Assert
            Assert.AreEqual(5, iqMessaging.SendDiscoParams.Dest.node);
            Assert.AreEqual(Router.REQUESTED_KEEP_ALIVE_RATE, iqMessaging.SendDiscoParams.RequestedKeepAliveRate);
            Assert.AreEqual(7, iqMessaging.AttribsSent.Length);
            // A refresh sends both a Disco with the keep-alive rate and the seven-attribute
            // request to node 5.
            Assert.AreEqual(5, iqMessaging.AttribNodeID);
        }

		/// <summary>
		///A test for DoesUDPTransportRouteExist
		///Does a route for the node exist?
		///</summary>
		[TestMethod()]
		[DeploymentItem("HiQnetNetworkManager.exe")]
		public void DoesUDPTransportRouteExistTest()	
		{
			// Arrange
			MockRouter router = new MockRouter();
			MockIQMessaging iqMessaging = new MockIQMessaging();
			ushort localHiQnetID = 63826;
			NetworkMessagingDriver_Accessor target = new NetworkMessagingDriver_Accessor(router, iqMessaging, _events, localHiQnetID);

            ushort destNodeId = 555;
            byte reqRate = 10;
            GUID_BLOCK_TYPE guid = new GUID_BLOCK_TYPE(Guid.NewGuid().ToByteArray());

            // Any job... cannot add UDP transport protocol without TCP
            bool expected = false;
            // With no TCP connection open, AddRouteForUDPTransport returns false.
            bool actual = target.AddRouteForUDPTransport(destNodeId, reqRate, guid);
            Assert.AreEqual(expected, actual);

            // Open TCP first
            IPAddress inetAddress = IPAddress.Parse("192.168.11.11");
            target.SafeOpenTCPConnection(inetAddress);
            // The protocol for the new TCP connection is looked up by its address, and that
            // protocol is used to add the UDP transport.
            Protocol foundProtocol = target.RouterFindIQTCPProtocol( inetAddress );

            // Add UDP based on the TCP protocol
            target.AddUDPTransportToIQTCPConnection( foundProtocol );

            // Check whether the route exists
            actual = target.DoesUDPTransportRouteExist( destNodeId );
            Assert.AreEqual(expected, actual);     // still not expected, can't be added before route exists

            // Now add again
            expected = true;
            // With a TCP connection and its UDP transport in place, adding the route now succeeds,
            // and DoesUDPTransportRouteExist then finds it.
            actual = target.AddRouteForUDPTransport(destNodeId, reqRate, guid);
            Assert.AreEqual(expected, actual);

            // Check whether the route exists
            actual = target.DoesUDPTransportRouteExist( destNodeId );
            Assert.AreEqual(expected, actual);         // NOW is expected after the route is built
		}
	}
}
