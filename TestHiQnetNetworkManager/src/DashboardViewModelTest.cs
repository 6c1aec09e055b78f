using System;
using Caliburn.Micro;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using HiQnetNetworkManager;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    ///This is a test class for DashboardViewModelTest and is intended
    ///to contain all DashboardViewModelTest Unit Tests
    ///</summary>
    [TestClass]
    public class DashboardViewModelTest : 
        IHandle<ClearContainerMessage>,
        IHandle<ApplyEditsMessage>,
        IHandle<RevertEditsMessage>,
        IHandle<ExitMessage>
    {
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext { get; set; }

        #region Methods to test EventAggregator
        /// <summary>
        /// Static so one aggregator is shared by every test in the class; each test instance
        /// subscribes and unsubscribes around its own run.
        /// </summary>
        static EventAggregator _events;

        /// <summary>
        /// MSTest builds a new class instance per test, so both flags start false in every test.
        /// </summary>
        private bool _handledMessage;
        /// <summary>
        /// Kept apart from _handledMessage so the tests can check that only ApplyAndExit publishes
        /// ExitMessage.
        /// </summary>
        private bool _handledExitMessage;

        // ClassInitialize runs before any tests in the class
        [ClassInitialize]
        public static void MyClassInitialize(TestContext testContext)
        {
            _events = new EventAggregator();
        }

        //clean up the test at the end
        [ClassCleanup]
        public static void MyClassCleanup()
        {
            _events = null;
        }

        //before running the test, subscribe to the event aggregator
        [TestInitialize]
        public void MyTestInitialize()
        {
            // Subscribing this instance routes the four IHandle message types to the Handle
            // methods below.
            _events.Subscribe(this);
        }

        //after test has been run, unsubscribe from the event aggregator
        [TestCleanup]
        public void MyTestCleanup()
        {
            // Unsubscribing leaves only the current test's instance on the shared aggregator.
            _events.Unsubscribe(this);
        }

        /// <summary>
        ///A test for ClearContainer
        ///</summary>
        [TestMethod]
        public void ClearContainerTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            target.ClearContainer();
            // The assert runs right after the command returns, so it relies on the message having
            // been handled by then.
            Assert.IsTrue(_handledMessage);
            Assert.IsFalse(_handledExitMessage);
        }

        [TestMethod()]
        public void ApplyAndExitTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            // ApplyAndExit must publish both an apply-type message and ExitMessage.
            target.ApplyAndExit();
            Assert.IsTrue(_handledMessage);
            Assert.IsTrue(_handledExitMessage);
        }

        [TestMethod()]
        public void ApplyEditsTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            target.ApplyEdits();
            Assert.IsTrue(_handledMessage);
            Assert.IsFalse(_handledExitMessage);
        }

        [TestMethod()]
        public void RevertEditsTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            target.RevertEdits();
            Assert.IsTrue(_handledMessage);
            Assert.IsFalse(_handledExitMessage);
        }

        /// <summary>
        /// Three message types set the same flag, so these tests show that one of them arrived, not
        /// which one.
        /// </summary>
        public void Handle(ClearContainerMessage message)
        {
            _handledMessage = true;
        }

        public void Handle(ApplyEditsMessage message)
        {
            _handledMessage = true;
        }

        public void Handle(RevertEditsMessage message)
        {
            _handledMessage = true;
        }

        public void Handle(ExitMessage message)
        {
            _handledExitMessage = true;
        }

        #endregion
        /// <summary>
        ///A test for DashboardViewModel Constructor
        ///</summary>
        [TestMethod]
        public void DashboardViewModelConstructorTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            Assert.IsNotNull(target);
        }

        /// <summary>
        ///A test for LocalSubnetMask
        ///</summary>
        [TestMethod]
        public void LocalSubnetMaskTest()
        {
            // The view model exposes these values as strings; each property test is a plain
            // set-then-get round trip.
            DashboardViewModel target = new DashboardViewModel(_events);
            string expected = "255.255.255.0";
            target.LocalSubnetMask = expected;
            string actual = target.LocalSubnetMask;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for DHCPServerIPAddress
        ///</summary>
        [TestMethod()]
        public void DHCPServerIPAddressTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            string expected = "10.30.20.10";
            target.DHCPServerIPAddress = expected;
            string actual = target.DHCPServerIPAddress;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for LocalHiQnetID
        ///</summary>
        [TestMethod()]
        public void LocalHiQnetIDTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            string expected = "4400";
            target.LocalHiQnetID = expected;
            string actual = target.LocalHiQnetID;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for LocalIPAddress
        ///</summary>
        [TestMethod()]
        public void LocalIPAddressTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            string expected = "10.1.19.243";
            target.LocalIPAddress = expected;
            string actual = target.LocalIPAddress;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for NumberDiscoveredDevices
        ///</summary>
        [TestMethod()]
        public void NumberDiscoveredDevicesTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            string expected = "17";
            target.NumberDiscoveredDevices = expected;
            string actual = target.NumberDiscoveredDevices;
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for HandleDevicesCountChangedMessage
        ///</summary>
        [TestMethod()]
        public void HandleDevicesCountChangedMessageTest()
        {
            DashboardViewModel target = new DashboardViewModel(_events);
            
            DevicesCountChangedMessage devicesCountChangedMessage = new DevicesCountChangedMessage()
            {
                DevicesCount = 5
            };

            // Handle is called directly, not through the aggregator; a count of 5 must show as "5"
            // in NumberDiscoveredDevices.
            target.Handle(devicesCountChangedMessage);

            string expected = "5";
            string actual = target.NumberDiscoveredDevices;
            Assert.AreEqual(expected, actual);
        }
    }
}
