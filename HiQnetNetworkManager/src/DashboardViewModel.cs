/*********
 * This view model is responsible to deal with the dash board.
 * It publishes messages through events.Publish() that the HiQnetOrganizer recieves and handles using its own handle method.
 * It should also receive messages from any other class that publishes them and update its properties accordingly.
 * The public properties in this class are the ones bound to in the view for display through the binding framework
 **********/

using Caliburn.Micro;
using System;
using System.ComponentModel.Composition;
using System.Net;
using System.Linq;
using System.Text;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Properties are strings for the view and convert to and from the typed values held in
    /// _dashboard, raising change notification only when the stored value actually changes (IsDirty
    /// and the DHCP list are the exceptions). Incoming messages are routed through the same
    /// setters, so they get the same parsing and change checks.
    /// </summary>
    public class DashboardViewModel : PropertyChangedBase,
        IHandle<RescanNetworkMessage>,
        IHandle<DashboardInfoMessage>,
        IHandle<DevicesCountChangedMessage>, 
        IHandle<DHCPServerMessage>,
        IHandle<PopulateTestDataMessage>,
        IHandle<AggregateIsDirtyChangedMessage>
    {
        private readonly IEventAggregator _events;
        /// <summary>
        /// The DHCP getter shows at most this many addresses and then appends "...".
        /// </summary>
        private const int MAX_DHCP_SERVERS_COUNT = 3;
        private bool _isDirty = false;

        /// <summary>
        /// Backing store for every dashboard property except IsDirty.
        /// </summary>
        IDashboard _dashboard = new DashboardModel();

        [ImportingConstructor]
        public DashboardViewModel(IEventAggregator events)
        {
            // Checked before Subscribe, which would otherwise fail on a null aggregator.
            if (events == null)
                throw new ArgumentNullException("IEventAggregator must not be null");

            _events = events;
            // Subscribing before the publish below means that if the populate request is answered
            // with a message this class handles, the subscription is already in place to receive
            // it.
            _events.Subscribe(this);

            _events.Publish(new PopulateDashboardMessage());
        }

        public string NumberDiscoveredDevices
        {
            get { return _dashboard.NumberDiscoveredDevices.ToString(); }
            set
            {
                ushort tempID;
                // Text that is not a whole number from 0 to 65535 fails TryParse and is ignored,
                // so the old count stays and no notification is raised.
                if (ushort.TryParse(value, out tempID) && _dashboard.NumberDiscoveredDevices != tempID)
                {
                    _dashboard.NumberDiscoveredDevices = tempID;
                    NotifyOfPropertyChange(() => NumberDiscoveredDevices);
                }
            }
        }

        public string DHCPServerIPAddress
        {
            get
            { 
                // Null and a zero-length array both read as an empty string.
                if(_dashboard.DHCPServerIPAddress == null || _dashboard.DHCPServerIPAddress.Length == 0)
                    return string.Empty;

                StringBuilder s = new StringBuilder();
                // Marks the first address written, so a comma goes before every address except the
                // first.
                bool first = false;
                int cnt = 0;
                foreach (var ip in _dashboard.DHCPServerIPAddress)
                {
                    // With five addresses, cnt reaches 3 after "a,b,c" and the result is
                    // "a,b,c..." with no comma before the dots; with exactly three, no dots are
                    // added.
                    if (cnt >= MAX_DHCP_SERVERS_COUNT)
                    {
                        s.Append("...");
                        break;
                    }
                        
                    if (!first)
                        first = true;
                    else
                        s.Append(",");

                    s.Append(ip.ToString());

                    cnt++;
                }
                    
                return s.ToString();
            }
            set
            { 
                // Blank text clears the list to null, notifying only if it was not null already.
                if (string.IsNullOrWhiteSpace(value))
                {
                    if (_dashboard.DHCPServerIPAddress != null)
                    {
                        _dashboard.DHCPServerIPAddress = null;
                        NotifyOfPropertyChange(() => DHCPServerIPAddress);
                    }
                }
                else
                {
                    IPAddress tempAddress;
                    // Splits on commas without trimming, and the array length always equals the
                    // number of entries.
                    string[] addresses = value.Split(',');

                    _dashboard.DHCPServerIPAddress = new IPAddress[addresses.Length];
                    for (int i = 0; i < addresses.Length; i++)
                    {
                        if (IPAddress.TryParse(addresses[i], out tempAddress))
                        {
                            _dashboard.DHCPServerIPAddress[i] = tempAddress;
                        }
                        else
                            _dashboard.DHCPServerIPAddress[i] = IPAddress.None;
                    }
                    // Raised on every non-blank set, even when the addresses are unchanged.
                    NotifyOfPropertyChange(() => DHCPServerIPAddress);
                }
            }
        }

        public string LocalHiQnetID
        {
            // An ID of 0 is shown as empty text; because empty text fails TryParse, setting ""
            // cannot put the ID back to 0.
            get { return _dashboard.LocalHiQnetID == 0 ? string.Empty : _dashboard.LocalHiQnetID.ToString(); }
            set
            {
                ushort tempID;
                if (ushort.TryParse(value, out tempID) && _dashboard.LocalHiQnetID != tempID)
                {
                    _dashboard.LocalHiQnetID = tempID;
                    NotifyOfPropertyChange(() => LocalHiQnetID);
                }
            }
        }

        public string LocalIPAddress
        {
            get { return _dashboard.LocalIPAddress == null ? string.Empty : _dashboard.LocalIPAddress.ToString(); }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    if (_dashboard.LocalIPAddress != null)
                    {
                        _dashboard.LocalIPAddress = null;
                        NotifyOfPropertyChange(() => LocalIPAddress);
                    }
                }
                else
                {
                    IPAddress IPAddress;
                    // Unparseable text is ignored and the previous address is kept.
                    if (IPAddress.TryParse(value, out IPAddress))
                    {
                        if (_dashboard.LocalIPAddress == null || !_dashboard.LocalIPAddress.Equals(IPAddress))
                        {
                            _dashboard.LocalIPAddress = IPAddress;
                            NotifyOfPropertyChange(() => LocalIPAddress);
                        }
                    }
                }
            }
        }

        public string LocalSubnetMask
        {
            get { return _dashboard.LocalSubnetMask == null ? string.Empty : _dashboard.LocalSubnetMask.ToString(); }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    if (_dashboard.LocalSubnetMask != null)
                    {
                        _dashboard.LocalSubnetMask = null;
                        NotifyOfPropertyChange(() => LocalSubnetMask);
                    }
                }
                else
                {
                    IPAddress IPAddress;
                    // Same rules as LocalIPAddress: blank clears, unparseable text is ignored.
                    if (IPAddress.TryParse(value, out IPAddress))
                    {
                        if (_dashboard.LocalSubnetMask == null || !_dashboard.LocalSubnetMask.Equals(IPAddress))
                        {
                            _dashboard.LocalSubnetMask = IPAddress;
                            NotifyOfPropertyChange(() => LocalSubnetMask);
                        }
                    }
                }
            }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
            set
            {
                // Notifies on every set, even when the value is unchanged.
                _isDirty = value;
                NotifyOfPropertyChange(() => IsDirty);
            }
        }

        public void ClearContainer()
        {
            _events.Publish(new ClearContainerMessage());
        }

        public void RevertEdits()
        {
            _events.Publish(new RevertEditsMessage());
        }

        public void ApplyEdits()
        {
            _events.Publish(new ApplyEditsMessage());
        }

        public void ApplyAndExit()
        {
            // Apply is published before Exit, so handlers receive the edits request ahead of the
            // exit request.
            _events.Publish(new ApplyEditsMessage());
            _events.Publish(new ExitMessage());
        }

        public void Handle(RescanNetworkMessage message)
        {
            LocalHiQnetID = message.LocalHiQnetID.ToString();
            // Throws NullReferenceException if the message carries no address.
            LocalIPAddress = message.LocalIPAddress.ToString();
            IPAddress mask = GetMaskForIP(message.LocalIPAddress);
            // If no adapter matches the address, the mask is set to empty text, which clears it.
            if (mask != null)
                LocalSubnetMask = mask.ToString();
            else
                LocalSubnetMask = string.Empty;
        }

        public void Handle(DevicesCountChangedMessage message)
        {
            // The count makes a round trip through text; a negative count or one above 65535 fails
            // the ushort parse in the setter and leaves the displayed count unchanged.
            NumberDiscoveredDevices = message.DevicesCount.ToString();
        }

        public void Handle(DashboardInfoMessage message)
        {
            // Uses the wrapped rescan data, so it is processed exactly like a
            // RescanNetworkMessage.
            Handle(message.Info);
        }

        public void Handle(DHCPServerMessage message)
        {
            // Writes the addresses directly, skipping the string setter's parsing, and notifies
            // even if nothing changed; Select throws ArgumentNullException when DhcpInfos is null.
            _dashboard.DHCPServerIPAddress = message.DhcpInfos.Select(x => x.Address).ToArray();
            NotifyOfPropertyChange(() => DHCPServerIPAddress);
        }

        public void Handle(PopulateTestDataMessage message)
        {
            DHCPServerIPAddress = "192.168.0.1,192.168.0.2,192.168.0.3,192.168.0.4,192.168.0.5,192.168.0.11,192.168.0.12,192.168.0.13,192.168.0.14,192.168.0.15";
        }

        public void Handle(AggregateIsDirtyChangedMessage message)
        {
            IsDirty = message.IsDirty;
        }

        IPAddress GetMaskForIP(IPAddress ipAddress)
        {
            // Looks at only those interfaces whose NetInfo is TCP/IP and returns the mask of the
            // first one whose address equals ipAddress; it returns null when none match.
            foreach (TELTANEX.VALRIBEX.Networking.NetworkInfoInterfaceData adapterInfo in TELTANEX.VALRIBEX.Networking.Router.GetNetworkInterfaceData())
            {
                TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo SourceAddrInfo = adapterInfo.NetInfo as TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo;
                if ((SourceAddrInfo != null) && ipAddress.Equals(SourceAddrInfo.IPAddr))
                {
                    return SourceAddrInfo.SubnetMask;
                }
            }
            return null;
        }
    }
}
