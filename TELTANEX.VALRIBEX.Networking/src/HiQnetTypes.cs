using System;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// The flag bits of a HiQnet header. They are static readonly rather than const so that
    /// expressions such as (ushort)~FLAGS.IQMSGFLAG_GUARANTEED compile.
    /// </summary>
    public static class FLAGS
    {
        public static readonly ushort IQMSGFLAG_INFORMATION = 0x0001;
        public static readonly ushort IQMSGFLAG_GUARANTEED = 0x0002;
        public static readonly ushort IQMSGFLAG_SESSION_NO = 0x0004;
        public static readonly ushort IQMSGFLAG_REQACK = 0x0008;
        public static readonly ushort IQMSGFLAG_ACK = 0x0010;
        public static readonly ushort IQMSGFLAG_ERROR = 0x0020;
        public static readonly ushort IQMSGFLAG_EVENT = 0x0040;
        public static readonly ushort IQMSGFLAG_MULTIPART = 0x0080;
    }

    /// <summary>
    /// The message methods. The header carries the method in one byte.
    /// </summary>
    public enum METHODS : ushort
    {
        IQNETWORK_DISCO = 1,
        IQNETWORK_GETNETWORKINFO,
        IQNETWORK_SETPROXY,
        IQNETWORK_REQUESTADDRESS,
        IQNETWORK_ADDRESSUSED,
        IQNETWORK_SETADDRESS,
        IQNETWORK_GOODBYE,
        IQNETWORK_HELLO,
        IQNETWORK_QNETBRIDGING,
        IQNETWORK_GETATTRIBUTES,
        IQNETWORK_SETATTRIBUTES,
        IQNETWORK_LOCATE,
        IQMSG_START_KEEPALIVE,
        IQMSG_GET_NODE_INFO,
        IQMSG_RESET,
        IQMSG_RECALL_VENUE,
        IQSV_MULTISVSET,
        IQSV_MULTIOBJECTSVSET,
        IQSV_MULTISVSETPERCENT,
        IQSV_MULTISVGET,
        IQSV_MULTISVGETPERCENT,
        IQSV_MULTISVGETVALUESTRING,
        IQSV_MULTISVBUMP,
        IQSV_MULTISVBUMPPERCENT,
        IQSV_MULTISVGETATTRIBUTES,
        IQSV_SVSUBSCRIBEALL
    }

    /// <summary>
    /// Message types that join a network; they carry the sender's network info.
    /// </summary>
    public static class IQMSG
    {
        public const ushort IQMSGTYPE_REQ_ALWAYS_ACK = 0x80;
        public const ushort IQMSGTYPE_REQ_ALWAYS_ACK_PROP = 0x81;
        public const ushort IQMSGTYPE_JOIN = 0x82;
    }

    /// <summary>
    /// The network a node is reached on. ANY is HiQnet over TCP/IP on any adapter.
    /// </summary>
    public enum NETWORK_ID : byte
    {
        ANY = 1,
        IQNET_NETWORK_IQUDP = 2,
        ZALSATRO_NETWORK_PROTOCOL_HiNet_IPM = 3
    }

    /// <summary>
    /// Node manager attribute ids.
    /// </summary>
    public enum eNmAttributes : ushort
    {
        NM_CLASS_NAME = 0,
        NM_NAME = 1,
        NM_SERIAL_NR = 3,
        NM_SOFTWARE_VERSION = 4,
        NM_ADMIN_PASSWORD = 17,
        NM_CONFIGURATION_STATE = 22,
        NM_DEVICE_STATE = 23,
        NM_ATTRIB_VENUE_DATA = 24,
        VENUE_NM_CONTAINER_POSITION = 26,
        NM_ATTRIB_VENUE_POSITION_COUNT = 27,
        NM_ATTRIB_VENUE_POSITION_ACTIVE = 28,
        NM_ATTRIB_VENUE_POSITION_NUMBER = 29,
        NM_ATTRIB_VENUE_POSITION_DATA = 30,
        NM_NODE_ID_RANDOM = 31
    }

    /// <summary>
    /// The value types an attribute is sent as.
    /// </summary>
    public enum eSvValueTypes : byte
    {
        eSV_Bool = 1,
        eSV_Uint16,
        eSV_Uint32,
        eSV_String,
        eSV_RAW
    }

    /// <summary>
    /// The physical address a frame came from: the sender's IP address as text.
    /// </summary>
    public class PhyAddress
    {
        public PhyAddress(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    /// <summary>
    /// Whether a protocol's physical layer is up.
    /// </summary>
    public class PhyLayer
    {
        private readonly Func<bool> _isActive;

        public PhyLayer(Func<bool> isActive)
        {
            _isActive = isActive;
        }

        public bool isActive()
        {
            return _isActive();
        }
    }

    public class NetworkException : Exception
    {
        public enum CODES
        {
            PHY_UNSUPPORTED,
            PHY_IO_ERROR
        }

        public NetworkException(CODES code) : base(code.ToString())
        {
            Code = code;
        }

        public CODES Code { get; private set; }
    }

    /// <summary>
    /// Thrown when something is used before it was initialised.
    /// </summary>
    public class UninitializedException : Exception
    {
        public UninitializedException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A subscriber tied to one node: it only hears the messages from that node.
    /// </summary>
    public interface NodeAddressAccessor
    {
        ushort GetNodeAddress();
    }

    /// <summary>
    /// One state variable's id and value.
    /// </summary>
    public class SV_DATA_VAL
    {
        public ushort ID;
        public uint Value;
    }

    /// <summary>
    /// The state variables of one object.
    /// </summary>
    public class OBJ_SV_LIST
    {
        public uint ObjAddress;
        public SV_DATA_VAL[] SvList;
    }

    // Types that only the signatures of messages outside the network manager's jobs name.
    public class SV_DATA_PERCENT { }
    public class SV_DATA_STRING { }
    public class MULTI_ATTRIB_LIST_DATA { }
    public class MULTI_ATTRIB_LIST_INFO { }
    public class SUBSCRIBE_DATA { }
    public class EventLogData { }
    public class OBJ_DATA { }
    public class ROUTING_DATA_LIST_LIST { }
    public class VD_DATA { }
    public class SV_LIST_DATA { }
    public class INPUT_ROUTING_DATA { }
    public class OUTPUT_ROUTING_DATA { }
    public class VenueMapping { }
}
