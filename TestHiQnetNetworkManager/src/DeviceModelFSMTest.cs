using Caliburn.Micro;
using TELTANEX.VALRIBEX.Networking;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using HiQnetNetworkManager;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    ///This is a test class for DeviceModelFSMTest and is intended
    ///to contain all DeviceModelFSMTest Unit Tests
    ///</summary>
    [TestClass()]
    public class DeviceModelFSMTest
    {
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext { get; set; }
        IEventAggregator _events;
        INetworkMessagingDriver _nmd;

            [TestInitialize]
        public void MyTestInitialize()
        {
            _events = new EventAggregator();
            // Each test gets a fresh aggregator and a mock messaging driver built on the mock
            // router and messaging.
            _nmd = NetworkMessagingDriver.MockInstance(new MockRouter(), new MockIQMessaging(), _events, 54321);
        }

        //after test has been run, destroy the mock messaging driver
        [TestCleanup]
        public void MyTestCleanup()
        {
            // Paired with MockInstance above so each test starts from its own mock driver.
            NetworkMessagingDriver.DestroyMockInstance();
            _nmd = null;
            _events = null;
        }

        /// <summary>
        ///A test for DeviceModelFSM Constructor
        ///</summary>
        [TestMethod()]
        public void DeviceModelFSMConstructorTest()
        {
            DevicesViewModel devicesViewModel = new DevicesViewModel(_events);
            
            DeviceModelFSM target = new DeviceModelFSM(devicesViewModel, new MockTCPConnectionStatus());

            Assert.IsNotNull(target);
        }

        /// <summary>
        ///A test for Consume
        ///</summary>
        [TestMethod()]
        public void ConsumeTest()
        {
            // Creo la istanza dell'oggetto per l'ambiente
            DevicesViewModel devicesViewModel = new DevicesViewModel(_events);
            MockTCPConnectionStatus mockTcp;
            DeviceModelFSM target;
            DeviceStatus deviceStatus;
            DeviceTransition deviceTransition;
            DeviceStatus expected;
            DeviceStatus actual;
            IDeviceModel deviceModel;

            // Without a TCP connection a device whose attributes arrived stays discovering; once
            // the flag is set to true, the connection completes its discovery.
            mockTcp = new MockTCPConnectionStatus() { FakeTCPConnectionMade = false };

            target = new DeviceModelFSM(devicesViewModel, mockTcp);

            // The first disco of a new device starts its discovery.
            deviceStatus = DeviceStatus.InitializingStatus;
            deviceTransition = DeviceTransition.DiscoReceived;
            deviceModel = new DevicesModel(_events);   // a device with no conflicts and no password
            expected = DeviceStatus.DiscoveringStatus;
            // Each step feeds the previous result back in as the new status, so the steps form one
            // path: Initializing, Discovering, Discovering, Discovering, Discovered, Initializing,
            // Discovering, HiQnet conflict; a wrong state stops the test there.
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            // Attributes without a TCP connection leave it discovering.
            deviceTransition = DeviceTransition.AttributesReceived;
            expected = DeviceStatus.DiscoveringStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);
            Assert.IsTrue(deviceModel.AttributesReceived);

            // So does a further disco while there is no connection.
            deviceTransition = DeviceTransition.DiscoReceived;
            expected = DeviceStatus.DiscoveringStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            // The connection, with the attributes already in, completes the discovery.
            mockTcp.FakeTCPConnectionMade = true;
            deviceTransition = DeviceTransition.TCPConnectionMade;
            expected = DeviceStatus.DiscoveredStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            // Losing the route starts over and asks for the attributes again.
            deviceTransition = DeviceTransition.RouteRemoved;
            expected = DeviceStatus.InitializingStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);
            Assert.IsFalse(deviceModel.AttributesReceived);

            // A new route makes it discovering again.
            deviceTransition = DeviceTransition.RouteAdded;
            expected = DeviceStatus.DiscoveringStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            // Another node with its HiQnet address puts it in conflict.
            deviceTransition = DeviceTransition.HiQnetAddressConflicted;
            expected = DeviceStatus.HiQnetConflictStatus;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);
        }
    }
}
