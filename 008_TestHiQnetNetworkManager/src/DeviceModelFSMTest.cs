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

            // With no TCP connection every transition below lands in Error until the flag is set
            // to true.
            mockTcp = new MockTCPConnectionStatus() { FakeTCPConnectionMade = false };

            target = new DeviceModelFSM(devicesViewModel, mockTcp);

            //passo il messaggio Receive quando non c'è connessione
            deviceStatus = DeviceStatus.Disconnected;
            deviceTransition = DeviceTransition.Receive;
            deviceModel = new DevicesModel(_events);   //solo per non avere null nel mio test
            expected = DeviceStatus.Error;
            // Each step feeds the previous result back in as the new status, so the steps form one
            // path: Disconnected, Error, Error, Error, ConnectedUnregistered, Registering,
            // Disconnected; a wrong state stops the test there.
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            //passo il messaggio Refused quando non c'è connessione
            deviceTransition = DeviceTransition.Refused;
            expected = DeviceStatus.Error;
            // Error persists under Refused while disconnected.
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            //passo il messaggio LoadSuccess quando non c'è connessione
            deviceTransition = DeviceTransition.LoadSuccess;
            expected = DeviceStatus.Error;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            //passo il messaggio Refused quando c'è connessione
            mockTcp.FakeTCPConnectionMade = true;
            // The mock was switched to connected just above; the same Refused from Error now gives
            // ConnectedUnregistered.
            deviceTransition = DeviceTransition.Refused;
            expected = DeviceStatus.ConnectedUnregistered;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            //passo il messaggio LoadTimeOut quando sono connesso ma non registrato
            deviceTransition = DeviceTransition.LoadTimeOut;
            // LoadTimeOut while connected but unregistered starts registration.
            expected = DeviceStatus.Registering;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);

            //passo il messaggio RegisterTimeOut durante la registrazione
            deviceTransition = DeviceTransition.RegisterTimeOut;
            // A registration timeout drops the device back to Disconnected, closing the loop to
            // the starting state.
            expected = DeviceStatus.Disconnected;
            deviceStatus = actual;
            actual = target.Consume(deviceStatus, deviceTransition, deviceModel);
            Assert.AreEqual(expected, actual);
        }
    }
}
