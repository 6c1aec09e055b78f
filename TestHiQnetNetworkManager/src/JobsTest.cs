/*
 * Runs the network manager's jobs with its classes joined as the program joins them. The devices
 * and dashboard view models listen on one event aggregator, with the messaging driver either
 * mocked or run over the real stack on loopback against simulated devices. Mock tests publish
 * discovery and attribute messages straight into the aggregator through Discover. They then read
 * statuses, filters, dirty flags and the calls recorded by MockIQMessaging. Loopback tests poll
 * with Wait.For until results arrive from the network threads. The driver is a static instance, so
 * each setup destroys any earlier one and TestCleanup destroys it after every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Caliburn.Micro;
using Foundation.Interfaces;
using HiQnetDevice;
using HiQnetNetworkManager;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// The network manager's jobs, through its classes joined as the program joins them: one
    /// event aggregator, the driver, the devices and dashboard view models.
    /// </summary>
    [TestClass()]
    public class JobsTest
    {
        /// <summary>
        /// The manager's own HiQnet node; a device discovered with this node shows a HiQnet
        /// conflict.
        /// </summary>
        private const ushort LOCAL = 61000;

        /// <summary>
        /// StartWithMocks sets all four fields, while StartOnLoopback sets only the view models, so
        /// tests that use _events or _messaging must start with mocks.
        /// </summary>
        private EventAggregator _events;
        private MockIQMessaging _messaging;
        private DevicesViewModel _devices;
        private DashboardViewModel _dashboard;

        /// <summary>
        /// The driver over the tests' mocks.
        /// </summary>
        private void StartWithMocks()
        {
            // Removes any driver a previous test left before installing a new one.
            NetworkMessagingDriver.DestroyMockInstance();
            _events = new EventAggregator();
            _messaging = new MockIQMessaging();
            // The driver publishes onto _events and sends through _messaging, whose recorded
            // parameters the tests read.
            NetworkMessagingDriver.MockInstance(new MockRouter(), _messaging, _events, LOCAL);
            // The view models are built on the same aggregator, so they receive everything
            // Discover publishes.
            _devices = new DevicesViewModel(_events);
            _dashboard = new DashboardViewModel(_events);
        }

        [TestCleanup()]
        public void StopDriver()
        {
            NetworkMessagingDriver.DestroyMockInstance();
        }

        private DevicesModel Discover(ushort node, string ip, Guid serial, bool dhcp = false)
        {
            // Takes the MAC's last two bytes from the node, high then low: node 5 gives
            // 02-00-00-00-00-05. Each device gets a /24 mask and gateway 10.0.0.254.
            TCPIPNetworkInfo netInfo = new TCPIPNetworkInfo(new byte[] { 2, 0, 0, 0, (byte)(node >> 8), (byte)node }, dhcp,
                IPAddress.Parse(ip), IPAddress.Parse("255.255.255.0"), IPAddress.Parse("10.0.0.254"));
            // The list is read right after Publish, relying on the handlers having run during it;
            // Single fails if no device, or more than one, has this serial.
            _events.Publish(new DiscoInfoMessage { Node = node, Cost = 1, Guid = new GUID_BLOCK_TYPE(serial.ToByteArray()), NetworkID = 1, NetInfo = netInfo, Src = new IQNetAddress(node) });
            return _devices.Devices.Single(d => d.SerialNumber == serial);
        }

        /// <summary>
        /// Delivers one message at a time, as the program's Dispatcher does: with no dispatcher,
        /// the network threads publish at once.
        /// </summary>
        private class SerializedEvents : IEventAggregator
        {
            /// <summary>
            /// One lock around the inner aggregator lets only one Publish run at a time across the
            /// network threads. Subscribe and Unsubscribe don't take the lock.
            /// </summary>
            private readonly EventAggregator _events = new EventAggregator();

            public void Subscribe(object instance)
            {
                _events.Subscribe(instance);
            }

            public void Unsubscribe(object instance)
            {
                _events.Unsubscribe(instance);
            }

            public void Publish(object message)
            {
                lock (_events)
                    _events.Publish(message);
            }
        }

        /// <summary>
        /// The real driver started on 127.0.0.1 over the real stack.
        /// </summary>
        private void StartOnLoopback()
        {
            NetworkMessagingDriver.DestroyMockInstance();
            SerializedEvents events = new SerializedEvents();
            // Builds the real driver on the serialized aggregator, with the manager on node LOCAL.
            NetworkMessagingDriver.Initialize(events, LOCAL);
            // Mono's Dispatcher cannot marshal calls, so the driver and its messaging get no
            // synchronizer and handle each event on the network thread it arrives on.
            PrivateObject driver = new PrivateObject(NetworkMessagingDriver.Instance);
            driver.SetField("_myDispatcher", null);
            ((IQMessaging)driver.GetField("_messaging"))._Synchronizer = null;
            _devices = new DevicesViewModel(events);
            _dashboard = new DashboardViewModel(events);
            // Networking starts only after the view models subscribe, so they don't miss the first
            // discovery replies, and it opens only the loopback adapter.
            NetworkMessagingDriver.Instance.Startup(new[] { IPAddress.Parse("127.0.0.1") });
        }

        [TestMethod()]
        public void DevicesAreDiscoveredAndListedOverLoopbackTest()
        {
            StartOnLoopback();
            // Each simulated device gets its own loopback address, node, name, class and MAC from
            // key=value settings.
            Device left = new Device(DeviceSettings.Parse(new[] { "ip=127.0.0.2", "node=7", "name=Left", "class=Test Amp", "mac=02-00-00-00-00-07" }));
            Device right = new Device(DeviceSettings.Parse(new[] { "ip=127.0.0.3", "node=8", "name=Right", "class=Test Mixer", "mac=02-00-00-00-00-08" }));
            left.Start();
            right.Start();
            try
            {
                // Waits, with a limit of 20, until both devices are listed as discovered with a
                // real name; a name that is null or "?" means their attributes have not arrived
                // yet.
                Wait.For(() => _devices.Devices.Count == 2 && _devices.Devices.All(d => d.DeviceName != null && d.DeviceName != "?"
                    && d.DeviceStatus == DeviceStatus.DiscoveredStatus), 20);
                DevicesModel first = _devices.Devices.Single(d => d.NodeID == 7);
                DevicesModel second = _devices.Devices.Single(d => d.NodeID == 8);
                Assert.AreEqual("Left", first.DeviceName);
                Assert.AreEqual("Test Amp", first.DeviceType);
                Assert.AreEqual("127.0.0.2", first.DeviceIPAddress);
                Assert.AreEqual("7", first.HiQnetID);
                Assert.AreEqual(new MACAddressItem(new byte[] { 2, 0, 0, 0, 0, 7 }).ToString(), first.MACAddress.ToString());
                Assert.AreEqual("Right", second.DeviceName);
                Assert.AreEqual("Test Mixer", second.DeviceType);
                Assert.AreEqual("127.0.0.3", second.DeviceIPAddress);
                Assert.AreEqual("8", second.HiQnetID);
                // The dashboard shows the discovered count as text.
                Assert.AreEqual("2", _dashboard.NumberDiscoveredDevices);
            }
            finally
            {
                // Stopped in finally, so the devices' sockets close even when an assertion fails.
                left.Stop();
                right.Stop();
            }
        }

        [TestMethod()]
        public void DevicesThatLeaveLeaveDiscoveredOverLoopbackTest()
        {
            StartOnLoopback();
            // These devices are given only an address and a node.
            Device leaving = new Device(DeviceSettings.Parse(new[] { "ip=127.0.0.4", "node=9" }));
            Device switchedOff = new Device(DeviceSettings.Parse(new[] { "ip=127.0.0.5", "node=10" }));
            leaving.Start();
            switchedOff.Start();
            Wait.For(() => _devices.Devices.Count == 2 && _devices.Devices.All(d => d.DeviceStatus == DeviceStatus.DiscoveredStatus), 20);

            // A device switched off says no goodbye: its stack just stops and its sockets close.
            PrivateObject off = new PrivateObject(switchedOff);
            ((IQMessaging)off.GetField("_messaging")).Stop();
            ((Router)off.GetField("_router")).CloseAllConnections();
            // Stop lets node 9 leave normally, so its status changes within 5.
            leaving.Stop();
            Wait.For(() => _devices.Devices.Single(d => d.NodeID == 9).DeviceStatus != DeviceStatus.DiscoveredStatus, 5);
            // Node 10 still reads discovered at this point, which shows node 9's change came from
            // its leaving and not from a timeout. Node 10's wait limit converts three keep-alive
            // periods from milliseconds and adds 5.
            Assert.AreEqual(DeviceStatus.DiscoveredStatus, _devices.Devices.Single(d => d.NodeID == 10).DeviceStatus);
            // Three keep-alive periods of silence end its routes.
            Wait.For(() => _devices.Devices.Single(d => d.NodeID == 10).DeviceStatus != DeviceStatus.DiscoveredStatus, 3 * Router.REQUESTED_KEEP_ALIVE_RATE / 1000 + 5);
        }

        [TestMethod()]
        public void DHCPServerIsDetectedOnLoopbackTest()
        {
            DHCPServerStandIn.Server dhcp = new DHCPServerStandIn.Server(IPAddress.Parse("127.0.0.9"), IPAddress.Parse("255.0.0.0"), 3600);
            dhcp.Start();
            try
            {
                StartOnLoopback();
                // An adapter on DHCP lists its own servers or its gateway instead of detecting.
                TCPIPNetworkInfo loopback = Router.GetNetworkInterfaceData().Cast<NetworkInfoInterfaceData>()
                    .Select(d => d.NetInfo).OfType<TCPIPNetworkInfo>().First(n => n.IPAddr.Equals(IPAddress.Loopback));
                if (loopback.UseDHCP)
                    Wait.For(() => _dashboard.DHCPServerIPAddress.Length > 0, 20);
                else
                    Wait.For(() => _dashboard.DHCPServerIPAddress == "127.0.0.9", 20);
            }
            finally
            {
                // Stopped in finally so its socket closes even if the wait fails.
                dhcp.Stop();
            }

            // Pad bytes (0) between a reply's options have no length byte.
            DHCPMessage padded = new DHCPMessage();
            // After OPTIONS_START the bytes read as: pad 0; option 1 with length 4 and value
            // 255,0,0,0; pad 0; option 54 with length 1 and value 9; end 255.
            padded.FromByteArray(new byte[DHCPMessage.OPTIONS_START].Concat(new byte[] { 0, 1, 4, 255, 0, 0, 0, 0, 54, 1, 9, 255 }).ToArray());
            // Only options 1 and 54 are parsed, so neither pad bytes nor the end marker become
            // options.
            CollectionAssert.AreEqual(new byte[] { 1, 54 }, padded.options.Select(o => o.option).ToArray());
            Assert.AreEqual(9, padded.options[1].value[0]);
        }

        [TestMethod()]
        public void StatusShowsConflictsAndLockTest()
        {
            StartWithMocks();
            DevicesModel first = Discover(5, "10.0.0.1", Guid.NewGuid());
            // A second serial on the same IP is marked as a conflict at once.
            DevicesModel sameIP = Discover(6, "10.0.0.1", Guid.NewGuid());
            Assert.AreEqual(DeviceStatus.IPConflictStatus, sameIP.DeviceStatus);
            // The first device is marked only when it is discovered again.
            Discover(5, "10.0.0.1", first.SerialNumber);
            Assert.AreEqual(DeviceStatus.IPConflictStatus, first.DeviceStatus);

            Assert.AreEqual(DeviceStatus.HiQnetConflictStatus, Discover(LOCAL, "10.0.0.3", Guid.NewGuid()).DeviceStatus);
            // Node 8 is new here, so it is only discovering; another serial claiming node 8 then
            // shows a HiQnet conflict.
            Assert.AreEqual(DeviceStatus.DiscoveringStatus, Discover(8, "10.0.0.4", Guid.NewGuid()).DeviceStatus);
            Assert.AreEqual(DeviceStatus.HiQnetConflictStatus, Discover(8, "10.0.0.5", Guid.NewGuid()).DeviceStatus);

            DevicesModel locked = Discover(9, "10.0.0.6", Guid.NewGuid());
            // The admin password is sent as the MD5 hash of its ASCII bytes.
            byte[] password = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("secret"));
            _events.Publish(new AttributesMessage { Src = new IQNetAddress(9), SerialNumber = locked.SerialNumber, SerialNumberSet = true, AdminPassword = password, AdminPasswordSet = true });
            // Discovering the device again after its attributes arrived moves it to locked.
            Discover(9, "10.0.0.6", locked.SerialNumber);
            Assert.AreEqual(DeviceStatus.LockedStatus, locked.DeviceStatus);
        }

        [TestMethod()]
        public void StatusFilterPassesTheDevicesItNamesTest()
        {
            StartWithMocks();
            // This device is never rediscovered, so it stays discovering even though it shares its
            // IP with the next one.
            DevicesModel conflicted = Discover(5, "10.0.0.1", Guid.NewGuid());
            DevicesModel ipConflict = Discover(6, "10.0.0.1", Guid.NewGuid());
            DevicesModel idConflict = Discover(LOCAL, "10.0.0.2", Guid.NewGuid());
            DevicesModel dhcp = Discover(7, "169.254.1.1", Guid.NewGuid());
            DevicesModel[] all = { conflicted, ipConflict, idConflict, dhcp };

            // Tries every filter the filter model offers; any filter the switch doesn't name must
            // pass no device.
            foreach (string filter in new FilterParamsModel().DeviceStatusFilterList)
            {
                // The filter is set through the aggregator, as the UI sets it.
                _events.Publish(new DeviceStatusFilterMessage { DeviceStatusFilter = filter });
                DevicesModel[] passed = all.Where(d => _devices.PassesDeviceStatusFilter(d)).ToArray();
                switch (filter)
                {
                    case DeviceStatusFilterMessage.ALL_DEVICES:
                        CollectionAssert.AreEqual(all, passed);
                        break;
                    case DeviceStatusFilterMessage.IP_CONFLICT:
                        CollectionAssert.AreEqual(new[] { ipConflict }, passed);
                        break;
                    case DeviceStatusFilterMessage.HIQNET_CONFLICT:
                        CollectionAssert.AreEqual(new[] { idConflict }, passed);
                        break;
                    case DeviceStatusFilterMessage.ALL_CONFLICTS:
                        CollectionAssert.AreEqual(new[] { ipConflict, idConflict }, passed);
                        break;
                    case DeviceStatusFilterMessage.DISCOVERING:
                        CollectionAssert.AreEqual(new[] { conflicted, dhcp }, passed);
                        break;
                    case DeviceStatusFilterMessage.DHCP_AUTOIP:
                        CollectionAssert.AreEqual(new[] { dhcp }, passed);
                        break;
                    default:
                        Assert.AreEqual(0, passed.Length, filter);
                        break;
                }
            }
        }

        [TestMethod()]
        public void EditingSetsFieldsAndDirtyFlagsTest()
        {
            StartWithMocks();
            DevicesModel first = Discover(5, "10.0.0.1", Guid.NewGuid());
            // Only the second device is discovered with DHCP on.
            DevicesModel second = Discover(6, "10.0.0.2", Guid.NewGuid(), true);
            Assert.IsFalse(first.IsDirty);

            // An invalid address is ignored: the old value stays and nothing turns dirty.
            first.DeviceIPAddress = "not an address";
            Assert.AreEqual("10.0.0.1", first.DeviceIPAddress);
            Assert.IsFalse(first.IsDirty);
            first.DeviceIPAddress = "10.0.0.9";
            Assert.AreEqual("10.0.0.9", first.DeviceIPAddress);
            Assert.IsTrue(first.IsDirtyDeviceIPAddress);
            // An ID of 70000 is ignored in the same way.
            first.HiQnetID = "70000";
            Assert.AreEqual("5", first.HiQnetID);
            // Choosing a random ID makes the sortable ID 0 and marks the ID dirty.
            first.IsRandomID = true;
            Assert.AreEqual((ushort)0, first.SortableHiQnetID);
            Assert.IsTrue(first.IsDirtyHiQnetID);

            // The aggregate checkboxes read across the devices and write every unlocked one.
            Assert.IsNull(_devices.IsDHCP);
            // The aggregate reads null while the two devices differ (off and on); setting it true
            // writes both devices.
            _devices.IsDHCP = true;
            Assert.IsTrue(first.IsDHCP == true && second.IsDHCP == true);
            Assert.AreEqual(true, _devices.IsDHCP);
            // Null again, because only the first device has a random ID.
            Assert.IsNull(_devices.IsRandomID);
            // Setting it false clears the random choice, and the first device's ID reads its
            // original "5".
            _devices.IsRandomID = false;
            Assert.AreEqual(false, _devices.IsRandomID);
            Assert.AreEqual("5", first.HiQnetID);
        }

        [TestMethod()]
        public void ApplyRevertAndClearContainerTest()
        {
            StartWithMocks();
            DevicesModel device = Discover(5, "10.0.0.1", Guid.NewGuid());
            device.DeviceName = "Stage left";
            device.HiQnetID = "12";
            // Apply sends the new name as a set-attributes call and node 12 as a set-address call,
            // then clears the dirty flags.
            _dashboard.ApplyEdits();
            Assert.AreEqual("Stage left", _messaging.SendSetAttributesParams1.Attributes[0].Val);
            Assert.AreEqual((ushort)12, _messaging.SetAddressParams.NewNode);
            Assert.IsFalse(device.IsDirty);

            // Revert restores and asks the device for its values again.
            device.DeviceName = "Wrong";
            // Resets the recorded call so the assertion sees only the discovery request sent by
            // revert.
            _messaging.SendDiscoParams = new MockIQMessaging.SendDiscoStruct();
            _dashboard.RevertEdits();
            Assert.IsFalse(device.IsDirty);
            // The request goes to the device's current node.
            Assert.AreEqual(device.NodeID, _messaging.SendDiscoParams.Dest.node);

            // Clearing the container of the selected device sends its venue on the next apply.
            _devices.SelectedItems = new[] { device };
            // Acts on the selected items, so the device must be selected first.
            _dashboard.ClearContainer();
            Assert.IsTrue(device.IsDirtyVenueData);
            // Resets the recorded call, so the first attribute seen comes from this apply; venue
            // data is the only attribute sent.
            _messaging.SendSetAttributesParams1 = new MockIQMessaging.SendSetAttributesStruct();
            _dashboard.ApplyEdits();
            Assert.AreEqual((ushort)eNmAttributes.NM_ATTRIB_VENUE_DATA, _messaging.SendSetAttributesParams1.Attributes[0].ID);
        }

        [TestMethod()]
        public void LocateAndNetworkInfoGoToTheCurrentNodeTest()
        {
            StartWithMocks();
            DevicesModel device = Discover(5, "10.0.0.1", Guid.NewGuid());
            // The ID edit is not applied, so locate still goes to node 5, with time 0xFFFF.
            device.HiQnetID = "12";
            device.IsLocate = true;
            Assert.AreEqual((ushort)5, _messaging.SendLocateParams.Dest.node);
            Assert.AreEqual((ushort)0xFFFF, _messaging.SendLocateParams.time);

            device.MACAddressList.Add(new MACAddressItem(new byte[] { 2, 0, 0, 0, 0, 9 }));
            // Clears the dirty flag so the MAC change that follows is the only pending edit.
            device.IsDirty = false;
            // Choosing another MAC asks the device at its current node for its network info.
            device.MACAddress = device.MACAddressList[1];
            Assert.AreEqual((ushort)5, _messaging.SendGetNetworkInfoParams.Dest.node);

            // A pulse makes the driver broadcast discovery to node 65535.
            _events.Publish(new PulseMessage());
            Assert.AreEqual((ushort)65535, _messaging.SendDiscoParams.Dest.node);
        }

        /// <summary>
        /// Stands in for the password dialog: always confirms and answers with the set password.
        /// </summary>
        private class PasswordAnswer : IAskUserForAdminPassword
        {
            public string Password;

            public bool AskUserForAdminPassword(out string adminPassword)
            {
                adminPassword = Password;
                return true;
            }
        }

        [TestMethod()]
        public void AdminPasswordUnlocksADeviceTest()
        {
            StartWithMocks();
            DevicesModel device = Discover(9, "10.0.0.6", Guid.NewGuid());
            byte[] password = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("secret"));
            _events.Publish(new AttributesMessage { Src = new IQNetAddress(9), SerialNumber = device.SerialNumber, SerialNumberSet = true, AdminPassword = password, AdminPasswordSet = true });
            _devices.SelectedItems = new[] { device };

            // A wrong password leaves the device locked.
            _devices.CheckUserUnlocked(new PasswordAnswer { Password = "wrong" });
            Assert.IsTrue(device.IsLocked);
            _messaging.SendDiscoParams = new MockIQMessaging.SendDiscoStruct();
            // The right password unlocks the device and sends discovery to node 9 to read it
            // again.
            _devices.CheckUserUnlocked(new PasswordAnswer { Password = "secret" });
            Assert.IsFalse(device.IsLocked);
            Assert.AreEqual((ushort)9, _messaging.SendDiscoParams.Dest.node);
        }

        [TestMethod()]
        public void ExportWritesCleanDevicesTest()
        {
            StartWithMocks();
            Discover(5, "10.0.0.1", Guid.NewGuid());
            DevicesModel dirty = Discover(6, "10.0.0.2", Guid.NewGuid());
            // This device is edited and left unsaved, so the export leaves it out.
            dirty.DeviceName = "Unsaved";
            // A route added for node 7 adds a device without any discovery reply.
            _events.Publish(new RouteAddedMessage { NodeID = 7, Guid = new GUID_BLOCK_TYPE(Guid.NewGuid().ToByteArray()) });
            string path = Path.GetTempFileName();
            try
            {
                _events.Publish(new SaveAsMessage { Pathname = path });
                string[] lines = File.ReadAllLines(path);
                Assert.AreEqual(3, lines.Length);
                Assert.AreEqual(DevicesModel.Header, lines[0]);
                StringAssert.Contains(lines[1], ",10.0.0.1,");
                StringAssert.Contains(lines[2], ",7,");
            }
            finally
            {
                File.Delete(path);
            }
        }

        [TestMethod()]
        public void TestDataFillsDevicesAndDashboardTest()
        {
            StartWithMocks();
            // Test data fills five devices; the dashboard counts them, and its DHCP address field
            // ends with "...".
            _events.Publish(new PopulateTestDataMessage());
            Assert.AreEqual(5, _devices.Devices.Count);
            Assert.AreEqual("5", _dashboard.NumberDiscoveredDevices);
            StringAssert.EndsWith(_dashboard.DHCPServerIPAddress, "...");
            // Publishes test data again onto the filled list; the test passes as long as this
            // doesn't throw.
            _events.Publish(new PopulateTestDataMessage());
        }

        [TestMethod()]
        public void AdapterListChangeIsPublishedAndReopensTheChosenAdapterTest()
        {
            StartWithMocks();
            // Replaces the driver with one over the test's own router so its connections can be
            // inspected.
            MockRouter router = new MockRouter();
            NetworkMessagingDriver.DestroyMockInstance();
            NetworkMessagingDriver.MockInstance(router, _messaging, _events, LOCAL);
            bool published = false;
            _events.Subscribe(new Handler<AdapterListChangedMessage>(m => published = true));
            PrivateObject driver = new PrivateObject(NetworkMessagingDriver.Instance);
            // Sets private state as if networking had already started on loopback, which the
            // handler reopens.
            driver.SetProperty("NetworkingStarted", true);
            driver.SetField("_ipAddresses", new[] { IPAddress.Loopback });

            // Calls the private adapter-change handler directly instead of waiting for a real
            // adapter change.
            driver.Invoke("AdapterInfo_AdapterListChanged");
            Assert.IsTrue(published);
            Assert.AreEqual("127.0.0.1", ((IConnectionItem)router.Connections[0]).adapterIPAddress);
            Assert.IsInstanceOfType(((IConnectionItem)router.Connections[1])._Protocol, typeof(UDPTransport));
        }

        /// <summary>
        /// Adapts a lambda to IHandle&lt;T&gt; so a test can subscribe to one message type.
        /// </summary>
        private class Handler<T> : IHandle<T>
        {
            private readonly Action<T> _action;

            public Handler(Action<T> action)
            {
                _action = action;
            }

            public void Handle(T message)
            {
                _action(message);
            }
        }
    }
}
