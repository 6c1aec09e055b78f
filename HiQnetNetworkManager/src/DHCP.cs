using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace HiQnetNetworkManager
{
	public struct DHCPOption
	{
		/// <summary>
		/// DHCP option ID (1 byte)
		/// </summary>
		private byte _option;

		/// <summary>
		/// Size of value (1 byte)
		/// </summary>
		private byte _length;

		/// <summary>
		/// Variable length
		/// </summary>
		private byte[] _value;
		#region Accessors
		public byte option { get { return _option; } set { _option = value; } }
		public byte length { get { return _length; } set { _length = value; } }
		public byte[] value { get { return _value; } set { _value = value; } }
		#endregion


		internal void FromByteArray ( byte[] msg, int j )
		{
			option = msg[j];
			length = msg[j + 1];
			value = new byte[length];

			Array.Copy (msg, j + 2, value, 0, length);
		}

		public override string ToString ()
		{
			var sb = new StringBuilder();

			sb.AppendLine ("option:      " + option.ToString());
			sb.AppendLine ("length:      " + length.ToString());

			sb.Append ("value:       ");

			for ( int i = 0; i < value.Length; i++ )
			{
				sb.Append (value[i].ToString("x2"));

				if ( i < value.Length - 1 )
					sb.Append("-");
				else
					sb.AppendLine();
			}

			return sb.ToString();
		}
	}

	/// <summary>
	/// A UDP DHCP message
	/// </summary>
	public struct DHCPMessage
	{
		#region Message layout definition
		public const int OP = 0;                    //  0	1
		public const int HTYPE = 1;                 //  1	1
		public const int HLEN = 2;                  //  2	1
		public const int HOPS = 3;                  //  3	1
		public const int XID = 4;                   //  4	4
		public const int SECS = 8;                  //  8	2
		public const int FLAGS = 10;                // 10	2
		public const int CIADDR = 12;               // 12   4
		public const int YIADDR = 16;               // 16	4
		public const int SIADDR = 20;               // 20	4
		public const int GIADDR = 24;               // 24	4
		public const int CHADDR_SIZE = 16;
		public const int CHADDR = 28;               // 28	16
		public const int SNAME_SIZE = 64;
		public const int SNAME = 44;                // 44  64
		public const int FNAME_SIZE = 128;
		public const int FNAME = 108;               //108   128
		public const int MAGIC = 236;               //236	4
		public const int OPTIONS_START = 240;       //240

		#endregion

		/// <summary>
		/// UDP OP code (1=request, 2=reply)
		/// </summary>
		private byte _op;

		/// <summary>
		/// Link layer type (1=10Mb Ethernet)
		/// </summary>
		private byte _htype;

		/// <summary>
		/// Link layer length (length of HW address in bytes)
		/// </summary>
		private byte _hlen;

		/// <summary>
		/// Hop count
		/// </summary>
		private byte _hops;

		/// <summary>
		/// Assigned by client to match replies with requests
		/// </summary>
		private uint _xid;

		/// <summary>
		/// Seconds elapsed since client attempted to acquire/renew lease
		/// </summary>
		private ushort _secs;

		/// <summary>
		/// Flags
		/// </summary>
		private ushort _flags;

		/// <summary>
		/// Client IP (only valid if BOOTP and client in BOUND, RENEW or REBINDING state)
		/// </summary>
		private uint _ciaddr;

		/// <summary>
		/// Client IP (assigned to client)
		/// </summary>
		private uint _yiaddr;

		/// <summary>
		/// TFTP that client should use
		/// </summary>
		private uint _siaddr;

		/// <summary>
		/// Relay agent IP (used for booting via remote relay agend)
		/// </summary>
		private uint _giaddr;

		/// <summary>
		/// Client hardware address
		/// </summary>
		private byte[] _chaddr;

		/// <summary>
		/// Server host name
		/// </summary>
		private byte[] _sname;

		/// <summary>
		/// Boot file name
		/// </summary>
		private byte[] _file;

		/// <summary>
		/// 99.130.83.99, already in network order
		/// </summary>
		private uint _magic;

		/// <summary>
		/// options filled from 240 to end of buffer
		/// count the number of options by looking for DHCPOption.End - option == 255
		/// </summary>
		private DHCPOption[]                _options;
		#region Accessors

		public byte op { get { return _op; } set { _op = value; } }
		public byte htype { get { return _htype; } set { _htype = value; } }
		public byte hlen { get { return _hlen; } set { _hlen = value; } }
		public byte hops { get { return _hops; } set { _hops = value; } }
		public uint xid { get { return _xid; } set { _xid = value; } }
		public ushort secs { get { return _secs; } set { _secs = value; } }
		public ushort flags { get { return _flags; } set { _flags = value; } }
		public uint ciaddr { get { return _ciaddr; } set { _ciaddr = value; } }
		public uint yiaddr { get { return _yiaddr; } set { _yiaddr = value; } }
		public uint siaddr { get { return _siaddr; } set { _siaddr = value; } }
		public uint giaddr { get { return _giaddr; } set { _giaddr = value; } }
		public byte[] chaddr { get { return _chaddr; } set { _chaddr = value; } }
		public byte[] sname { get { return _sname; } set { _sname = value; } }
		public byte[] file { get { return _file; } set { _file = value; } }
		public uint magic { get { return _magic; } set { _magic = value; } }
		public DHCPOption[] options { get { return _options; } set { _options = value; } }
		#endregion

		public void FromByteArray ( byte[] msg )
		{
			op = msg[OP];
			htype = msg[HTYPE];
			hlen = msg[HLEN];
			hops = msg[HOPS];

			xid = MakeUintFrom4bytes (msg, XID);
			
			secs = MakeUintFrom2bytes (msg, SECS);
			
			flags = MakeUintFrom2bytes (msg, FLAGS);
			
			ciaddr = MakeUintFrom4bytes (msg, CIADDR);

			yiaddr = MakeUintFrom4bytes (msg, YIADDR);

			siaddr = MakeUintFrom4bytes (msg, SIADDR);

			giaddr = MakeUintFrom4bytes (msg, GIADDR);

			chaddr = new byte[16];
			Array.Copy (msg, CHADDR, chaddr, 0, 16);

			sname = new byte[SNAME_SIZE];
			Array.Copy (msg, SNAME, sname, 0, SNAME_SIZE);

			file = new byte[FNAME_SIZE];
			Array.Copy (msg, FNAME, file, 0, FNAME_SIZE);

			magic = MakeUintFrom4bytes (msg, MAGIC);

			options = new DHCPOption[CountOptions (msg)];

			FillOptions (msg);
		}

		/// <summary>
		/// Convert this DHCPMessage to a byte array
		/// </summary>
		/// <returns>byte array representation of the DHCPMessage</returns>
		public byte[] ToByteArray ()
		{
			// the header info is 240 bytes long
			// then we need to know how many bytes our options are
			int optionsSize = 0;

			for ( int i = 0; i < options.Length; i++ )
			{
				optionsSize += options[i].length + 2; // 1 byte-id, 1 byte-size, plus data length
			}

			// last byte is 0xFF - indicates end of options
			int totalBytes = OPTIONS_START + optionsSize +1;

			byte[] msg = new byte[totalBytes];

			msg[0] = op;
			msg[1] = htype;
			msg[2] = hlen;
			msg[3] = hops;

			Int32ToArray (xid, msg, XID);

			Int16ToArray (secs, msg, SECS);

			Int16ToArray (flags, msg, FLAGS);

			Int32ToArray (ciaddr, msg, CIADDR);

			Int32ToArray (yiaddr, msg, YIADDR);

			Int32ToArray (siaddr, msg, SIADDR);

			Int32ToArray (giaddr, msg, GIADDR);



			Array.Copy (chaddr, 0, msg, CHADDR, 16);

			Array.Copy (sname, 0, msg, SNAME, SNAME_SIZE);

			Array.Copy (file, 0, msg, FNAME, FNAME_SIZE);

			Int32ToArray (magic, msg, MAGIC);

			int b = OPTIONS_START;
			for ( int i = 0; i < options.Length; i++ )
			{
				msg[b++] = options[i].option;
				msg[b++] = options[i].length;

				Array.Copy (options[i].value, 0, msg, b, options[i].length);

				b += options[i].length;
			}

			// end of options
			msg[b] = 255;

			return msg;
		}

		/// <summary>
		/// Add uint (alraady network order, converted with IPAddress.HostToNetworkOrder())
		/// </summary>
		/// <param name="p">uint value for conversion</param>
		/// <param name="msg">target msg byte array</param>
		/// <param name="c">index in target buffer to place data</param>
		private void Int32ToArray ( uint p, byte[] msg, int c )
		{
			var fb = new Utilities.FourByte (p);

			msg[c] = fb[0];
			msg[c + 1] = fb[1];
			msg[c + 2] = fb[2];
			msg[c + 3] = fb[3];
		}

		/// <summary>
		/// Add ushort (alraady network order, converted with IPAddress.HostToNetworkOrder())
		/// </summary>
		/// <param name="p">uint value for conversion</param>
		/// <param name="msg">target msg byte array</param>
		/// <param name="c">index in target buffer to place data</param>
		private void Int16ToArray ( ushort p, byte[] msg, int c )
		{
			var fb = new Utilities.TwoByte (p);

			msg[c] = fb[0];
			msg[c + 1] = fb[1];
		}

		/// <summary>
		/// Read options from the message
		/// </summary>
		private void FillOptions ( byte[] msg )
		{
			int j = OPTIONS_START;

			for ( int i = 0; i < options.Length; i++ )
			{
				while ( msg[j] == 0 )
					j++;

				options[i].FromByteArray (msg, j);

				j += options[i].length + 2;
			}
		}

		private int CountOptions ( byte[] msg )
		{
			int count = 0;

			for ( int j = OPTIONS_START; j < msg.Length && msg[j] != 255; j += ( msg[j] == 0 ) ? 1 : msg[j + 1] + 2 )
			{
				if ( msg[j] == 0 )
					continue;
				if ( j + 2 > msg.Length || j + 2 + msg[j + 1] > msg.Length )
					break;

				count++;
			}

			return count;
		}

		private uint MakeUintFrom4bytes ( byte[] msg, int start )
		{
			byte[] tmp = new byte[4];
			Array.Copy (msg, start, tmp, 0, 4);

			var tb = new Utilities.FourByte (tmp);

			return tb.uval;
		}

		private ushort MakeUintFrom2bytes ( byte[] msg, int start )
		{
			byte[] tmp = new byte[2];
			Array.Copy (msg, start, tmp, 0, 2);

			var tb = new Utilities.TwoByte (tmp);

			return tb.uval;
		}

		/// <summary>
		/// strnlen = string lenth, max n bytes = max
		/// </summary>
		private int strnlen ( byte[] sname, int max )
		{
			int i = 0;

			while ( i < max && sname[i] != 0 )
				i++;

			return i;
		}

		public override string ToString ()
		{
			var sb = new StringBuilder();

			sb.AppendLine (base.ToString());
			sb.AppendLine ("op:      " + op.ToString());
			sb.AppendLine ("htype:   " + htype.ToString());
			sb.AppendLine ("hlen:    " + hlen.ToString());
			sb.AppendLine ("hops:    " + hops.ToString());
			sb.AppendLine ("xid:     " + xid.ToString());
			sb.AppendLine ("secs:    " + secs.ToString());
			sb.AppendLine ("flags:   " + flags.ToString());
			sb.AppendLine ("ciaddr:  " + (new IPAddress (ciaddr)).ToString());
			sb.AppendLine ("yiaddr:  " + (new IPAddress (yiaddr)).ToString());
			sb.AppendLine ("siaddr:  " + (new IPAddress (siaddr)).ToString());
			sb.AppendLine ("giaddr:  " + (new IPAddress (giaddr)).ToString());

			sb.Append ("chaddr:  {");
			for ( int i = 0; i < 6; i++ )
			{
				sb.Append (chaddr[i].ToString ("x2"));

				if ( i < 5 )
					sb.Append ("-");
				else
					sb.AppendLine ("}");
			}

			var utf = new UTF8Encoding ();

			sb.AppendLine ("sname:   " + utf.GetString (sname, 0, strnlen (sname, SNAME_SIZE)));
			sb.AppendLine ("file:    " + utf.GetString (file, 0, strnlen (file, FNAME_SIZE)));
			sb.AppendLine ("magic:   " + magic.ToString ("x8"));

			for ( int i = 0; i < options.Length; i++ )
			{
				sb.AppendLine (options[i].ToString());
			}

			return sb.ToString();
		}
	}
}
