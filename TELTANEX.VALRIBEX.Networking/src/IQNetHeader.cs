/*
 * Converts HiQnet frame headers and whole frames between their fields and their network-order
 * bytes. ToByteArray and FromByteArray walk the same fixed 25-byte layout. After it comes the
 * optional multipart section and then the error section, and both methods share the
 * PutUInt/GetUInt and PutAddress/GetAddress helpers. The sent header length is derived from the
 * multipart and error flags, so those flags decide which sections exist on both sides. IQFRAME
 * pairs a header with a payload. Its ToByteArray sets PayloadLen before serialising, so the
 * message length field covers both parts. Its FromByteArray splits the received bytes at the
 * header length byte.
 */
using System;
using System.Text;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// The header of a HiQnet frame. On the wire, multi-byte numbers are in network order:
    /// 0 version; 1 header length; 2-5 message length (header and payload); 6-11 source and
    /// 12-17 destination address (node 2 bytes, virtual device 1, object 3); 18-19 error code;
    /// 20-21 flags; 22 method; 23-24 session number. A multipart frame adds its sequence number,
    /// start sequence (2 bytes each) and the bytes remaining (4); an error frame then adds its
    /// text: string type 2 (UTF-16 big-endian), byte length, and the NUL-terminated text.
    /// </summary>
    public class IQNetHeader
    {
        /// <summary>
        /// Size of the fixed part of every header, up to and including the session number; the
        /// optional sections start at this offset.
        /// </summary>
        public const int HEADER_LEN_DEFAULT = 25;
        public const byte HEADER_VERSION = 2;
        /// <summary>
        /// Sequence number (2), start sequence (2) and bytes remaining (4) of the multipart
        /// section.
        /// </summary>
        private const int MULTIPART_LEN = 8;

        /// <summary>
        /// Held as a ushort, but only its low byte is sent, at offset 22.
        /// </summary>
        public ushort Method;
        public ushort Flags;
        public IQNetAddress Src = new IQNetAddress();
        public IQNetAddress Dest = new IQNetAddress();
        public ushort SessionNo;
        public ushort SequenceNum;
        public ushort MultiStartSeq;
        public uint MultiBytesRemaining;
        /// <summary>
        /// Payload size only; it is not sent on its own but is added to HeaderLen to form the
        /// message length. It is set by IQFRAME.ToByteArray and by FromByteArray.
        /// </summary>
        public uint PayloadLen;
        public ushort ErrorCode;
        public string ErrorString = string.Empty;

        public IQNetHeader()
        {
        }

        /// <summary>
        /// Copy constructor; the addresses are new IQNetAddress instances built from the source's,
        /// so the copy does not hold the source's address objects.
        /// </summary>
        public IQNetHeader(IQNetHeader source)
        {
            Method = source.Method;
            Flags = source.Flags;
            Src = new IQNetAddress(source.Src);
            Dest = new IQNetAddress(source.Dest);
            SessionNo = source.SessionNo;
            SequenceNum = source.SequenceNum;
            MultiStartSeq = source.MultiStartSeq;
            MultiBytesRemaining = source.MultiBytesRemaining;
            PayloadLen = source.PayloadLen;
            ErrorCode = source.ErrorCode;
            ErrorString = source.ErrorString;
        }

        private bool IsMultipart
        {
            get { return (Flags & FLAGS.IQMSGFLAG_MULTIPART) != 0; }
        }

        private bool IsError
        {
            get { return (Flags & FLAGS.IQMSGFLAG_ERROR) != 0; }
        }

        /// <summary>
        /// UTF-16 big-endian bytes of the text plus a terminating NUL, so even a null or empty
        /// ErrorString gives 2 bytes.
        /// </summary>
        private byte[] ErrorText
        {
            get { return Encoding.BigEndianUnicode.GetBytes((ErrorString ?? string.Empty) + "\0"); }
        }

        /// <summary>
        /// The header's length as sent, which depends on the multipart and error flags.
        /// </summary>
        public int HeaderLen
        {
            // For example, a multipart error header with ErrorString "ab" is 25 + 8 + 4 + 6 (two
            // characters and a NUL, 2 bytes each) = 43 bytes.
            get { return HEADER_LEN_DEFAULT + (IsMultipart ? MULTIPART_LEN : 0) + (IsError ? 4 + ErrorText.Length : 0); }
        }

        public uint TotalPacketLength
        {
            get { return (uint)HeaderLen + PayloadLen; }
        }

        /// <summary>
        /// Fills the fixed part and then the optional sections; c tracks where the next section
        /// starts, so the multipart section always precedes the error text.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] raw = new byte[HeaderLen];
            raw[0] = HEADER_VERSION;
            raw[1] = (byte)HeaderLen;
            // The message length counts header and payload, so PayloadLen must be current before
            // this runs; IQFRAME.ToByteArray sets it first.
            PutUInt(raw, 2, TotalPacketLength, 4);
            PutAddress(raw, 6, Src);
            PutAddress(raw, 12, Dest);
            PutUInt(raw, 18, ErrorCode, 2);
            PutUInt(raw, 20, Flags, 2);
            raw[22] = (byte)Method;
            PutUInt(raw, 23, SessionNo, 2);
            int c = HEADER_LEN_DEFAULT;
            if (IsMultipart)
            {
                PutUInt(raw, c, SequenceNum, 2);
                PutUInt(raw, c + 2, MultiStartSeq, 2);
                PutUInt(raw, c + 4, MultiBytesRemaining, 4);
                c += MULTIPART_LEN;
            }
            if (IsError)
            {
                byte[] text = ErrorText;
                // String type 2 marks UTF-16 big-endian text; its byte length, NUL included,
                // follows before the text itself.
                PutUInt(raw, c, 2, 2);
                PutUInt(raw, c + 2, (uint)text.Length, 2);
                Buffer.BlockCopy(text, 0, raw, c + 4, text.Length);
            }
            return raw;
        }

        /// <summary>
        /// Reads a header from the first length bytes of raw; throws FormatException when they do
        /// not hold a whole, consistent header.
        /// </summary>
        public static IQNetHeader FromByteArray(byte[] raw, int length)
        {
            if (length < HEADER_LEN_DEFAULT)
                throw new FormatException("HiQnet header too short");
            if (raw[0] != HEADER_VERSION)
                throw new FormatException("HiQnet header version " + raw[0] + " not supported");
            // The message length must equal exactly the bytes received, so a truncated or padded
            // buffer is rejected, and the header must fit inside them.
            int headerLen = raw[1];
            uint messageLen = GetUInt(raw, 2, 4);
            if (headerLen < HEADER_LEN_DEFAULT || messageLen != length || headerLen > length)
                throw new FormatException("HiQnet header length invalid");

            IQNetHeader header = new IQNetHeader();
            header.Src = GetAddress(raw, 6);
            header.Dest = GetAddress(raw, 12);
            header.ErrorCode = (ushort)GetUInt(raw, 18, 2);
            header.Flags = (ushort)GetUInt(raw, 20, 2);
            header.Method = raw[22];
            header.SessionNo = (ushort)GetUInt(raw, 23, 2);
            int c = HEADER_LEN_DEFAULT;
            if (header.IsMultipart)
            {
                // A multipart flag on a header too short to hold the section is rejected rather
                // than read past headerLen.
                if (headerLen < c + MULTIPART_LEN)
                    throw new FormatException("HiQnet multipart header too short");
                header.SequenceNum = (ushort)GetUInt(raw, c, 2);
                header.MultiStartSeq = (ushort)GetUInt(raw, c + 2, 2);
                header.MultiBytesRemaining = GetUInt(raw, c + 4, 4);
                c += MULTIPART_LEN;
            }
            // The error text is read only when its 4-byte type and length prefix fits in the
            // header; otherwise ErrorString stays empty. The string type itself is not checked.
            if (header.IsError && headerLen >= c + 4)
            {
                // The stated byte length is clipped to what the header holds; e.g. a stated 40
                // with headerLen 35 and c 25 gives min(40, 6) = 6, and trailing NULs are trimmed
                // afterwards.
                int textLen = Math.Min((int)GetUInt(raw, c + 2, 2), headerLen - c - 4);
                header.ErrorString = Encoding.BigEndianUnicode.GetString(raw, c + 4, textLen).TrimEnd('\0');
            }
            // Everything after the header, up to length, is payload.
            header.PayloadLen = (uint)(length - headerLen);
            return header;
        }

        /// <summary>
        /// Writes the low size bytes of value, most significant first; e.g. 0x00012345 with size 3
        /// gives 01 23 45, and any higher bytes are dropped.
        /// </summary>
        internal static void PutUInt(byte[] raw, int c, uint value, int size)
        {
            for (int i = size - 1; i >= 0; i--, value >>= 8)
                raw[c + i] = (byte)value;
        }

        /// <summary>
        /// Reads size bytes, most significant first; size must be at most 4 for the result to fit a
        /// uint.
        /// </summary>
        internal static uint GetUInt(byte[] raw, int c, int size)
        {
            uint value = 0;
            for (int i = 0; i < size; i++)
                value = (value << 8) | raw[c + i];
            return value;
        }

        /// <summary>
        /// Six bytes: node (2), virtual device (1), object (3), the layout GetAddress reads back.
        /// </summary>
        internal static void PutAddress(byte[] raw, int c, IQNetAddress address)
        {
            PutUInt(raw, c, address.node, 2);
            raw[c + 2] = address.vd;
            PutUInt(raw, c + 3, address.obj, 3);
        }

        internal static IQNetAddress GetAddress(byte[] raw, int c)
        {
            IQNetAddress address = new IQNetAddress((ushort)GetUInt(raw, c, 2), raw[c + 2]);
            address.obj = GetUInt(raw, c + 3, 3);
            return address;
        }

        public override string ToString()
        {
            // The method number is shown through the METHODS enumeration, so a value with no name
            // there prints as its number.
            string text = "Method: " + ((METHODS)Method) + " Src: " + Src + " Dest: " + Dest + " Flags: 0x" + Flags.ToString("X4")
                + " Session: " + SessionNo + " Length: " + TotalPacketLength;
            if (IsMultipart)
                text += " Sequence: " + SequenceNum + " Start: " + MultiStartSeq + " Remaining: " + MultiBytesRemaining;
            if (IsError)
                text += " Error: " + ErrorCode + " " + ErrorString;
            return text;
        }

        /// <summary>
        /// The header's bytes as hex text, e.g. "02 19 ...".
        /// </summary>
        public string ToBytes()
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in ToByteArray())
                sb.AppendFormat("{0:X2} ", b);
            return sb.ToString();
        }
    }

    /// <summary>
    /// One HiQnet frame: header and payload.
    /// </summary>
    public class IQFRAME
    {
        public IQNetHeader Header = new IQNetHeader();
        public byte[] Payload;
        /// <summary>
        /// Set on a frame that must not leave this node.
        /// </summary>
        public bool doNotRoute;

        public IQFRAME()
        {
        }

        /// <summary>
        /// Deep copy: the header goes through its copy constructor and the payload is cloned, so
        /// changing the copy's payload bytes leaves the source alone.
        /// </summary>
        public IQFRAME(IQFRAME source)
        {
            Header = new IQNetHeader(source.Header);
            Payload = source.Payload == null ? null : (byte[])source.Payload.Clone();
            doNotRoute = source.doNotRoute;
        }

        /// <summary>
        /// Header and payload as sent; the header's lengths are set from the payload first.
        /// </summary>
        public byte[] ToByteArray()
        {
            // PayloadLen is set first, so TotalPacketLength and the header's message length field
            // match the payload actually appended.
            Header.PayloadLen = Payload == null ? 0 : (uint)Payload.Length;
            byte[] header = Header.ToByteArray();
            byte[] raw = new byte[Header.TotalPacketLength];
            Buffer.BlockCopy(header, 0, raw, 0, header.Length);
            if (Payload != null)
                Buffer.BlockCopy(Payload, 0, raw, header.Length, Payload.Length);
            return raw;
        }

        /// <summary>
        /// Header checks throw FormatException before anything is split; the payload is then copied
        /// from the header length byte onwards.
        /// </summary>
        public static IQFRAME FromByteArray(byte[] raw, int length)
        {
            IQFRAME frame = new IQFRAME();
            frame.Header = IQNetHeader.FromByteArray(raw, length);
            // IQNetHeader.FromByteArray has already checked this against length, so the payload
            // size cannot be negative.
            int headerLen = raw[1];
            frame.Payload = new byte[length - headerLen];
            Buffer.BlockCopy(raw, headerLen, frame.Payload, 0, frame.Payload.Length);
            return frame;
        }
    }
}
