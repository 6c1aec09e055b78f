/*
 * Holds the editable state of one discovered HiQnet device for data binding: addressing, TCP/IP
 * settings, names, container placement, status, locate and lock state, each raising
 * property-change notifications. User edits set per-field dirty flags whose OR is IsDirty, and
 * most incoming updates are skipped while dirty so pending edits are not overwritten; ApplyEdits
 * or RevertEdits then clears the flags. Device data arrives through Handle(AttributesMessage) and
 * UpdateTCPIPNetworkInfo/SetNetInfo, while network-info and locate requests leave as messages
 * published on the shared event aggregator. Lock state comes from comparing a hashed user-entered
 * password with the admin password bytes the device reports.
 */
using Caliburn.Micro;
using Foundation;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace HiQnetNetworkManager
{
	/// <summary>
	/// Two instances are equal when their SerialNumber values match, so collection lookups such as
	/// Contains find a device by serial number rather than by reference.
	/// </summary>
	public class DevicesModel : PropertyChangedBase, IDevice, IDeviceModel
	{
		/// <summary>
		/// Outgoing channel for RequestNetworkInfoMessage and SendLocateToDeviceMessage; it must be
		/// non-null because the constructor rejects null.
		/// </summary>
		private readonly IEventAggregator _events;

		public DevicesModel (IEventAggregator events)
		{
			if (events == null)
			{
				throw new ArgumentNullException("IEventAggregator not supplied");
			}
			_events = events;
		}

		//
		// HiQnet addressing 
		//
		public ushort NodeID { get; set; }

		/// <summary>
		/// Filled from the interface type of the applied network info in SetNetInfo.
		/// </summary>
		public byte NetworkID { get; set; }

		public INetInfo NetInfo { get; set; }

		//
		// Network info
		//
		public BindableCollection<MACAddressItem> MACAddressList
		{
			get { return _macAddressList; }
			set
			{
				if (_macAddressList != value)
				{
					_macAddressList = value;
					NotifyOfPropertyChange(() => MACAddressList);
				}
			}
		}
		/// <summary>
		/// Rebuilt by UpdateTCPIPNetworkInfo from the device's reported interfaces; MACAddress only
		/// accepts a value that is in this list, or null.
		/// </summary>
		private BindableCollection<MACAddressItem> _macAddressList = new BindableCollection<MACAddressItem>();

		/// <summary>
		/// Selects which interface's settings are shown; a real change publishes a request for
		/// fresh network info for this NodeID and serial number unless requests are suppressed.
		/// </summary>
		public MACAddressItem MACAddress
		{
			get { return _macAddress; }
			set
			{
				if ((_macAddress == null) && (value == null)) { return; }
				// Once an address is selected, the selection is frozen while any edit is pending;
				// the first selection from null still goes through.
				if ((_macAddress != null) && IsDirty) { return; }

				if ((_macAddress == null) || (_macAddress.Equals(value) == false))
				{
					// An address not in MACAddressList is ignored silently, so the list must be
					// filled before a selection is made.
					if ((value == null) || (MACAddressList.Contains(value) == true))
					{
						_macAddress = value;
						NotifyOfPropertyChange(() => MACAddress);

						// UpdateTCPIPNetworkInfo turns this on so re-selecting addresses while it
						// rebuilds from a received message does not publish a new request.
						if (SuppressNetworkInfoRequest == false)
						{
							RequestNetworkInfoMessage message = new RequestNetworkInfoMessage()
							{
								NodeID = this.NodeID,
								Guid = new GUID_BLOCK_TYPE(SerialNumber.ToByteArray())
							};
							_events.Publish(message);
						}
					}
				}
			}
		}
		private MACAddressItem _macAddress;

		public bool? IsDHCP
		{
			get { return _isDHCP; }
			set
			{
				// Any change among null, false and true counts; IsDHCPOrIsLocked is refreshed
				// because it depends on this value.
				if ((_isDHCP != value) || (_isDHCP.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					_isDHCP = value;
					NotifyOfPropertyChange(() => IsDHCP);
					NotifyOfPropertyChange(() => IsDHCPOrIsLocked);
					IsDirtyIsDHCP = true;
				}
			}
		}
		private bool? _isDHCP;
		private bool _isDirtyisDHCP;

		public string DeviceIPAddress
		{
			get { return (_deviceIPAddress == null ? IPAddress.Any.ToString() : _deviceIPAddress.ToString()); }
			set
			{
				// Blank text clears the address and marks it dirty; text that does not parse as an
				// IP address is dropped without changing the value or the flag.
				if (string.IsNullOrWhiteSpace(value))
				{
					if (_deviceIPAddress != null)
					{
						_deviceIPAddress = null;
						NotifyOfPropertyChange(() => DeviceIPAddress);
						IsDirtyDeviceIPAddress = true;
					}
				}
				else
				{
					IPAddress ipAddress;
					if (IPAddress.TryParse(value, out ipAddress) == true)
					{
						if ((_deviceIPAddress == null) || (_deviceIPAddress.Equals(ipAddress) == false))
						{
							_deviceIPAddress = ipAddress;
							NotifyOfPropertyChange(() => DeviceIPAddress);
							IsDirtyDeviceIPAddress = true;
						}
					}
				}
			}
		}
		private IPAddress _deviceIPAddress;
		private bool _isDirtyDeviceIPAddress;

		public uint SortableDeviceIPAddress
		{
			get { return (_deviceIPAddress == null ? 0 : (uint)IPAddress.NetworkToHostOrder((int)_deviceIPAddress.Address)); }
		}

		/// <summary>
		/// Same rules as DeviceIPAddress: blank clears, unparsable text is ignored, a real change
		/// sets its own dirty flag.
		/// </summary>
		public string SubnetMask
		{
			get { return (_subnetMask == null ? IPAddress.Any.ToString() : _subnetMask.ToString()); }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					if (_subnetMask != null)
					{
						_subnetMask = null;
						NotifyOfPropertyChange(() => SubnetMask);
						IsDirtySubnetMask = true;
					}
				}
				else
				{
					IPAddress ipAddress;
					if (IPAddress.TryParse(value, out ipAddress) == true)
					{
						if ((_subnetMask == null) || (_subnetMask.Equals(ipAddress) == false))
						{
							_subnetMask = ipAddress;
							NotifyOfPropertyChange(() => SubnetMask);
							IsDirtySubnetMask = true;
						}
					}
				}
			}
		}
		private IPAddress _subnetMask;
		private bool _isDirtySubnetMask;

		public uint SortableSubnetMask
		{
			get { return (_subnetMask == null ? 0 : (uint)IPAddress.NetworkToHostOrder((int)_subnetMask.Address)); }
		}

		/// <summary>
		/// Same rules as DeviceIPAddress, with its own dirty flag.
		/// </summary>
		public string DefaultGateway
		{
			get { return (_defaultGateway == null ? IPAddress.Any.ToString() : _defaultGateway.ToString()); }
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					if (_defaultGateway != null)
					{
						_defaultGateway = null;
						NotifyOfPropertyChange(() => DefaultGateway);
						IsDirtyDefaultGateway = true;
					}
				}
				else
				{
					IPAddress ipAddress;
					if (IPAddress.TryParse(value, out ipAddress) == true)
					{
						if ((_defaultGateway == null) || (_defaultGateway.Equals(ipAddress) == false))
						{
							_defaultGateway = ipAddress;
							NotifyOfPropertyChange(() => DefaultGateway);
							IsDirtyDefaultGateway = true;
						}
					}
				}
			}
		}
		private IPAddress _defaultGateway;
		private bool _isDirtyDefaultGateway;

		public uint SortableDefaultGateway
		{
			get { return (_defaultGateway == null ? 0 : (uint)IPAddress.NetworkToHostOrder((int)_defaultGateway.Address)); }
		}

		//
		// HiQnet specific
		//
		public string HiQnetID
		{
			// An ID of 0 displays as empty text; since empty text does not parse, the ID cannot be
			// cleared through this setter, only set to "0" or another value.
			get { return (_hiQnetID == 0 ? string.Empty : _hiQnetID.ToString()); }
			set
			{
				ushort hiQnetID;
				// Text outside 0..65535, such as "70000", fails ushort.TryParse and is ignored.
				if ((ushort.TryParse(value, out hiQnetID) == true) && (_hiQnetID != hiQnetID))
				{
					_hiQnetID = hiQnetID;
					NotifyOfPropertyChange(() => HiQnetID);
					IsDirtyHiQnetID = true;

					// Entering a concrete non-zero ID turns random-ID mode off; that nested set
					// only writes a new value when the mode was on.
					if (_hiQnetID != 0)
					{
						IsRandomID = false;
					}
				}
			}
		}
		private ushort _hiQnetID;
		private bool _isDirtyHiQnetID;

		public ushort SortableHiQnetID
		{
			get { return _hiQnetID; }
		}

		/// <summary>
		/// Switching random-ID mode rewrites HiQnetID: on sets it to 0, off or null puts back the
		/// current NodeID, and each path marks the ID dirty when the text actually changes.
		/// </summary>
		public bool? IsRandomID
		{
			get { return _isRandomID; }
			set
			{
				if ((_isRandomID != value) || (_isRandomID.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					_isRandomID = value;
					NotifyOfPropertyChange(() => IsRandomID);
					// Null counts as off here, so null and false both restore NodeID.
					if ((_isRandomID == true) == true)
					{
						HiQnetID = "0";
					}
					else
					{
						HiQnetID = NodeID.ToString();
					}
				}
			}
		}
		private bool? _isRandomID = false;

		public const string INITIALIZING_STATUS = "Initializing...";
		public const string DISCOVERED_STATUS = "Discovered";
		public const string DISCOVERING_STATUS = "Discovering...";
		public const string HIQNETCONFLICT_STATUS = "HiQnet conflict";
		public const string IPCONFLICT_STATUS = "IP conflict";
		public const string LOCKED_STATUS = "Locked";

		/// <summary>
		/// Text shown for each known status; UnknownStatus and any other value fall to the default
		/// and show the enum name after "Unknown: ".
		/// </summary>
		public string DisplayableDeviceStatus
		{
			get
			{
				switch (_deviceStatus)
				{
					case DeviceStatus.InitializingStatus:
						return INITIALIZING_STATUS;
					case DeviceStatus.DiscoveredStatus:
						return DISCOVERED_STATUS;
					case DeviceStatus.DiscoveringStatus:
						return DISCOVERING_STATUS;
					case DeviceStatus.HiQnetConflictStatus:
						return HIQNETCONFLICT_STATUS;
					case DeviceStatus.IPConflictStatus:
						return IPCONFLICT_STATUS;
					case DeviceStatus.LockedStatus:
						return LOCKED_STATUS;
					default:
						return "Unknown: " + _deviceStatus.ToString();
				}
			}
		}

		/// <summary>
		/// DisplayableDeviceStatus is notified too because it is derived from this field.
		/// </summary>
		public DeviceStatus DeviceStatus
		{
			get { return _deviceStatus; }
			set
			{
				if (_deviceStatus != value)
				{
					_deviceStatus = value;
					NotifyOfPropertyChange(() => DeviceStatus);
					NotifyOfPropertyChange(() => DisplayableDeviceStatus);
				}
			}
		}
		private DeviceStatus _deviceStatus;

		public string DeviceType
		{
			// The device class name reported in attributes; read by IsDeviceLocatable, and null
			// reads as empty text.
			get { return (_className == null ? string.Empty : _className); }
			set
			{
				if (_className != value)
				{
					_className = value;
					NotifyOfPropertyChange(() => DeviceType);
				}
			}
		}
		private string _className;

		public string DeviceName
		{
			get { return (_deviceName == null ? string.Empty : _deviceName); }
			set
			{
				if (_deviceName != value)
				{
					_deviceName = value;
					NotifyOfPropertyChange(() => DeviceName);
					IsDirtyDeviceName = true;
				}
			}
		}
		private string _deviceName;
		private bool _isDirtyDeviceName;

		/// <summary>
		/// Part of the venue data: a change marks IsDirtyVenueData and refreshes
		/// ShowContainerPosition, which depends on this name.
		/// </summary>
		public string ContainerName
		{
			get { return (_containerName == null ? string.Empty : _containerName); }
			set
			{
				if (_containerName != value)
				{
					_containerName = value;
					NotifyOfPropertyChange(() => ContainerName);
					NotifyOfPropertyChange(() => ShowContainerPosition);
					IsDirtyVenueData = true;
				}
			}
		}
		private string _containerName;
		private ushort _containerPosition;
		private bool _isDirtyVenueData;

		/// <summary>
		/// Only text that parses as a ushort is taken, so empty text such as the one GoDiscovering
		/// passes leaves the position unchanged.
		/// </summary>
		public string ContainerPosition
		{
			get { return _containerPosition.ToString(); }
			set
			{
				ushort containerPosition;
				if ((ushort.TryParse(value, out containerPosition) == true) && (_containerPosition !=  containerPosition))
				{
					_containerPosition = containerPosition;
					NotifyOfPropertyChange(() => ContainerPosition);
					IsDirtyVenueData = true;
				}
			}
		}

		public ushort SortableContainerPosition
		{
			get { return _containerPosition; }
		}

		/// <summary>
		/// Hides the position when there is no container name or when the name is the "?"
		/// placeholder set during discovery or conflict.
		/// </summary>
		public bool ShowContainerPosition
		{
			get { return ((string.IsNullOrWhiteSpace(_containerName) == false) && (_containerName.Equals("?") == false)); }
		}

		public string ContainerNamePositionSort
		{
			// Fixed-width hex keeps string order equal to numeric order within a name; e.g. "Rack"
			// at position 10 gives "Rack000A", which sorts before "Rack0010" for position 16.
			get { return ContainerName + SortableContainerPosition.ToString("X4"); }
		}

		//
		// Attributes
		//
		public bool? IsLocate
		{
			get { return _isLocate; }
			set
			{
				if ((_isLocate != value) || (_isLocate.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					// Only Handle opens this path, so only attributes from the device store a
					// reported value directly.
					if (AllowUpdateLocateState == true)
					{
						_isLocate = value;
						NotifyOfPropertyChange(() => IsLocate);
					}
					else if ((value.GetValueOrDefault() == false) && (value.HasValue == true) &&
						!_isLocate.HasValue)
					{
						_isLocate = false;
						NotifyOfPropertyChange(() => IsLocate);
						SendLocateToDevice(false);
					}
					else
					{
						// Any other user request shows false for devices that cannot locate, or
						// null as pending for those that can, until the device reports back; e.g.
						// checking the box on a locatable device shows null and publishes a locate
						// with time 0xffff.
						_isLocate = (IsDeviceLocatable == false ? false : default(bool?));
						NotifyOfPropertyChange(() => IsLocate);

						// A null value, as set during discovery, only resets the display and sends
						// nothing.
						if (value.HasValue == true)
						{
							SendLocateToDevice(value);
						}
					}
				}
			}
		}
		private bool? _isLocate;

		/// <summary>
		/// Exact, case-sensitive match on DeviceType; only the four class names listed are reported
		/// as not locatable.
		/// </summary>
		public bool IsDeviceLocatable
		{
			get
			{
				switch (DeviceType)
				{
					case "System Architect":
					case "HiQnet London Architect":
					case "London Node Manager":
					case "Powered by Crown":
						return false;
				}

				return true;
			}
		}


		/// <summary>
		/// True while any field-level edit is pending; many updates from the device check this
		/// before writing.
		/// </summary>
		public bool IsDirty
		{
			get
			{
				return (_isDirtyisDHCP == true) ||
					(_isDirtyDeviceIPAddress == true) ||
					(_isDirtySubnetMask == true) ||
					(_isDirtyDefaultGateway == true) ||
					(_isDirtyHiQnetID == true) ||
					(_isDirtyDeviceName == true) ||
					(_isDirtyVenueData == true);
			}
			set
			{
				// The setter only acts when the aggregate changes: false clears every flag, true
				// from a clean state raises all seven, and true while already dirty leaves the
				// individual flags as they are.
				if (IsDirty != value)
				{
					if (_isDirtyisDHCP != value)
					{
						_isDirtyisDHCP = value;
						NotifyOfPropertyChange(() => IsDirtyIsDHCP);
					}
					if (_isDirtyDeviceIPAddress != value)
					{
						_isDirtyDeviceIPAddress = value;
						NotifyOfPropertyChange(() => IsDirtyDeviceIPAddress);
					}
					if (_isDirtySubnetMask != value)
					{
						_isDirtySubnetMask = value;
						NotifyOfPropertyChange(() => IsDirtySubnetMask);
					}
					if (_isDirtyDefaultGateway != value)
					{
						_isDirtyDefaultGateway = value;
						NotifyOfPropertyChange(() => IsDirtyDefaultGateway);
					}
					if (_isDirtyHiQnetID != value)
					{
						_isDirtyHiQnetID = value;
						NotifyOfPropertyChange(() => IsDirtyHiQnetID);
					}
					if (_isDirtyDeviceName != value)
					{
						_isDirtyDeviceName = value;
						NotifyOfPropertyChange(() => IsDirtyDeviceName);
					}
					if (_isDirtyVenueData != value)
					{
						_isDirtyVenueData = value;
						NotifyOfPropertyChange(() => IsDirtyVenueData);
					}
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		/// <summary>
		/// Each per-field flag also notifies IsDirty, whose value is derived from all seven flags.
		/// </summary>
		public bool IsDirtyIsDHCP
		{
			get { return _isDirtyisDHCP; }
			set
			{
				if (_isDirtyisDHCP != value)
				{
					_isDirtyisDHCP = value;
					NotifyOfPropertyChange(() => IsDirtyIsDHCP);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtyDeviceIPAddress
		{
			get { return _isDirtyDeviceIPAddress; }
			set
			{
				if (_isDirtyDeviceIPAddress != value)
				{
					_isDirtyDeviceIPAddress = value;
					NotifyOfPropertyChange(() => IsDirtyDeviceIPAddress);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtySubnetMask
		{
			get { return _isDirtySubnetMask; }
			set
			{
				if (_isDirtySubnetMask != value)
				{
					_isDirtySubnetMask = value;
					NotifyOfPropertyChange(() => IsDirtySubnetMask);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtyDefaultGateway
		{
			get { return _isDirtyDefaultGateway; }
			set
			{
				if (_isDirtyDefaultGateway != value)
				{
					_isDirtyDefaultGateway = value;
					NotifyOfPropertyChange(() => IsDirtyDefaultGateway);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtyHiQnetID
		{
			get { return _isDirtyHiQnetID; }
			set
			{
				if (_isDirtyHiQnetID != value)
				{
					_isDirtyHiQnetID = value;
					NotifyOfPropertyChange(() => IsDirtyHiQnetID);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtyDeviceName
		{
			get { return _isDirtyDeviceName; }
			set
			{
				if (_isDirtyDeviceName != value)
				{
					_isDirtyDeviceName = value;
					NotifyOfPropertyChange(() => IsDirtyDeviceName);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		public bool IsDirtyVenueData
		{
			get { return _isDirtyVenueData; }
			set
			{
				if (_isDirtyVenueData != value)
				{
					_isDirtyVenueData = value;
					NotifyOfPropertyChange(() => IsDirtyVenueData);
					NotifyOfPropertyChange(() => IsDirty);
				}
			}
		}

		///
		/// SerialNumber setter attribute, default 0
		/// VALRIBEX Guid
		///
		public Guid SerialNumber
		{
			get { return _serialNumber; }
			set
			{
				if (_serialNumber != value)
				{
					_serialNumber = value;
					NotifyOfPropertyChange(() => SerialNumber);
				}
			}
		}
		private Guid _serialNumber;

		/// <summary>
		/// Set by outside code; nothing in this class reads it.
		/// </summary>
		public bool AttributesReceived { get; set; }

		///
		/// AllowUpdateLocateState
		///
		public bool AllowUpdateLocateState { get; set; }

		///
		/// SuppressNetworkInfoRequest setter
		///
		public bool SuppressNetworkInfoRequest { get; set; }

		///
		/// IsLocked
		///
		public bool IsLocked
		{
			// No password on either side means unlocked, a password on one side only means locked,
			// and with both set the device is locked unless the first bytes, up to the device
			// password's length, match.
			get
			{
				if ((PasswordIsSet(_userAdminPassword) == false) && (PasswordIsSet(_deviceAdminPassword) == false))
				{
					return false;
				}
				else if ((PasswordIsSet(_userAdminPassword) == true) && (PasswordIsSet(_deviceAdminPassword) == true))
				{
					// The comparison uses the device password's length, so a user hash shorter
					// than the device array counts as a mismatch and keeps the device locked.
					return !AreEqual(_userAdminPassword, _deviceAdminPassword, _deviceAdminPassword.Length);
				}
				return true;
			}
		}

		/// <summary>
		/// Drives the binding that disables network editing; it is notified whenever IsDHCP or
		/// either password changes.
		/// </summary>
		public bool IsDHCPOrIsLocked
		{
			get { return ((IsDHCP == true) || IsLocked); }
		}

		/// <summary>
		/// Hash of what the user typed, set by SetUserAdminPassword, and the password bytes from
		/// the device's attributes; IsLocked compares the two.
		/// </summary>
		private byte[] _userAdminPassword;
		private byte[] _deviceAdminPassword;

		// ---------------------------------------------------------------------------
		// DevicesModel class - Event handlers
		public override bool Equals(object obj)
		{
			if (obj is DevicesModel)
			{
				return (this.SerialNumber.Equals((obj as DevicesModel).SerialNumber));
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Builds one CSV row in the same column order as Header; a null IsDHCP or IsLocate is
		/// written as False, and container name and position share one column joined by a colon.
		/// </summary>
		public override string ToString()
		{
			StringBuilder deviceCSVText = new StringBuilder();

			deviceCSVText.Append(MACAddress);
			deviceCSVText.Append(",");

			deviceCSVText.Append(((IsDHCP == true) ? true : false).ToString());
			deviceCSVText.Append(",");

			deviceCSVText.Append(DeviceIPAddress.ToString());
			deviceCSVText.Append(",");
			deviceCSVText.Append(SubnetMask.ToString());
			deviceCSVText.Append(",");
			deviceCSVText.Append(DefaultGateway.ToString());
			deviceCSVText.Append(",");

			deviceCSVText.Append(HiQnetID.ToString());
			deviceCSVText.Append(",");

			deviceCSVText.Append(DeviceStatus.ToString());
			deviceCSVText.Append(",");

			deviceCSVText.Append(DeviceType.ToString());
			deviceCSVText.Append(",");
			deviceCSVText.Append(DeviceName.ToString());
			deviceCSVText.Append(",");
			deviceCSVText.Append(ContainerName + ":" + ContainerPosition);
			deviceCSVText.Append(",");

			deviceCSVText.Append(((IsLocate == true) ? true : false).ToString());

			return deviceCSVText.ToString();
		}

		/// <summary>
		/// Eleven column titles matching the order ToString writes its values.
		/// </summary>
		public static string Header
		{
			get
			{
				StringBuilder headerCSVText = new StringBuilder();

				headerCSVText.Append("MAC ADDRESS,");
				headerCSVText.Append("DHCP/AUTO-IP,");

				headerCSVText.Append("IP ADDRESS,");
				headerCSVText.Append("SUBNET MASK,");
				headerCSVText.Append("DEFAULT GATEWAY,");

				headerCSVText.Append("HiQnet ID,");

				headerCSVText.Append("STATUS,");

				headerCSVText.Append("DEVICE TYPE,");
				headerCSVText.Append("DEVICE NAME,");
				headerCSVText.Append("CONTAINER : POSITION,");

				headerCSVText.Append("LOCATE");

				return headerCSVText.ToString();
			}
		}

		/// <summary>
		/// Dirty flags are cleared first because the MACAddress setter and GoDiscovering both skip
		/// their work while edits are pending.
		/// </summary>
		public bool RevertEdits()
		{
			if (IsDirty == false) { return false; }
			IsDirty = false;

			// Moves a device in any other status to Discovering with "?" placeholders; a device
			// already in InitializingStatus returns early and is not reset.
			DeviceStatusTransition(DeviceStatus.InitializingStatus, null);

			// Clearing the selection publishes a fresh network-info request, because requests are
			// not suppressed here, so the device's real settings come back later.
			MACAddress = default(MACAddressItem);

			IsDHCP = default(bool?);

			IsRandomID = false;
			DeviceIPAddress = string.Empty;
			SubnetMask = string.Empty;
			DefaultGateway = string.Empty;
			// Set explicitly because IsRandomID = false changes nothing when random mode was
			// already off.
			HiQnetID = NodeID.ToString();

			// The address and ID setters above raise their dirty flags again, so they are cleared
			// a second time.
			IsDirty = false;

			return true;
		}

		/// <summary>
		/// Requires a non-null network whenever edits are pending; the model passes itself to be
		/// sent, then clears its flags so device updates are accepted again.
		/// </summary>
		public bool ApplyEdits(IApplyDeviceEdits network)
		{
			if (IsDirty == false) { return false; }

			network.ApplyDeviceEdits(this);

			// HiQnet ID device conflict
			if ((IsRandomID == true) == true)
			{
				NodeID = 0;
			}

			IsDirty = false;

			return true;
		}

		/// <summary>
		/// Refused on a locked device; otherwise the name and position are reset, and each change
		/// marks venue data dirty for the next ApplyEdits.
		/// </summary>
		public bool ClearContainerInfo()
		{
			if (IsLocked == true) { return false; }

			ContainerName = default(string);
			ContainerPosition = "0";

			return true;
		}

		/// <summary>
		/// Returns true only when the device is unlocked and locate was switched on; false covers
		/// both a locked device and a request to switch off.
		/// </summary>
		public bool Locate(bool on)
		{
			if (IsLocked == true) { return false; }

			SendLocateToDevice(on);

			return on;
		}

		/// <summary>
		/// Requesting the current status does nothing and skips the callback; otherwise the status
		/// is changed, placeholders are reset where needed, and the callback runs afterwards.
		/// </summary>
		public void DeviceStatusTransition(DeviceStatus deviceStatus, Action action)
		{
			if (deviceStatus == DeviceStatus) { return; }

			switch (deviceStatus)
			{
				// InitializingStatus is never stored; both it and DiscoveringStatus end as
				// DiscoveringStatus.
				case DeviceStatus.InitializingStatus:
				case DeviceStatus.DiscoveringStatus:
					GoDiscovering();
					break;

				case DeviceStatus.HiQnetConflictStatus:
					GoConflicting();
					break;

				case DeviceStatus.DiscoveredStatus:
					DeviceStatus = DeviceStatus.DiscoveredStatus;
					break;

				case DeviceStatus.IPConflictStatus:
					DeviceStatus = DeviceStatus.IPConflictStatus;
					break;

				case DeviceStatus.LockedStatus:
					DeviceStatus = DeviceStatus.LockedStatus;
					break;

				// UnknownStatus and any value not listed above are stored as UnknownStatus.
				default:
					DeviceStatus = DeviceStatus.UnknownStatus;
					break;
			}

			if (action != null)
			{
				action.Invoke();
			}
		}

		/// <summary>
		/// Rebuilds the MAC list from a network-info reply and re-applies the settings of the
		/// selected interface, falling back to the first TCP/IP interface; skipped while edits are
		/// pending or when the reply has no data.
		/// </summary>
		public void UpdateTCPIPNetworkInfo(NetworkInfoMessage message)
		{
			if (IsDirty == true) { return; }
			if (message.NetworkInfoData == null) { return; }

			try
			{
				SuppressNetworkInfoRequest = true;

				// Kept before the list is cleared so the same interface can be selected again
				// after the rebuild.
				MACAddressItem currMACAddress = MACAddress;

				MACAddressList.Clear();
				MACAddress = null;

				TCPIPNetworkInfo defaultNetworkInfo = null;

				foreach (NetworkInfoInterfaceData networkInfoInterfaceData in message.NetworkInfoData)
				{
					// Only interfaces with these two network IDs whose info is TCP/IP are used;
					// the first such interface becomes the fallback.
					if ((networkInfoInterfaceData.NetworkID == 0x01) || (networkInfoInterfaceData.NetworkID == 0x07))
					{
						TCPIPNetworkInfo tcpipNetworkInfo = networkInfoInterfaceData.NetInfo as TCPIPNetworkInfo;
						if (tcpipNetworkInfo != null)
						{
							if (defaultNetworkInfo == null)
							{
								defaultNetworkInfo = tcpipNetworkInfo;
							}

							MACAddressItem macAddressItem = new MACAddressItem(tcpipNetworkInfo.MacAddr);
							// An address reported by several interfaces is listed once.
							if (MACAddressList.Contains(macAddressItem) == false)
							{
								MACAddressList.Add(macAddressItem);
							}

							// The address is added before SetNetInfo runs, since the MACAddress
							// setter only accepts list members.
							if (macAddressItem.Equals(currMACAddress))
							{
								SetNetInfo(tcpipNetworkInfo);
							}
						}
					}
				}
				// Also true when nothing was selected before, so a first reply always applies the
				// fallback interface.
				if (MACAddressList.Contains(currMACAddress) == false)
				{
					SetNetInfo(defaultNetworkInfo);
				}
			}
			finally
			{
				SuppressNetworkInfoRequest = false;
				IsDirty = false;
			}
		}

		/// <summary>
		/// Copies one interface's settings into the bound fields; skipped while edits are pending
		/// or for null, and the dirty flags the setters raise are cleared at the end.
		/// </summary>
		public void SetNetInfo(TCPIPNetworkInfo netInfo)
		{
			if ((IsDirty == true) || (netInfo == null)) { return; }

			// The selection is set first; it is ignored unless this address is already in
			// MACAddressList.
			MACAddress = new MACAddressItem(netInfo.MacAddr);
			IsDHCP = netInfo.UseDHCP;
			DeviceIPAddress = netInfo.IPAddr.ToString();
			SubnetMask = netInfo.SubnetMask.ToString();
			DefaultGateway = netInfo.Gateway.ToString();
			NetworkID = (byte)netInfo.netType;
			NetInfo = netInfo;

			IsDirty = false;
		}

		/// <summary>
		/// A blank password stores the value PasswordIsSet reads as not set; the result is true
		/// when the device is now unlocked.
		/// </summary>
		public bool SetUserAdminPassword(string password)
		{
			_userAdminPassword = hashPassword(password);
			NotifyOfPropertyChange(() => IsDHCPOrIsLocked);

			return (IsLocked == false);
		}

		/// <summary>
		/// Null or empty arrays are not set and any length other than 16 is set; a 16-byte array is
		/// set unless it equals the marker picked by its first byte, emptyPasswordZeroes when that
		/// byte is 0, else emptyPasswordGuts.
		/// </summary>
		private bool PasswordIsSet(byte[] p)
		{
			if ((p != null) && (p.Length > 0))
			{
				if (p.Length != 16)
				{
					return true;
				}
				else
				{
					// All zeroes or "emptyPassWordGuts" are the not set pw
					byte[] emptyPassword = (p[0] == 0) ? emptyPasswordZeroes : emptyPasswordGuts;
					for (int i = 0; i < p.Length; i++)
					{
						if (p[i] != emptyPassword[i])
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Blank input returns the shared emptyPasswordGuts array itself, so callers must not
		/// change the result; other text is hashed with MD5 over its ASCII bytes into 16 bytes.
		/// </summary>
		public byte[] hashPassword(string password)
		{
			if (string.IsNullOrWhiteSpace(password))
			{
				return emptyPasswordGuts;
			}
			else
			{
				MD5 md5Hasher = new MD5CryptoServiceProvider();
				ASCIIEncoding encoding = new ASCIIEncoding();

				return md5Hasher.ComputeHash(encoding.GetBytes(password));
			}
		}

		/// <summary>
		/// Compares only the first len bytes and gives false when either array is shorter; len 0
		/// gives true, and null arrays throw.
		/// </summary>
		public static bool AreEqual(byte[] a, byte[] b, int len)
		{
			if ((a.Length < len) || (b.Length < len))
			{
				return false;
			}
			for (int i = 0; i < len; i++)
			{
				if (a[i] != b[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Applies device attributes to this model when the message matches it: by serial number
		/// when one is present, otherwise by the sender's node matching NodeID.
		/// </summary>
		public void Handle(AttributesMessage message)
		{
			if (message.SerialNumberSet == true)
			{
				if (message.SerialNumber == SerialNumber) { }
				else { return; }
			}
			else
			{
				if ((message.Src == null) || (message.Src.node != NodeID)) { return; }
			}

			// Storing the device password can change IsLocked, so the dependent binding is
			// refreshed.
			if (message.AdminPasswordSet == true)
			{
				_deviceAdminPassword = message.AdminPassword;
				NotifyOfPropertyChange(() => IsDHCPOrIsLocked);
			}

			if (message.ClassNameSet == true)
			{
				DeviceType = message.ClassName;
			}

			if (message.DeviceStateSet == true)
			{
				// The flag lets IsLocate store the reported value directly, and finally turns it
				// back off even if a property-change handler throws.
				try
				{
					AllowUpdateLocateState = true;

					ushort DEVICE_ATTRIBUTE_STATE = 0x0008;
					// IsLocate becomes true exactly when bit 0x0008 of DeviceState is set; e.g.
					// 0x000C gives true and 0x0004 gives false.
					IsLocate = ((message.DeviceState & (uint)DEVICE_ATTRIBUTE_STATE) == (uint)DEVICE_ATTRIBUTE_STATE);
				}
				finally
				{
					AllowUpdateLocateState = false;
				}
			}

			// A reported name is taken only when the user has no pending name edit; the setter's
			// dirty flag is cleared again.
			if ((message.NameSet == true) && (IsDirtyDeviceName == false))
			{
				DeviceName = message.Name;
				IsDirtyDeviceName = false;  // Because attributes can be sent anytime, even after a Set, ignore till after Set has been ack'ed
			}

			if ((message.ContainerNameSet == true) && (IsDirtyVenueData == false))
			{
				ContainerName = message.ContainerName;
				IsDirtyVenueData = false;   // Because attributes can be sent anytime, even after a Set, ignore till after Set has been ack'ed
			}
			if ((message.ContainerPositionSet == true) && (IsDirtyVenueData == false))
			{
				ContainerPosition = message.ContainerPosition.ToString();
				IsDirtyVenueData = false;   // Because attributes can be sent anytime, even after a Set, ignore till after Set has been ack'ed
			}
		}

		// ---------------------------------------------------------------------------
		// DevicesModel class - Protected methods
		private void GoDiscovering()
		{
			DeviceStatus = DeviceStatus.DiscoveringStatus;

			// punch in the good stuff
			if (IsDirty == false)
			{
				if (MACAddressList.Count == 0)
				{
					DeviceIPAddress = string.Empty;
					IsDHCP = default(bool?);
					SubnetMask = string.Empty; ;
					DefaultGateway = string.Empty;
				}
				DeviceType = "?";
				DeviceName = "?";
				ContainerName = "?";
				ContainerPosition = string.Empty;
				// With DeviceType now "?", a locatable device shows null for locate, and nothing
				// is sent because the value is null.
				IsLocate = default(bool?);

				// Clears the flags raised by the placeholder writes so they do not count as user
				// edits.
				IsDirty = false;
			}
		}

		/// <summary>
		/// Sets HiQnetConflictStatus and, when clean, replaces type, name and container with "?"
		/// while keeping addresses and position.
		/// </summary>
		private void GoConflicting()
		{
			DeviceStatus = DeviceStatus.HiQnetConflictStatus;

			// punch in most of the bad stuff
			if (IsDirty == false)
			{
				DeviceType = "?";
				DeviceName = "?";
				ContainerName = "?";

				IsDirty = false;
			}
		}

		/// <summary>
		/// True sends a locate time of 0xffff; false or null sends 0.
		/// </summary>
		private void SendLocateToDevice(bool? value)
		{
			_events.Publish(new SendLocateToDeviceMessage()
			{
				SerialNumber = SerialNumber,
				HiQnetID = this.NodeID,
				LocateTimeMS = (ushort)((value == true) ? 0xffff : 0x0000)
			});
		}

		/// <summary>
		/// PasswordIsSet treats a 16-byte password equal to this array as not set.
		/// </summary>
		static readonly byte[] emptyPasswordZeroes = new byte[]
		{
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00,
			(byte)0x00
		};

		/// <summary>
		/// Returned by hashPassword for blank input and read by PasswordIsSet as not set.
		/// </summary>
		static readonly byte[] emptyPasswordGuts = new byte[]
		{
			(byte)0xd4,
			(byte)0x1d,
			(byte)0x8c,
			(byte)0xd9,
			(byte)0x8f,
			(byte)0x00,
			(byte)0xb2,
			(byte)0x04,
			(byte)0xe9,
			(byte)0x80,
			(byte)0x09,
			(byte)0x98,
			(byte)0xec,
			(byte)0xf8,
			(byte)0x42,
			(byte)0x7e
		};
	}
}
