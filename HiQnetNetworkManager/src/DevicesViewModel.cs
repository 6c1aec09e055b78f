/*
 * Keeps the observable device list that the view binds to and turns event-aggregator messages into
 * changes to that list. Each message handler finds a device by its serial-number Guid or by node
 * ID, creates it when a route-added or discovery message names an unknown one, and asks the status
 * state machine for the device's next status. Devices enter only through AddDevice, which
 * subscribes to their property changes so that the tri-state checkbox properties and the aggregate
 * dirty flag are raised again at this level. A dispatcher timer pulses every seven seconds, asking
 * for refreshes of clean devices that are still discovering or initializing. The rest generates
 * random test data, applies a status filter registered by the view, and saves the clean devices to
 * a file.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using Caliburn.Micro;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;
using System.Windows.Threading;

namespace HiQnetNetworkManager
{
	public class DevicesViewModel: PropertyChangedBase,
	IHandle<PopulateTestDataMessage>,
	IHandle<RescanNetworkMessage>,
	IHandle<ClearContainerMessage>,
	IHandle<ApplyEditsMessage>, IHandle<RevertEditsMessage>,
	IHandle<RouteAddedMessage>, IHandle<RouteRemovedMessage>, IHandle <NodeAddressConflictMessage>, IHandle<DiscoInfoMessage>, IHandle<TCPConnectionEstablishedMessage>, IHandle<AttributesMessage>, IHandle<NetworkInfoMessage>, IHandle<AppShutdownMessage>, IHandle<DeviceStatusFilterMessage>, IHandle<SaveAsMessage>
	{
		#region Local Variables / Resources
		/// <summary>
		/// Hooked to _devices_CollectionChanged in the constructor, so every add, remove or clear
		/// publishes the new device count.
		/// </summary>
		BindableCollection<DevicesModel> _devices = new BindableCollection<DevicesModel>();
		readonly IEventAggregator _events;
		/// <summary>
		/// Given the current status, a transition and the device, Consume returns the next status,
		/// which each handler applies through DeviceStatusTransition.
		/// </summary>
		IDeviceModelFSM _deviceStatusFSM;
		DeviceStatusFilterConverter _deviceStatusFilter;
		/// <summary>
		/// Callback supplied by the view through RegisterRefreshFilter. It stays null until then
		/// and is passed along to every DeviceStatusTransition call.
		/// </summary>
		Action _refreshFilter;
        DispatcherTimer _pulseDevicesTimer;
        /// <summary>
        /// Re-entrancy guard for CheckUserUnlocked. While a password prompt is open, a nested call
        /// returns false at once.
        /// </summary>
        bool _inCheckUserUnlocked = false;
        /// <summary>
        /// Last aggregate dirty value that was published. A new message goes out only when IsDirty
        /// differs from it.
        /// </summary>
        bool _oldIsDirty = false;
        #endregion Local Variables / Resources

        #region Test Data
        /// <summary>
        /// Shared by the static test generators, so every test value comes from one seeded
        /// sequence.
        /// </summary>
        static Random _rand = new Random();

        /// <summary>
        /// Null while test updates are off. Each call to TestAddTestData flips it between
        /// created-and-running and stopped-and-null.
        /// </summary>
        DispatcherTimer _testTimer;

        /// <summary>
        /// Filter choices that the view can request. DeviceStatusFilterConverter maps the view's
        /// display strings onto these values.
        /// </summary>
        enum DeviceStatusFilterStatus
        {
            NoFilter,
            InitializingStatus,
            IPConflictStatus,
            HiQnetConflictStatus,
            AllConflictStatus,
            LockedStatus,
            DiscoveredStatus,
            DiscoveringStatus,
            DHCPAutoIPStatus
        }

        /// <summary>
        /// Built anew from each DeviceStatusFilterMessage string and then used as the predicate for
        /// the view's filtered device list.
        /// </summary>
        class DeviceStatusFilterConverter
        {
            /// <summary>
            /// IPv4 link-local prefix. An address starting with it counts as DHCP / Auto IP even
            /// when the device's IsDHCP is not true.
            /// </summary>
            private const string LINK_LOCAL_ADDRESS_START = "169.254.";
            private DeviceStatusFilterStatus _deviceStatusFilter;

            public DeviceStatusFilterStatus DeviceStatusFilter
            {
                get { return _deviceStatusFilter; }
            }

            /// <summary>
            /// The string must match a case label exactly, including case and the trailing dots of
            /// "Discovering...". Any other string, including null, falls to default and means
            /// NoFilter.
            /// </summary>
            public DeviceStatusFilterConverter(string deviceStatusFilter)
            {
                switch (deviceStatusFilter)
                {
                    case "HiQnet conflict":
                        _deviceStatusFilter = DeviceStatusFilterStatus.HiQnetConflictStatus;
                        break;
                    case "IP conflict":
                        _deviceStatusFilter = DeviceStatusFilterStatus.IPConflictStatus;
                        break;
                    case "All conflicts":
                        _deviceStatusFilter = DeviceStatusFilterStatus.AllConflictStatus;
                        break;
                    case "Locked":
                        _deviceStatusFilter = DeviceStatusFilterStatus.LockedStatus;
                        break;
                    case "Discovering...":
                        _deviceStatusFilter = DeviceStatusFilterStatus.DiscoveringStatus;
                        break;
                    case "Discovered":
                        _deviceStatusFilter = DeviceStatusFilterStatus.DiscoveredStatus;
                        break;
                    case "DHCP / Auto IP":
                        _deviceStatusFilter = DeviceStatusFilterStatus.DHCPAutoIPStatus;
                        break;
                    case "All Devices":
                    default:
                        _deviceStatusFilter = DeviceStatusFilterStatus.NoFilter;
                        break;
                }
            }

            /// <summary>
            /// Most filter values compare the device's DeviceStatus for equality. AllConflictStatus
            /// accepts either conflict status, and the DHCP filter looks at addressing instead of
            /// status.
            /// </summary>
            public bool PassesFilter(DevicesModel device)
            {
                // The caller casts with "as", so a non-device item arrives here as null and is let
                // through rather than hidden.
                if (device == null)
                {
                    return true;
                }

                switch (_deviceStatusFilter)
                {
                    case DeviceStatusFilterStatus.AllConflictStatus:
                        switch (device.DeviceStatus)
                        {
                            case DeviceStatus.IPConflictStatus:
                            case DeviceStatus.HiQnetConflictStatus:
                                return true;
                            default:
                                return false;
                        }
                    case DeviceStatusFilterStatus.DiscoveredStatus:
                        return device.DeviceStatus == DeviceStatus.DiscoveredStatus;
                    case DeviceStatusFilterStatus.DiscoveringStatus:
                        return device.DeviceStatus == DeviceStatus.DiscoveringStatus;
                    case DeviceStatusFilterStatus.HiQnetConflictStatus:
                        return device.DeviceStatus == DeviceStatus.HiQnetConflictStatus;
                    case DeviceStatusFilterStatus.InitializingStatus:
                        return device.DeviceStatus == DeviceStatus.InitializingStatus;
                    case DeviceStatusFilterStatus.IPConflictStatus:
                        return device.DeviceStatus == DeviceStatus.IPConflictStatus;
                    case DeviceStatusFilterStatus.LockedStatus:
                        return device.DeviceStatus == DeviceStatus.LockedStatus;
                    case DeviceStatusFilterStatus.DHCPAutoIPStatus:
                        return device.IsDHCP == true || device.DeviceIPAddress.StartsWith(LINK_LOCAL_ADDRESS_START);
                    case DeviceStatusFilterStatus.NoFilter:
                    default:
                        return true;
                }
            }
        }
        #endregion Test Data

        /// <summary>
        /// Must be built on the thread whose dispatcher should run the pulse timer, because the
        /// timer binds to Dispatcher.CurrentDispatcher.
        /// </summary>
        public DevicesViewModel(IEventAggregator events)
		{
			if (events == null)
			{
				throw new ArgumentNullException("IEventAggregator must not be null");
			}

			// Hooked before any device exists, so the first AddDevice already publishes a count
			// message.
			_devices.CollectionChanged += _devices_CollectionChanged;
			// The state machine receives this view model as well as the network driver singleton.
			_deviceStatusFSM = new DeviceModelFSM(this, NetworkMessagingDriver.Instance);
			_events = events;
			_events.Subscribe(this);
	
			// ApplicationIdle priority means a tick runs only when the dispatcher has no more
			// urgent work. PulseDevices therefore runs on the dispatcher thread and never
			// concurrently with UI handlers.
			_pulseDevicesTimer = new DispatcherTimer(TimeSpan.FromSeconds(7), DispatcherPriority.ApplicationIdle, PulseDevices, System.Windows.Threading.Dispatcher.CurrentDispatcher);
			_pulseDevicesTimer.Start();
		}

        /// <summary>
        /// Only changes in membership alter the count. Replace and Move keep it the same, so they
        /// publish nothing.
        /// </summary>
        void _devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    // AddDevice on a device that is already listed removes it and adds it again,
                    // which publishes the same count twice.
                    _events.Publish(new DevicesCountChangedMessage() { DevicesCount = Devices.Count });
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    break;
            }
        }
        
		/// <summary>
		/// Later calls replace the earlier callback. Only one view can be refreshed at a time.
		/// </summary>
		public void RegisterRefreshFilter(Action action)
		{
			_refreshFilter = action;
		}
		
		#region Bindable Properties

        public BindableCollection<DevicesModel> Devices
		{
			get { return _devices; }
		}

        //The DHCP, RndID and Locate checkbox states depend on the devices. If all of the devices have DHCP checked, then DHCP is checked. 
        //If all of the devices have DHCP unchecked, then DHCP is unchecked. If there is a mix of checked and unchecked, then the DHCP checkbox 
        //is an undefined state (hence the true/false/null)
   
        public bool? IsDHCP
        {
            // Tri-state aggregate. An empty list gives false, all-true gives true, all-false gives
            // false, and anything else gives null. For example, [true, false] gives null, and so
            // does [true, null], because a device whose IsDHCP is null fails both All checks.
            get
            {
                if (Devices.Count == 0)
                {
                    return false;
                }

                if (Devices.All(x =>
                {
                    var isDHCP = x.IsDHCP;
                    return isDHCP != null && isDHCP.GetValueOrDefault(false);
                }))
                {
                    return true;
                }

                if (Devices.All(x =>
                {
                    var isDHCP = x.IsDHCP;
                    return isDHCP != null && !isDHCP.GetValueOrDefault(false);
                }))
                {
                    return false;
                }

                return null;
            }

            // A null value from an indeterminate checkbox is written as false. Locked devices are
            // left unchanged, so the getter can still report null afterwards.
            set
            {
                foreach (DevicesModel item in Devices)
                {
                    if (!item.IsLocked)
                    {
                        item.IsDHCP = (value != null && value.GetValueOrDefault(false));
                    }
                }
            }
        }

        /// <summary>
        /// Same three-way aggregation as IsDHCP, applied to each device's IsRandomID.
        /// </summary>
        public bool? IsRandomID
        {
            get
            {
                if (Devices.Count == 0)
                {
                    return false;
                }

                if (Devices.All(x =>
                {
                    var isRandom = x.IsRandomID;
                    return isRandom != null && isRandom.GetValueOrDefault(false);
                }))
                {
                    return true;
                }

                if (Devices.All(x =>
                {
                    var isRandom = x.IsRandomID;
                    return isRandom != null && !isRandom.GetValueOrDefault(false);
                }))
                {
                    return false;
                }

                return null;
            }

            // Like IsDHCP's setter: null becomes false and locked devices are skipped.
            set
            {
                foreach (DevicesModel item in Devices)
                {
                    if (!item.IsLocked)
                    {
                        item.IsRandomID = (value != null && value.GetValueOrDefault(false));
                    }
                }
            }
        }

        /// <summary>
        /// Same three-way aggregation as IsDHCP, applied to each device's IsLocate.
        /// </summary>
        public bool? IsLocate
        {
            get
            {
                if (Devices.Count == 0)
                {
                    return false;
                }

                if (Devices.All(x =>
                {
                    var isLocate = x.IsLocate;
                    return isLocate != null && isLocate.GetValueOrDefault(false);
                }))
                {
                    return true;
                }

                if (Devices.All(x =>
                {
                    var isLocate = x.IsLocate;
                    return isLocate != null && !isLocate.GetValueOrDefault(false);
                }))
                {
                    return false;
                }

                return null;
            }

            // Like IsDHCP's setter: null becomes false and locked devices are skipped.
            set
            {
                foreach (DevicesModel item in Devices)
                {
                    if (!item.IsLocked)
                    {
                        item.IsLocate = (value != null && value.GetValueOrDefault(false));
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as one device reports IsDirty. It is computed each time and also drives the
        /// change-only message in SendAggregateIsDirtyMessageIfNeeded.
        /// </summary>
        public bool IsDirty
        {
            get { return Devices.Any(x => { return x.IsDirty; }); }
        }

        #endregion Bindable Properties

        #region Data Interface

        /// <summary>
        /// Set from outside by the view. CheckUserUnlocked reads Count on it without a null check,
        /// while the ClearContainer handler does check for null.
        /// </summary>
        public System.Collections.IList SelectedItems { get; set; }

        /// <summary>
        /// Removing first means a device that is already listed (found through the list's Equals)
        /// is not duplicated or subscribed twice. It is moved to the end of the list instead.
        /// </summary>
        public void AddDevice(DevicesModel device)
		{
            RemoveDevice(device);

			// This subscription is what makes a device's property changes reappear as this view
			// model's property changes.
			device.PropertyChanged += device_PropertyChanged;
			_devices.Add(device);

            NotifyOfPropertyChange(() => IsDHCP);
            NotifyOfPropertyChange(() => IsRandomID);
            NotifyOfPropertyChange(() => IsLocate);
        }

		/// <summary>
		/// Unsubscribes as well, so a removed device no longer triggers the aggregate
		/// notifications.
		/// </summary>
		public void RemoveDevice(DevicesModel device)
		{
			_devices.Remove(device);

			device.PropertyChanged -= device_PropertyChanged;

            NotifyOfPropertyChange(() => IsDHCP);
            NotifyOfPropertyChange(() => IsRandomID);
            NotifyOfPropertyChange(() => IsLocate);
            NotifyOfPropertyChange(() => IsDirty);
        }

        /// <summary>
        /// Unlike RemoveDevice, this clears the whole list in one Reset, so one count message of
        /// zero is published.
        /// </summary>
        public void RemoveAllDevices()
        {
            ClearAllDevices();
            NotifyOfPropertyChange(() => IsDHCP);
            NotifyOfPropertyChange(() => IsRandomID);
            NotifyOfPropertyChange(() => IsLocate);
            NotifyOfPropertyChange(() => IsDirty);
            
        }
        #endregion Data Interface

        #region Utilities

        /// <summary>
        /// The values 0 and UInt32.MaxValue are never reported as conflicts. Otherwise any other
        /// listed device (by Equals) with the same numeric address is a conflict.
        /// </summary>
        public bool HasIPConflict(IDeviceModel device)
        {
            if (device.SortableDeviceIPAddress == 0 || device.SortableDeviceIPAddress == UInt32.MaxValue)
            {
                return false;
            }

            foreach (DevicesModel devModel in _devices)
            {
                if (!devModel.Equals(device))
                {
                    if (devModel.SortableDeviceIPAddress == device.SortableDeviceIPAddress)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// An ID of 0 or 0xffff never conflicts. An ID equal to the local driver's own HiQnet ID
        /// always conflicts, even when it is the only listed device.
        /// </summary>
        public bool HasIDConflict(IDeviceModel device)
        {
            if (device.SortableHiQnetID == 0 || device.SortableHiQnetID == 0xffff)
            {
                return false;
            }

            if (device.SortableHiQnetID == NetworkMessagingDriver.Instance.LocalHiQnetID)
            {
                return true;
            }

            foreach (DevicesModel devModel in _devices)
            {
                if (!devModel.Equals(device))
                {
                    if (devModel.SortableHiQnetID == device.SortableHiQnetID)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// With no filter message received yet, every item passes.
        /// </summary>
        public bool PassesDeviceStatusFilter(object p)
        {
            return _deviceStatusFilter == null || _deviceStatusFilter.PassesFilter(p as DevicesModel);
        }


        /// <summary>
        /// Acts only when exactly one item is selected. It returns true only when that item is
        /// locked; the password prompt runs whether or not the user confirms it.
        /// </summary>
        public bool CheckUserUnlocked(IAskUserForAdminPassword dlghelper)
        {
            if (_inCheckUserUnlocked)
            {
                return false;
            }

            // With zero or several selected items it returns false without prompting.
            if (SelectedItems.Count == 1)
            {
                try
                {
                    _inCheckUserUnlocked = true;

                    // The loop body runs once, because the unlocked case breaks and the locked
                    // case returns. It only serves to read the single element of a non-generic
                    // IList.
                    foreach (DevicesModel dm in SelectedItems)
                    {
                        if (dm.IsLocked)
                        {
                            string password;
							if (dlghelper.AskUserForAdminPassword(out password))
                            {
                                // The entered password is tried on every locked device, not just
                                // the selected one, and each device that accepts it is asked to
                                // refresh.
                                foreach (DevicesModel device in Devices)
                                {
                                    if (device.IsLocked)
                                    {
                                        if (device.SetUserAdminPassword(password))
                                        {
                                            _events.Publish(new RefreshDeviceMessage() { NodeID = device.NodeID, SerialNumber = device.SerialNumber, IsRandomID = (device.IsRandomID == true) });
                                        }
                                    }
                                }
                            }

                            // Returns true even if the dialog was cancelled or no device accepted
                            // the password. The finally block still clears the guard.
                            return true;
                        }

                        break;
                    }
                }
                finally
                {
                    _inCheckUserUnlocked = false;
                }
            }

            return false;
        }

        /// <summary>
        /// Edge-triggered. For example, with two clean devices, the first one becoming dirty
        /// publishes true; the second becoming dirty publishes nothing, since the aggregate is
        /// still true.
        /// </summary>
        void SendAggregateIsDirtyMessageIfNeeded() 
        {
            bool newDirty = IsDirty;
            if (_oldIsDirty != newDirty)
            {
                _events.Publish(new AggregateIsDirtyChangedMessage() { IsDirty = newDirty });
                _oldIsDirty = newDirty;
            }
        }

		/// <summary>
		/// Passing the device's property name on unchanged lets bindings to same-named aggregates
		/// such as IsDHCP, IsRandomID, IsLocate and IsDirty re-read their values.
		/// </summary>
		void device_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RaisePropertyChangedEventImmediately(e.PropertyName);

            if (e.PropertyName.Equals("IsDirty"))
            {
                SendAggregateIsDirtyMessageIfNeeded();
            }
		}

		#endregion Utilities

		#region Test Data Methods

		/// <summary>
		/// Adds five random devices per call and turns the periodic test updates on or off in turn,
		/// so a second message stops the timer that the first one started.
		/// </summary>
		void TestAddTestData()
		{
			for (int index = 0; index < 5; index++)
			{
				DevicesModel testDevice = new DevicesModel(_events);
				testDevice.SerialNumber = Guid.NewGuid();
				int ranCur = _rand.Next();
				// Next() is never negative, so each device gets between one and three random MAC
				// entries, and index 0 always exists.
				int numToAdd = (ranCur%3) + 1;
				for (int ranCtr = 0; ranCtr<numToAdd; ranCtr++)
				{
					testDevice.MACAddressList.Add(new MACAddressItem(Guid.NewGuid().ToByteArray()));
				}
				testDevice.MACAddress = testDevice.MACAddressList[0];
				TestPopCheckboxes(testDevice);
				TestGenMoreTestData(testDevice);
				// Cleared after all the random assignments so that test devices start out clean.
				testDevice.IsDirty = false;
				this.AddDevice(testDevice);
			}

			// Both tick handlers share one 3-second timer: one re-randomizes the checkboxes, the
			// other addresses and identity fields.
			if (_testTimer == null)
			{
				_testTimer = new DispatcherTimer();
				_testTimer.Interval = TimeSpan.FromSeconds(3);
				_testTimer.Tick += new EventHandler(_testDHCPTimer_Tick);
				_testTimer.Tick += new EventHandler(_testIPAddrTimer_Tick);
				_testTimer.Start();
			}
			else
			{
				_testTimer.Stop();
				_testTimer.Tick -= _testDHCPTimer_Tick;
				_testTimer.Tick -= _testIPAddrTimer_Tick;
				_testTimer = null;
			}	
		}

        /// <summary>
        /// Overwrites identity, status, type and container fields with random values. HiQnetID
        /// becomes one of "0", "100", "200", "300" or "400".
        /// </summary>
        private static void TestGenMoreTestData(DevicesModel device)
		{
			device.HiQnetID = ((UInt16)(_rand.Next() % 5) * 100).ToString();
			device.NodeID = (UInt16) device.SortableHiQnetID;
			// Takes a random index below the number of DeviceStatus members and casts it to the
			// enum.
			device.DeviceStatus = (DeviceStatus) ((_rand.Next())%System.Enum.GetValues(typeof(DeviceStatus)).Length);
			String[] typeArray = {"System Architect", "AKG", "Soundweb", "Crown", "JBL", "DriveRack", "Lexicon", "Studer"};
			device.DeviceType = typeArray[_rand.Next()%8];
			device.DeviceName = device.DeviceType;
			int conNameInt = (_rand.Next() % 9) + 1;
			device.ContainerName = "AMP Rack " + conNameInt.ToString();
			device.ContainerPosition = (_rand.Next() % 20).ToString();
		}

        /// <summary>
        /// Every device gets a new random address, gateway and identity on each tick, plus a fixed
        /// subnet mask string.
        /// </summary>
        void _testIPAddrTimer_Tick(object sender, EventArgs e)
        {
            foreach (DevicesModel device in Devices)
            {
                device.DeviceIPAddress = TestGenRandIPAddr();
                device.SubnetMask = "255.255.0.0";
                device.DefaultGateway = TestGenRandIPAddr();
                TestGenMoreTestData(device);
            }
        }

        /// <summary>
        /// Next(0xff) has an exclusive upper bound, so each of the four dotted parts falls between
        /// 0 and 254.
        /// </summary>
        string TestGenRandIPAddr()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 4; ++i)
            {
                int val = _rand.Next(0xff);
                sb.Append(val.ToString());
                if (i < 3)
                {
                    sb.Append(".");
                }
            }
            return sb.ToString();
        }
		void _testDHCPTimer_Tick(object sender, EventArgs e)
		{
			foreach (DevicesModel device in Devices)
			{
                TestPopCheckboxes(device);
			}
		}

        /// <summary>
        /// Each checkbox is independently true or false with equal chance.
        /// </summary>
        private static void TestPopCheckboxes(DevicesModel device)
        {
            device.IsDHCP = ((_rand.Next()) % 2) == 0;
            device.IsRandomID = ((_rand.Next()) % 2) == 0;
            device.IsLocate = ((_rand.Next()) % 2) == 0;
        }

		#endregion Test Data Methods

		#region IHandle<MessageClasses> members

		public void Handle(PopulateTestDataMessage message)
		{
			//Run Tests to Populate the UI with 'fake' data.
			TestAddTestData();
		}

		/// <summary>
		/// A rescan starts from an empty list. Devices come back as route and discovery messages
		/// arrive.
		/// </summary>
		public void Handle(RescanNetworkMessage message)
		{
            RemoveAllDevices();
		}

		/// <summary>
		/// Clears container info only for the selected devices. With no selection it does nothing.
		/// </summary>
		public void Handle(ClearContainerMessage message)
		{
			if (this.SelectedItems != null)
			{
				foreach (DevicesModel selectedDevice in this.SelectedItems)
				{
					selectedDevice.ClearContainerInfo();
				}
			}
		}

		public void Handle(ApplyEditsMessage message)
		{
			// Each device is cast to IDevice, and ApplyEdits sends its changes through the shared
			// network driver.
			foreach( IDevice device in _devices)
			{
				device.ApplyEdits(NetworkMessagingDriver.Instance);		
			}
		}

		/// <summary>
		/// A refresh is requested only for devices whose RevertEdits reports true.
		/// </summary>
		public void Handle(RevertEditsMessage message)
		{
			foreach( DevicesModel device in _devices)
			{
                if (device.RevertEdits())
                {
                    _events.Publish(new RefreshDeviceMessage() { NodeID = device.NodeID, SerialNumber = device.SerialNumber, IsRandomID = (device.IsRandomID == true) });
                }
			}
		}

		/// <summary>
		/// Messages without a Guid are ignored. An unknown Guid creates a new device keyed by that
		/// serial number, with HiQnetID taken from the message's NodeID.
		/// </summary>
		public void Handle(RouteAddedMessage message)
		{
            if (message.Guid == null)
            {
                return;
            }

			Guid guid = new Guid(message.Guid.Guid);
			DevicesModel dm = GetModelByGUID(guid);
			if (dm == null)
			{
				dm = new DevicesModel(_events);
				dm.HiQnetID = message.NodeID.ToString();
				dm.SerialNumber = guid;
				// Reset after the setters so that a newly created device does not count as having
				// user edits.
				dm.IsDirty = false;
			}
			// The status transition is applied before AddDevice, so the device enters or re-enters
			// the list already in its new state.
			dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.RouteAdded, dm), _refreshFilter);
			AddDevice(dm);
		}

		/// <summary>
		/// Only TCP/IP network info is accepted. A new Guid builds a fully populated device, while
		/// a known device is updated only when it has no pending edits.
		/// </summary>
		public void Handle(DiscoInfoMessage message)
		{
            if (message.Guid == null)
            {
                return;
            }

			TCPIPNetworkInfo tcpipNetworkInfo = message.NetInfo as TCPIPNetworkInfo;
			if (tcpipNetworkInfo == null)
			{
				return;
			}
			MACAddressItem macAddr = new MACAddressItem(tcpipNetworkInfo.MacAddr);
			Guid guid = new Guid(message.Guid.Guid);
			DevicesModel dm = GetModelByGUID(guid);
			if (dm == null)
			{
				dm = new DevicesModel(_events);
				dm.SerialNumber = guid;
				dm.NodeID = message.Node;
				dm.HiQnetID = message.Node.ToString();
                dm.DeviceIPAddress = tcpipNetworkInfo.IPAddr.ToString();
                dm.SubnetMask = tcpipNetworkInfo.SubnetMask.ToString();
                dm.DefaultGateway = tcpipNetworkInfo.Gateway.ToString();
                dm.IsDHCP = tcpipNetworkInfo.UseDHCP;
                dm.NetworkID = message.NetworkID;
                dm.NetInfo = message.NetInfo;
                // Reset after filling the fields so the discovered values are not treated as user
                // edits.
                dm.IsDirty = false;
                dm.MACAddressList.Add(macAddr);
				dm.MACAddress = dm.MACAddressList[0];	//First Mac Address

                dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.DiscoReceived, dm), _refreshFilter);

				AddDevice(dm);
			}
            else if (!dm.IsDirty)
            {
                // Updates are applied only when no MAC is known yet or the discovered MAC matches
                // the device's current one. A reply for a different adapter of the same device
                // leaves its settings alone.
                if (dm.MACAddressList.Count == 0 || dm.MACAddress == null || dm.MACAddress.Equals(macAddr))
                {
                    if (!dm.MACAddressList.Contains(macAddr))
                    {
                        dm.MACAddressList.Add(macAddr);
                    }

                    dm.NodeID = message.Node;
                    dm.HiQnetID = message.Node.ToString();
                    dm.IsDirty = false;
					try
					{
						// Set only for the duration of SetNetInfo and cleared in finally, so an
						// exception cannot leave the flag stuck on.
						dm.SuppressNetworkInfoRequest = true;
						dm.SetNetInfo(tcpipNetworkInfo);
					}
					finally
					{
						dm.SuppressNetworkInfoRequest = false;
					}

                    dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.DiscoReceived, dm), _refreshFilter);
                }
            }

            // The node ID is updated in every case, including for dirty devices and mismatched
            // MACs that skipped the update above.
            dm.NodeID = message.Node;
		}

		/// <summary>
		/// A Guid addresses one device. Without it, every device with the message's NodeID receives
		/// the RouteRemoved transition.
		/// </summary>
		public void Handle(RouteRemovedMessage message)
		{
			if (message.Guid != null)
			{
				Guid guid = new Guid(message.Guid.Guid);
				DevicesModel dm = GetModelByGUID(guid);
				if (dm != null)
				{
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.RouteRemoved, dm), _refreshFilter);
				}
			}
			else
			{
				// GetModelByID returns an empty list, never null, so an unknown node simply loops
				// zero times.
				var dms = GetModelByID(message.NodeID);
				foreach (DevicesModel dm in dms)
				{
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.RouteRemoved, dm), _refreshFilter);
				}
			}
		}

		/// <summary>
		/// Matches by SortableHiQnetID, not NodeID, and marks every device sharing that ID.
		/// </summary>
		public void Handle(NodeAddressConflictMessage message)
		{
			//Find Node (by nodeid) and mark as conflict.
			foreach (var device in Devices)
			{
				if (device.SortableHiQnetID == message.NodeID)
				{
					device.DeviceStatusTransition(_deviceStatusFSM.Consume(device.DeviceStatus, DeviceTransition.HiQnetAddressConflicted, device), _refreshFilter);
				}
			}
		}

		/// <summary>
		/// Same lookup rule as RouteRemoved: by Guid when present, otherwise every device with the
		/// NodeID.
		/// </summary>
		public void Handle(TCPConnectionEstablishedMessage message)
		{
			if (message.Guid != null)
			{
				Guid guid = new Guid(message.Guid.Guid);
				DevicesModel dm = GetModelByGUID(guid);
				if (dm != null)
				{
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.TCPConnectionMade, dm), _refreshFilter);
				}
			}
			else
			{
				var dms = GetModelByID(message.NodeID);
				foreach (DevicesModel dm in dms)
				{
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.TCPConnectionMade, dm), _refreshFilter);
				}
			}
		}

		/// <summary>
		/// The device handles the attributes before the transition, so the state machine sees the
		/// updated values. Messages with neither a serial number nor a source are ignored.
		/// </summary>
		public void Handle(AttributesMessage message)
		{
			if (message.SerialNumberSet)
			{
				Guid guid = message.SerialNumber;
				DevicesModel dm = GetModelByGUID(guid);
				if (dm != null)
				{
					dm.Handle(message);
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.AttributesReceived, dm), _refreshFilter);
				}
			}
			else if (message.Src != null)
			{
				var dms = GetModelByID(message.Src.node);
				foreach (DevicesModel dm in dms)
				{
					dm.Handle(message);
					dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.AttributesReceived, dm), _refreshFilter);
				}
			}
		}
        
		/// <summary>
		/// Messages for devices not in the list are dropped rather than creating new ones, unlike
		/// DiscoInfoMessage.
		/// </summary>
		public void Handle(NetworkInfoMessage message)
		{
            if (message.Guid == null)
            {
                return;
            }

			var dm = GetModelByGUID(message.Guid);
			if (dm == null)
			{
				return;
			}

			dm.UpdateTCPIPNetworkInfo(message);
			dm.DeviceStatusTransition(_deviceStatusFSM.Consume(dm.DeviceStatus, DeviceTransition.DiscoReceived, dm), _refreshFilter);
		}

		/// <summary>
		/// Stops the pulse timer and unsubscribes every device so no further refresh messages are
		/// produced during shutdown.
		/// </summary>
		public void Handle(AppShutdownMessage message)
		{
			_pulseDevicesTimer.Stop();
			this.ClearAllDevices();
		}

		/// <summary>
		/// Replaces the predicate and then asks the view to re-run it over the list, if a view has
		/// registered a callback.
		/// </summary>
		public void Handle(DeviceStatusFilterMessage message)
		{
			_deviceStatusFilter = new DeviceStatusFilterConverter(message.DeviceStatusFilter);
			if (_refreshFilter != null)
			{
				_refreshFilter();
			}
		}

		/// <summary>
		/// Writes a header line and then one ToString line per device. Devices with unapplied edits
		/// are left out. Any exception is logged and not rethrown, and the using block closes the
		/// file either way.
		/// </summary>
		public void Handle(SaveAsMessage message)
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(message.Pathname))
				{
					sw.WriteLine(DevicesModel.Header);
					foreach (DevicesModel device in _devices)
					{
						if (!device.IsDirty)
						{
							sw.WriteLine(device.ToString());
						}
					}
				}
			}
			catch (Exception exc)
			{
				const EventLog.logType warnLog = EventLog.logType.StandardEntry;
				const EventLog.logCategory commsAttr = EventLog.logCategory.commsCategory;
				const EventLog.logPriority priority = EventLog.logPriority.mediumPriority;
				EventLog.TeltaNexLog.Log(0, warnLog, commsAttr, priority, System.DateTime.Now, "Saving File", "Could not save " + message.Pathname + System.Environment.NewLine + exc.ToString());
			}
		}

		#endregion IHandle<MessageClasses> members

		#region Private Members

		/// <summary>
		/// Requests a refresh for each clean device that is still discovering or initializing. A
		/// PulseMessage is published on every tick, even when the list is empty.
		/// </summary>
		void PulseDevices(object sender, EventArgs e)
		{
			foreach (DevicesModel device in _devices)
			{
				if (!device.IsDirty)
				{
					if (device.DeviceStatus == DeviceStatus.DiscoveringStatus || device.DeviceStatus == DeviceStatus.InitializingStatus)
					{
						_events.Publish(new RefreshDeviceMessage() { NodeID = device.NodeID, SerialNumber = device.SerialNumber, IsRandomID = (device.IsRandomID == true) });

                        // disable random id for any unknown (red) devices
                        if (device.NodeID == 0) device.IsRandomID = false;
					}
				}
			}
			_events.Publish(new PulseMessage());
		}

		/// <summary>
		/// Unsubscribes before Clear, because after Clear the devices can no longer be reached
		/// through the list. Clear raises a Reset, which publishes a count of zero.
		/// </summary>
		void ClearAllDevices()
		{
			foreach( DevicesModel device in _devices )
			{
				device.PropertyChanged -= device_PropertyChanged;
			}
			_devices.Clear();
		}

		/// <summary>
		/// Linear search returning the first device with that serial number, or null if none
		/// matches.
		/// </summary>
		DevicesModel GetModelByGUID(Guid guid)
		{
			foreach (DevicesModel device in Devices)
			{
				if (device.SerialNumber.Equals(guid))
				{
					return device;
				}
			}

			return null;
		}

		/// <summary>
		/// Converts the message's Guid block to a Guid and uses the search above.
		/// </summary>
		DevicesModel GetModelByGUID(GUID_BLOCK_TYPE guid)
		{
			return GetModelByGUID(new Guid(guid.Guid));
		}

		/// <summary>
		/// Collects every device with that node ID, since several listed devices can share one.
		/// </summary>
		List<DevicesModel> GetModelByID(UInt16 nodeID)
		{
			List<DevicesModel> devices = new List<DevicesModel>();
			foreach (DevicesModel device in Devices)
			{
				if (device.NodeID == nodeID)
				{
					devices.Add(device);
				}
			}

			return devices;
		}

		#endregion Private Members
	}
}
