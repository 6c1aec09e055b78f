// Stand-in for a HiQnet device (hardware that can't be had here): a console program that uses the
// project's own HiQnet stack on a loopback address of its own and answers the network manager the
// way a device does. It announces itself with a disco to the manager's address, answers disco,
// hello, get attributes and get network info, keeps the TCP connection the transport makes,
// applies set attributes (name, venue data) and set address (new node and IP, then announces
// again), reports name, container, locate and reset on its console, and says goodbye when it
// stops.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Foundation;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace HiQnetDevice
{
    /// <summary>
    /// The device's values; each comes from a command line argument name=value.
    /// </summary>
    public class DeviceSettings
    {
        public string App = "127.0.0.1";
        public string Ip = "127.0.0.2";
        public string Mask = "255.0.0.0";
        public string Gateway = "127.0.0.1";
        public string Mac = "02-00-00-00-00-02";
        public bool Dhcp;
        public ushort Node = 2;
        public Guid Serial = Guid.NewGuid();
        public string Name = "HiQnet Device";
        public string Class = "HiQnet Device";
        public string Version = "1.0.0";
        public string Password = string.Empty;
        public string Container = string.Empty;

        public static DeviceSettings Parse(string[] args)
        {
            DeviceSettings settings = new DeviceSettings();
            foreach (string arg in args)
            {
                string[] pair = arg.Split(new[] { '=' }, 2);
                string value = pair.Length > 1 ? pair[1] : string.Empty;
                switch (pair[0].ToLowerInvariant())
                {
                    case "app": settings.App = value; break;
                    case "ip": settings.Ip = value; break;
                    case "mask": settings.Mask = value; break;
                    case "gateway": settings.Gateway = value; break;
                    case "mac": settings.Mac = value; break;
                    case "dhcp": settings.Dhcp = bool.Parse(value); break;
                    case "node": settings.Node = ushort.Parse(value); break;
                    case "serial": settings.Serial = Guid.Parse(value); break;
                    case "name": settings.Name = value; break;
                    case "class": settings.Class = value; break;
                    case "version": settings.Version = value; break;
                    case "password": settings.Password = value; break;
                    case "container": settings.Container = value; break;
                    default: throw new ArgumentException("Unknown argument " + arg);
                }
            }
            return settings;
        }

        public TCPIPNetworkInfo NetInfo
        {
            get
            {
                byte[] mac = Array.ConvertAll(Mac.Split('-', ':'), part => Convert.ToByte(part, 16));
                return new TCPIPNetworkInfo(mac, Dhcp, IPAddress.Parse(Ip), IPAddress.Parse(Mask), IPAddress.Parse(Gateway));
            }
        }
    }

    public class Device
    {
        private const ushort BROADCAST = 65535;
        private const uint DEVICE_STATE_LOCATING = 0x0008;

        private readonly DeviceSettings _settings;
        private readonly Random _random = new Random();
        private Router _router;
        private IQMessaging _messaging;
        private IQTCP _transport;
        private byte[] _venueData;
        private DateTime _locateUntil = DateTime.MinValue;
        private ushort _appNode = BROADCAST;

        public Device(DeviceSettings settings)
        {
            _settings = settings;
            _venueData = new VenueData { ContainerName = settings.Container }.Serialize();
        }

        public ushort Node
        {
            get { return _settings.Node; }
        }

        public string Name
        {
            get { return _settings.Name; }
        }

        public event Action<string> Reported;

        private void Report(string text)
        {
            Console.WriteLine(text);
            Action<string> reported = Reported;
            if (reported != null)
                reported(text);
        }

        private IQNetAddress Me
        {
            get { return new IQNetAddress(_settings.Node); }
        }

        public void Start()
        {
            _router = new Router(new Hashtable { { "NetInfo", _settings.NetInfo } });
            _messaging = new IQMessaging(null, _router.OpenGUIConnectionNoRouterThreadStart(_settings.Node, _settings.Serial.ToByteArray()));
            Exception failure = _router.OpenTCPConnection(_settings.Ip, 3804, _settings.Node, true, 20000, _settings.Serial.ToByteArray());
            if (failure != null)
                throw failure;
            _transport = (IQTCP)((IConnectionItem)_router.Connections[0])._Protocol;

            _messaging.ReceiveDisco += (node, cost, guid, max, netId, dest, src, flags, netInfo) => _messaging.SendDiscoInfo(new IQNetAddress(node), Router.REQUESTED_KEEP_ALIVE_RATE);
            _messaging.ReceiveHelloQuery += HelloQuery;
            _messaging.ReceiveGetAttributes += GetAttributes;
            _messaging.ReceiveGetNetworkInfoRequest += GetNetworkInfoRequest;
            _messaging.ReceiveSetAttributes += SetAttributes;
            _messaging.ReceiveSetAddress += SetAddress;
            _messaging.ReceiveLocate += (time, guid, dest, src, flags) => Locate(time, guid);
            _messaging.ReceiveReset += (guid, dest, src, flags) => { if (IsMine(guid.Guid)) Report("RESET"); };
            _messaging.Start(0);
            Announce();
            Report("Node " + _settings.Node + " on " + _settings.Ip + " announced to " + _settings.App);
        }

        /// <summary>
        /// Says goodbye and closes the stack.
        /// </summary>
        public void Stop()
        {
            _messaging.SendGoodbye(new IQNetAddress(_appNode));
            _messaging.Stop();
            _router.CloseAllConnections();
        }

        /// <summary>
        /// A disco to the manager's address, which has not been heard from yet.
        /// </summary>
        private void Announce()
        {
            IQFRAME disco = new IQFRAME();
            disco.Header.Method = (ushort)METHODS.IQNETWORK_DISCO;
            disco.Header.Src = Me;
            disco.Header.Dest = new IQNetAddress(BROADCAST);
            disco.Payload = new M_IQDATA_DISCO { Node = _settings.Node, KeepAlivePeriod = Router.REQUESTED_KEEP_ALIVE_RATE }.ToByteArray();
            _transport.AppendNetworkInfo(disco);
            byte[] raw = disco.ToByteArray();
            // The announcing disco goes by UDP to the single address given by the app setting. A
            // real HiQnet device broadcasts its disco on the network when it starts.
            _transport.ListenerSendUDP("HiQnetDevice", raw, raw.Length, BitConverter.ToUInt32(IPAddress.Parse(_settings.App).GetAddressBytes(), 0), BROADCAST);
        }

        private bool IsMine(byte[] serial)
        {
            return serial != null && serial.Length == 16 && new Guid(serial) == _settings.Serial;
        }

        private void HelloQuery(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            _appNode = src.node;
            ushort localSessionNo = (ushort)_random.Next(1, ushort.MaxValue);
            _router.Sessions.SetLocalSessionNo(src.node, localSessionNo);
            _router.Sessions.SetRemoteSessionNo(src.node, sessionNo);
            _messaging.SendHelloInfo(src, localSessionNo, sessionNo);
        }

        private void GetAttributes(ushort[] ids, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            _appNode = src.node;
            List<ATTRIB_DATA> attributes = new List<ATTRIB_DATA>();
            foreach (ushort id in ids)
            {
                ATTRIB_DATA attribute = Attribute((eNmAttributes)id);
                if (attribute != null)
                    attributes.Add(attribute);
            }
            _messaging.SendGetAttributesInfo(attributes.ToArray(), src, Me, 0);
        }

        private ATTRIB_DATA Attribute(eNmAttributes id)
        {
            switch (id)
            {
                case eNmAttributes.NM_CLASS_NAME:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_String, _settings.Class);
                case eNmAttributes.NM_NAME:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_String, _settings.Name);
                case eNmAttributes.NM_SERIAL_NR:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_RAW, _settings.Serial.ToByteArray());
                case eNmAttributes.NM_SOFTWARE_VERSION:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_String, _settings.Version);
                case eNmAttributes.NM_ADMIN_PASSWORD:
                    byte[] hash = _settings.Password.Length == 0 ? new byte[16] : MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(_settings.Password));
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_RAW, hash);
                case eNmAttributes.NM_CONFIGURATION_STATE:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_RAW, new byte[0]);
                case eNmAttributes.NM_DEVICE_STATE:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_Uint32, DateTime.Now < _locateUntil ? DEVICE_STATE_LOCATING : 0u);
                case eNmAttributes.NM_ATTRIB_VENUE_DATA:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_RAW, _venueData);
                case eNmAttributes.VENUE_NM_CONTAINER_POSITION:
                    return new ATTRIB_DATA(id, eSvValueTypes.eSV_Uint16, (ushort)0);
                default:
                    return null;
            }
        }

        private void GetNetworkInfoRequest(GUID_BLOCK_TYPE guid, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            if (!IsMine(guid.Guid))
                return;
            ArrayList interfaces = new ArrayList { new NetworkInfoInterfaceData(IQTCP.MAX_MESSAGE_SIZE, (byte)NETWORK_ID.ANY, _settings.NetInfo) };
            _messaging.SendGetNetworkInfo(guid, interfaces, src);
        }

        private void SetAttributes(ATTRIB_DATA[] attributes, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            foreach (ATTRIB_DATA attribute in attributes)
            {
                if (attribute.ID == (ushort)eNmAttributes.NM_NAME)
                {
                    _settings.Name = (string)attribute.Val;
                    Report("NAME " + _settings.Name);
                }
                else if (attribute.ID == (ushort)eNmAttributes.NM_ATTRIB_VENUE_DATA)
                {
                    _venueData = (byte[])attribute.Val;
                    VenueData venue = new VenueData();
                    venue.Deserialize(_venueData);
                    Report("CONTAINER " + venue.ContainerName);
                }
            }
        }

        /// <summary>
        /// Takes the new node and IP address when the serial number is this device's, then starts
        /// again from them and announces itself. The node and IP address it already has are
        /// taken without starting again.
        /// </summary>
        private void SetAddress(byte[] serialNumber, ushort node, byte networkID, INetInfo netInfo, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            TCPIPNetworkInfo tcp = netInfo as TCPIPNetworkInfo;
            if (!IsMine(serialNumber) || node == 0 || (node == _settings.Node && (tcp == null || tcp.IPAddr.ToString() == _settings.Ip)))
                return;
            _settings.Node = node;
            if (tcp != null)
            {
                _settings.Ip = tcp.IPAddr.ToString();
                _settings.Mask = tcp.SubnetMask.ToString();
                _settings.Gateway = tcp.Gateway.ToString();
                _settings.Dhcp = tcp.UseDHCP;
            }
            Report("ADDRESS node " + node + " ip " + _settings.Ip);
            // The stack is restarted from another thread: this handler runs on its dispatch thread.
            new System.Threading.Thread(() =>
            {
                Stop();
                Start();
            }).Start();
        }

        /// <summary>
        /// Locate only records how long the locate window lasts and prints it; a real HiQnet device
        /// shows itself physically, for example by flashing its indicators. Here the window is
        /// visible only through NM_DEVICE_STATE, which carries the locating flag until the window
        /// ends.
        /// </summary>
        private void Locate(ushort time, GUID_BLOCK_TYPE guid)
        {
            if (!IsMine(guid.Guid))
                return;
            _locateUntil = DateTime.Now.AddMilliseconds(time);
            Report("LOCATE " + time + " ms");
        }
    }

    public static class Program
    {
        /// <summary>
        /// Runs the device until a line "quit" or the end of standard input.
        /// </summary>
        public static int Main(string[] args)
        {
            Device device = new Device(DeviceSettings.Parse(args));
            device.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
            }
            device.Stop();
            return 0;
        }
    }
}
