/*
 * Encodes and decodes message payloads as big-endian fields: PayloadWriter appends them to a
 * memory stream, and PayloadReader walks a byte array with a cursor. Each IQPayload subclass lists
 * its fields once in Write and again, in the same order, in Read. ToByteArray and FromByteArray<T>
 * are the entry points that create the writer or reader. Lists go out as a two-byte count followed
 * by their items, and network infos as a type followed by a length-prefixed block. The plain
 * classes near the end only hold data and have no encoding.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Foundation.Interfaces;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// Writes payload fields in network order. Strings and blocks carry a two-byte length; a
    /// network info carries its type and length before its bytes.
    /// </summary>
    internal class PayloadWriter
    {
        /// <summary>
        /// The stream grows as fields are appended; ToArray returns exactly the bytes written so
        /// far.
        /// </summary>
        private readonly MemoryStream _stream = new MemoryStream();

        public void U8(byte value)
        {
            _stream.WriteByte(value);
        }

        public void U16(ushort value)
        {
            // The high byte goes first: 0x1234 is written as 0x12, 0x34.
            U8((byte)(value >> 8));
            U8((byte)value);
        }

        public void U32(uint value)
        {
            // Two halves, high first: 0x12345678 becomes 12 34 56 78.
            U16((ushort)(value >> 16));
            U16((ushort)value);
        }

        public void Raw(byte[] bytes)
        {
            _stream.Write(bytes, 0, bytes.Length);
        }

        public void Block(byte[] bytes)
        {
            // A null block is written as length 0, so the reader gets back an empty array, not
            // null.
            bytes = bytes ?? new byte[0];
            U16((ushort)bytes.Length);
            Raw(bytes);
        }

        public void Text(string text)
        {
            // The length counts UTF-8 bytes, not characters: "é" takes 2 bytes after a length of
            // 2, and null is sent as an empty string.
            Block(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        public void Guid(GUID_BLOCK_TYPE guid)
        {
            // A GUID is written with no length prefix, and the reader takes GUID_LEN bytes back. A
            // null GUID is written as a freshly built GUID_BLOCK_TYPE.
            Raw((guid ?? new GUID_BLOCK_TYPE()).Guid);
        }

        public void Address(IQNetAddress address)
        {
            // Six bytes laid out by IQNetHeader.PutAddress, which PayloadReader.Address reads back
            // with GetAddress.
            byte[] raw = new byte[6];
            IQNetHeader.PutAddress(raw, 0, address);
            Raw(raw);
        }

        public void NetInfo(INetInfo netInfo)
        {
            if (netInfo == null)
            {
                // Type 0 marks an absent info, and the reader returns null on it without looking
                // for a block.
                U16(0);
                return;
            }
            U16(netInfo.netType);
            // Type, length, then record: a TCP/IP info takes 2 + 2 + 19 = 23 bytes, and an AVB
            // info 2 + 2 + 27 = 31.
            Block(netInfo.ToByteArray());
        }

        public byte[] ToArray()
        {
            return _stream.ToArray();
        }
    }

    /// <summary>
    /// Reads what PayloadWriter writes; reading past the end throws.
    /// </summary>
    internal class PayloadReader
    {
        private readonly byte[] _data;
        private int _pos;

        public PayloadReader(byte[] data)
        {
            // Null data behaves as empty, so the first read throws FormatException.
            _data = data ?? new byte[0];
        }

        public byte[] Raw(int count)
        {
            // The check runs before any copy, so a short payload leaves the cursor where it was.
            if (_pos + count > _data.Length)
                throw new FormatException("HiQnet payload too short");
            byte[] bytes = new byte[count];
            Buffer.BlockCopy(_data, _pos, bytes, 0, count);
            _pos += count;
            return bytes;
        }

        public byte U8()
        {
            return Raw(1)[0];
        }

        public ushort U16()
        {
            // IQNetHeader.GetUInt decodes the two bytes that the writer's U16 put out high byte
            // first.
            return (ushort)IQNetHeader.GetUInt(Raw(2), 0, 2);
        }

        public uint U32()
        {
            return IQNetHeader.GetUInt(Raw(4), 0, 4);
        }

        public byte[] Block()
        {
            // The length prefix is read first, then exactly that many bytes.
            return Raw(U16());
        }

        public string Text()
        {
            return Encoding.UTF8.GetString(Block());
        }

        public GUID_BLOCK_TYPE Guid()
        {
            return new GUID_BLOCK_TYPE(Raw(GUID_BLOCK_TYPE.GUID_LEN));
        }

        public IQNetAddress Address()
        {
            return IQNetHeader.GetAddress(Raw(6), 0);
        }

        public INetInfo NetInfo()
        {
            // A type of 0 means the writer had a null info, and no block follows it.
            ushort netType = U16();
            if (netType == 0)
                return null;
            byte[] bytes = Block();
            // The AVB type yields an AVBNetworkInfo and any other nonzero type a TCPIPNetworkInfo.
            // Since the whole block has already been consumed, bytes the record parser does not
            // use are skipped.
            INetInfo netInfo = netType == (ushort)Foundation.Networks.AVB ? new AVBNetworkInfo() : new TCPIPNetworkInfo();
            int c = 0;
            netInfo.FromByteArray(bytes, ref c);
            return netInfo;
        }
    }

    /// <summary>
    /// The payload of a message, with its encoding.
    /// </summary>
    public abstract class IQPayload
    {
        /// <summary>
        /// Read must take the fields in exactly the order Write emits them, or every later field is
        /// misaligned.
        /// </summary>
        internal abstract void Write(PayloadWriter w);

        internal abstract void Read(PayloadReader r);

        public byte[] ToByteArray()
        {
            // Each call uses a fresh writer, so repeated calls return independent arrays.
            PayloadWriter w = new PayloadWriter();
            Write(w);
            return w.ToArray();
        }

        public static T FromByteArray<T>(byte[] payload) where T : IQPayload, new()
        {
            T message = new T();
            // Read fills the new instance from the start of the payload. Bytes left after the last
            // field are not checked.
            message.Read(new PayloadReader(payload));
            return message;
        }
    }

    /// <summary>
    /// A node announcing itself. The transport that sends it fills in the GUID, cost, maximum
    /// message size, network id and network info of the adapter it leaves on; a fail-safe disco
    /// carries no keep-alive period.
    /// </summary>
    public class M_IQDATA_DISCO : IQPayload
    {
        public ushort Node;
        public byte Cost;
        public GUID_BLOCK_TYPE Guid;
        public uint MaxMessageSize;
        public ushort KeepAlivePeriod;
        public byte NetworkID;
        public INetInfo NetInfo;

        internal override void Write(PayloadWriter w)
        {
            // Node (2), cost (1), GUID, maximum message size (4), keep-alive period (2), network
            // id (1), then the network info.
            w.U16(Node);
            w.U8(Cost);
            w.Guid(Guid);
            w.U32(MaxMessageSize);
            w.U16(KeepAlivePeriod);
            w.U8(NetworkID);
            w.NetInfo(NetInfo);
        }

        internal override void Read(PayloadReader r)
        {
            Node = r.U16();
            Cost = r.U8();
            Guid = r.Guid();
            MaxMessageSize = r.U32();
            KeepAlivePeriod = r.U16();
            NetworkID = r.U8();
            NetInfo = r.NetInfo();
        }
    }

    /// <summary>
    /// Four bytes: the session number, then the flag mask.
    /// </summary>
    public class M_IQDATA_HELLO : IQPayload
    {
        public ushort sessionNo;
        public ushort flagMask;

        internal override void Write(PayloadWriter w)
        {
            w.U16(sessionNo);
            w.U16(flagMask);
        }

        internal override void Read(PayloadReader r)
        {
            sessionNo = r.U16();
            flagMask = r.U16();
        }
    }

    public class M_IQDATA_GOODBYE : IQPayload
    {
        /// <summary>
        /// Two bytes.
        /// </summary>
        public ushort address;

        internal override void Write(PayloadWriter w)
        {
            w.U16(address);
        }

        internal override void Read(PayloadReader r)
        {
            address = r.U16();
        }
    }

    public class M_IQDATA_REQUESTADDRESS : IQPayload
    {
        /// <summary>
        /// Two bytes.
        /// </summary>
        public ushort Address;

        internal override void Write(PayloadWriter w)
        {
            w.U16(Address);
        }

        internal override void Read(PayloadReader r)
        {
            Address = r.U16();
        }
    }

    /// <summary>
    /// A request for the network info of the node whose serial number is Guid.
    /// </summary>
    public class M_IQDATA_GETNETWORKINFO : IQPayload
    {
        /// <summary>
        /// A fixed-length GUID with no length prefix.
        /// </summary>
        public GUID_BLOCK_TYPE Guid;

        internal override void Write(PayloadWriter w)
        {
            w.Guid(Guid);
        }

        internal override void Read(PayloadReader r)
        {
            Guid = r.Guid();
        }
    }

    /// <summary>
    /// A reset of the node whose serial number is Guid.
    /// </summary>
    public class M_IQDATA_RESET : M_IQDATA_GETNETWORKINFO
    {
    }

    /// <summary>
    /// The network info of a node: one NetworkInfoInterfaceData per interface.
    /// </summary>
    public class M_IQINFO_GETNETWORKINFO : IQPayload
    {
        public GUID_BLOCK_TYPE Guid;
        /// <summary>
        /// Initialised empty so a message with no interfaces added writes a count of 0. Read
        /// replaces the list.
        /// </summary>
        public ArrayList networkInfoInterfaces = new ArrayList();

        internal override void Write(PayloadWriter w)
        {
            w.Guid(Guid);
            w.U16((ushort)networkInfoInterfaces.Count);
            // Every element must be a NetworkInfoInterfaceData, or the foreach cast throws
            // InvalidCastException.
            foreach (NetworkInfoInterfaceData data in networkInfoInterfaces)
            {
                w.U32(data.MaxMessageSize);
                w.U8(data.NetworkID);
                w.NetInfo(data.NetInfo);
            }
        }

        internal override void Read(PayloadReader r)
        {
            Guid = r.Guid();
            networkInfoInterfaces = new ArrayList();
            // The count is read once when the loop starts and then counted down to zero.
            for (int i = r.U16(); i > 0; i--)
                networkInfoInterfaces.Add(new NetworkInfoInterfaceData(r.U32(), r.U8(), r.NetInfo()));
        }
    }

    public class M_IQDATA_SETADDRESS : IQPayload
    {
        public byte[] SerialNumber;
        public ushort Node;
        public byte NetworkID;
        public INetInfo NetInfo;

        internal override void Write(PayloadWriter w)
        {
            // Here the serial number is a length-prefixed block, unlike the fixed-length GUID
            // fields of the other messages.
            w.Block(SerialNumber);
            w.U16(Node);
            w.U8(NetworkID);
            w.NetInfo(NetInfo);
        }

        internal override void Read(PayloadReader r)
        {
            SerialNumber = r.Block();
            Node = r.U16();
            NetworkID = r.U8();
            NetInfo = r.NetInfo();
        }
    }

    /// <summary>
    /// A time in milliseconds and the serial number of the node it is for.
    /// </summary>
    public class M_IQDATA_HIQNET_BRIDGING : IQPayload
    {
        /// <summary>
        /// A ushort, so at most 65535 ms.
        /// </summary>
        public ushort time;
        public GUID_BLOCK_TYPE Guid;

        internal override void Write(PayloadWriter w)
        {
            w.U16(time);
            w.Guid(Guid);
        }

        internal override void Read(PayloadReader r)
        {
            time = r.U16();
            Guid = r.Guid();
        }
    }

    /// <summary>
    /// Locate: the node shows itself for time milliseconds.
    /// </summary>
    public class M_IQDATA_LOCATE : M_IQDATA_HIQNET_BRIDGING
    {
    }

    public class M_IQDATA_GETATTRIBUTES : IQPayload
    {
        public ushort[] Attributes;

        internal override void Write(PayloadWriter w)
        {
            // A count, then two bytes per id: three ids take 2 + 6 = 8 bytes.
            w.U16((ushort)Attributes.Length);
            foreach (ushort id in Attributes)
                w.U16(id);
        }

        internal override void Read(PayloadReader r)
        {
            Attributes = new ushort[r.U16()];
            for (int i = 0; i < Attributes.Length; i++)
                Attributes[i] = r.U16();
        }
    }

    /// <summary>
    /// Attribute values: id, value type, then the value.
    /// </summary>
    public class M_IQINFO_GETATTRIBUTES : IQPayload
    {
        public ATTRIB_DATA[] Attributes;

        internal override void Write(PayloadWriter w)
        {
            w.U16((ushort)Attributes.Length);
            // Each attribute writes its own id, type and value, so entries can differ in length.
            foreach (ATTRIB_DATA attribute in Attributes)
                attribute.Write(w);
        }

        internal override void Read(PayloadReader r)
        {
            Attributes = new ATTRIB_DATA[r.U16()];
            for (int i = 0; i < Attributes.Length; i++)
                Attributes[i] = ATTRIB_DATA.Read(r);
        }
    }

    /// <summary>
    /// Same encoding as M_IQINFO_GETATTRIBUTES.
    /// </summary>
    public class M_IQDATA_SETATTRIBUTES : M_IQINFO_GETATTRIBUTES
    {
    }

    /// <summary>
    /// A subscription to all state variables of a type at Address.
    /// </summary>
    public class M_IQDATA_SVSUBSCRIBEALL : IQPayload
    {
        public IQNetAddress Address;
        public byte Type;
        public ushort Rate;
        public bool InitialUpdate;

        internal override void Write(PayloadWriter w)
        {
            w.Address(Address);
            w.U8(Type);
            w.U16(Rate);
            // One byte, 1 or 0; the reader takes any nonzero value as true.
            w.U8((byte)(InitialUpdate ? 1 : 0));
        }

        internal override void Read(PayloadReader r)
        {
            Address = r.Address();
            Type = r.U8();
            Rate = r.U16();
            InitialUpdate = r.U8() != 0;
        }
    }

    public class M_IQDATA_MULTISVSET : IQPayload
    {
        public SV_DATA_VAL[] SvList;

        internal override void Write(PayloadWriter w)
        {
            WriteSvList(w, SvList);
        }

        internal override void Read(PayloadReader r)
        {
            SvList = ReadSvList(r);
        }

        internal static void WriteSvList(PayloadWriter w, SV_DATA_VAL[] svList)
        {
            // A count, then 6 bytes per entry (2-byte id, 4-byte value): two entries take 2 + 12 =
            // 14 bytes.
            w.U16((ushort)svList.Length);
            foreach (SV_DATA_VAL sv in svList)
            {
                w.U16(sv.ID);
                w.U32(sv.Value);
            }
        }

        internal static SV_DATA_VAL[] ReadSvList(PayloadReader r)
        {
            SV_DATA_VAL[] svList = new SV_DATA_VAL[r.U16()];
            for (int i = 0; i < svList.Length; i++)
                svList[i] = new SV_DATA_VAL { ID = r.U16(), Value = r.U32() };
            return svList;
        }
    }

    public class M_IQDATA_MULTIOBJECTSVSET : IQPayload
    {
        public OBJ_SV_LIST[] ObjSvList;

        internal override void Write(PayloadWriter w)
        {
            w.U16((ushort)ObjSvList.Length);
            foreach (OBJ_SV_LIST obj in ObjSvList)
            {
                // A 4-byte object address, then that object's own counted list of values.
                w.U32(obj.ObjAddress);
                M_IQDATA_MULTISVSET.WriteSvList(w, obj.SvList);
            }
        }

        internal override void Read(PayloadReader r)
        {
            ObjSvList = new OBJ_SV_LIST[r.U16()];
            for (int i = 0; i < ObjSvList.Length; i++)
                ObjSvList[i] = new OBJ_SV_LIST { ObjAddress = r.U32(), SvList = M_IQDATA_MULTISVSET.ReadSvList(r) };
        }
    }

    // Payloads of messages outside the network manager's jobs; they have no encoding here, so
    // IQMessaging refuses to send them.
    public class M_IQDATA_MULTISVSETPERCENT { public SV_DATA_PERCENT[] SvList; }
    public class M_IQDATA_MULTISVGET { public ushort[] SvList; }
    public class M_IQINFO_MULTISVGET { public SV_DATA_VAL[] SvList; }
    public class M_IQDATA_MULTISVGETPERCENT { public ushort[] SvList; }
    public class M_IQINFO_MULTISVGETPERCENT { public SV_DATA_PERCENT[] SvList; }
    public class M_IQINFO_MULTISVGETVALUESTRING { public SV_DATA_STRING[] SvList; }
    public class M_IQDATA_MULTISVBUMP { public SV_DATA_VAL[] SvList; }
    public class M_IQDATA_MULTISVBUMPPERCENT { public SV_DATA_PERCENT[] SvList; }
    public class M_IQDATA_MULTISVGETATTRIBUTES { public MULTI_ATTRIB_LIST_DATA[] Attributes; }
    public class M_IQINFO_MULTISVGETATTRIBUTES { public MULTI_ATTRIB_LIST_INFO[] Attributes; }

    /// <summary>
    /// One attribute: its id, the type it is sent as and its value, boxed as the type gives: bool
    /// as byte, uint16 as ushort, uint32 as uint, string, raw as byte[].
    /// </summary>
    public class ATTRIB_DATA
    {
        public ushort ID;
        public eSvValueTypes Type;
        public object Val;

        public ATTRIB_DATA(eNmAttributes id, eSvValueTypes type, object val)
        {
            // The id is kept as its two-byte number.
            ID = (ushort)id;
            Type = type;
            Val = val;
        }

        internal void Write(PayloadWriter w)
        {
            w.U16(ID);
            w.U8((byte)Type);
            // The value's size depends on the type: bool 1 byte, uint16 2, uint32 4, string and
            // raw as length-prefixed blocks.
            switch (Type)
            {
                case eSvValueTypes.eSV_Bool:
                    // Convert.ToByte takes a boxed bool (true gives 1) as well as numbers.
                    w.U8(Convert.ToByte(Val));
                    break;
                case eSvValueTypes.eSV_Uint16:
                    w.U16(Convert.ToUInt16(Val));
                    break;
                case eSvValueTypes.eSV_Uint32:
                    w.U32(Convert.ToUInt32(Val));
                    break;
                case eSvValueTypes.eSV_String:
                    // A null string goes out as an empty text.
                    w.Text((string)Val);
                    break;
                default:
                    // eSV_RAW and every type not listed above go out as a length-prefixed block,
                    // and a null array as an empty one.
                    w.Block((byte[])Val);
                    break;
            }
        }

        internal static ATTRIB_DATA Read(PayloadReader r)
        {
            // Casting to the enum does not check the value, so an unknown id is kept as its
            // number.
            eNmAttributes id = (eNmAttributes)r.U16();
            eSvValueTypes type = (eSvValueTypes)r.U8();
            switch (type)
            {
                case eSvValueTypes.eSV_Bool:
                    // A bool comes back boxed as a byte 0 or 1, not as a bool.
                    return new ATTRIB_DATA(id, type, r.U8());
                case eSvValueTypes.eSV_Uint16:
                    return new ATTRIB_DATA(id, type, r.U16());
                case eSvValueTypes.eSV_Uint32:
                    return new ATTRIB_DATA(id, type, r.U32());
                case eSvValueTypes.eSV_String:
                    return new ATTRIB_DATA(id, type, r.Text());
                case eSvValueTypes.eSV_RAW:
                    return new ATTRIB_DATA(id, type, r.Block());
                default:
                    // Without the type the value's length is unknown, so nothing after it could be
                    // read.
                    throw new FormatException("Attribute value type " + type + " unknown");
            }
        }
    }
}
