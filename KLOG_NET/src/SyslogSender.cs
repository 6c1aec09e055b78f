using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace KLOG_NET
{
	public class SyslogSender
	{
		/// <summary>
		/// Each value matches the number written into the ErrorData messages below, which use the
		/// numeric literals rather than this enum.
		/// </summary>
		public enum KLogX_Errors
		{
			KLogX_Err_InvalidLicenseInfo = 77001,
			KLogX_Err_InvalidRemoteAddress = 77002,
			KLogX_Err_InvalidRemotePort = 77003,
			KLogX_Err_InvalidFacility = 77004,
			KLogX_Err_InvalidLevel = 77005,
			KLogX_Err_InvalidPriority = 77006,
			KLogX_Err_NoMessageText = 77007
		}

		public delegate void ConnectedEventHandler();

		public delegate void ExceptionEventHandler(Exception ex);

		/// <summary>
		/// bytesSent is the count returned by EndSendTo for the finished send.
		/// </summary>
		public delegate void SendCompleteEventHandler(long bytesSent);

		private SendCompleteEventHandler SendCompleteEvent;

		private ConnectedEventHandler ConnectedEvent;

		private ExceptionEventHandler ExceptionEvent;

		private const string m_ProcessName = "KLog.dll";

		/// <summary>
		/// Created signalled, and set again by SendToAsyncDelegate once each send finishes.
		/// </summary>
		private ManualResetEvent s_SendComplete;

		private ManualResetEvent s_ConnectComplete;

		/// <summary>
		/// Rebuilt whenever the address or port changes; Connect and SendMessage send to whatever
		/// it holds at that moment.
		/// </summary>
		private IPEndPoint m_RemoteEndPoint;

		private long m_ReadBufferSize;

		private string m_RemoteAddress;

		private long m_RemotePort;

		private long m_AddressFamily;

		private long m_ProtocolType;

		private long m_SocketType;

		private string m_FacilityName;

		private long m_FacilityNumber;

		private string m_LevelName;

		private long m_LevelNumber;

		/// <summary>
		/// Kept equal to m_FacilityNumber * 8 + m_LevelNumber by the setters; for example, facility
		/// 20 with level 5 gives 165, and the largest valid value is 23 * 8 + 7 = 191.
		/// </summary>
		private long m_PriorityNumber;

		/// <summary>
		/// When true, SendMessage ignores its facility and level arguments and sends the stored
		/// priority unchanged.
		/// </summary>
		private bool m_HasSetPriority;

		private string m_MessageText;

		private bool m_UseRFC;

		private bool m_UseUTF8;

		/// <summary>
		/// Accumulates error lines joined by CRLF; nothing here clears it, so a caller resets it by
		/// assigning an empty string.
		/// </summary>
		private string m_ErrorData;

		private bool m_SendWithNoPri;

		/// <summary>
		/// Three letters per month, so month n starts at index (n - 1) * 3; for example, March (3)
		/// starts at 6 and gives "Mar".
		/// </summary>
		private const string m_EnglishMonths = "JanFebMarAprMayJunJulAugSepOctNovDec";

		private Socket m_Socket;

		public string RemoteAddress
		{
			get
			{
				return m_RemoteAddress;
			}
			set
			{
				// The field is assigned before parsing, so text that IPAddress.Parse rejects still
				// stays stored even though the setter throws and the endpoint is not rebuilt.
				m_RemoteAddress = value;
				IPAddress remoteIP = default(IPAddress);
				remoteIP = IPAddress.Parse(m_RemoteAddress);
				m_RemoteEndPoint = new IPEndPoint(remoteIP, checked((int)m_RemotePort));
			}
		}

		public long RemotePort
		{
			get
			{
				return m_RemotePort;
			}
			set
			{
				// An out-of-range port only appends error 77003, so the previous port and endpoint
				// stay in use.
				if (value >= 1 & value <= 65535)
				{
					m_RemotePort = value;
					IPAddress remoteIP = default(IPAddress);
					remoteIP = IPAddress.Parse(m_RemoteAddress);
					m_RemoteEndPoint = new IPEndPoint(remoteIP, checked((int)m_RemotePort));
				}
				else
				{
					if (m_ErrorData.Length > 0)
					{
						m_ErrorData += "\r\n";
					}
					m_ErrorData = m_ErrorData + "Error #" + Conversions.ToString(77003) + ": Invalid or no remote port specified";
				}
			}
		}

		public string FacilityName
		{
			get
			{
				return m_FacilityName;
			}
			set
			{
				m_FacilityName = value;
				// An unrecognised name maps to 23, but m_FacilityName still keeps the text exactly
				// as given.
				m_FacilityNumber = FacilityStrToLng(m_FacilityName);
				m_PriorityNumber = checked(m_FacilityNumber * 8 + m_LevelNumber);
			}
		}

		public long FacilityNumber
		{
			get
			{
				return m_FacilityNumber;
			}
			set
			{
				// A valid value also refreshes the priority and the display name. An invalid one
				// appends 77004 and forces facility 23.
				if (value >= 0 & value <= 23)
				{
					m_FacilityNumber = value;
					m_PriorityNumber = checked(m_FacilityNumber * 8 + m_LevelNumber);
					m_FacilityName = FacilityLngToStr(m_FacilityNumber);
				}
				else
				{
					if (m_ErrorData.Length > 0)
					{
						m_ErrorData += "\r\n";
					}
					m_ErrorData = m_ErrorData + "Error #" + Conversions.ToString(77004) + ": Invalid facility specified. Using default of 23.";
					m_FacilityNumber = 23L;
				}
			}
		}

		public string LevelName
		{
			get
			{
				return m_LevelName;
			}
			set
			{
				m_LevelName = value;
				m_LevelNumber = LevelStrToLng(m_LevelName);
				m_PriorityNumber = checked(m_FacilityNumber * 8 + m_LevelNumber);
			}
		}

		public long LevelNumber
		{
			get
			{
				return m_LevelNumber;
			}
			set
			{
				// A valid level refreshes the priority and the display name. An invalid one
				// appends 77005 and forces level 7.
				if (value >= 0 & value <= 7)
				{
					m_LevelNumber = value;
					m_PriorityNumber = checked(m_FacilityNumber * 8 + m_LevelNumber);
					m_LevelName = LevelLngToStr(m_LevelNumber);
				}
				else
				{
					if (m_ErrorData.Length > 0)
					{
						m_ErrorData += "\r\n";
					}
					m_ErrorData = m_ErrorData + "Error #" + Conversions.ToString(77005) + ": Invalid level specified. Using default of 7.";
					m_LevelNumber = 7L;
				}
			}
		}

		public long PriorityNumber
		{
			get
			{
				return m_PriorityNumber;
			}
			set
			{
				if (value >= 0 & value <= 191)
				{
					m_PriorityNumber = value;
					// Splits the priority into its parts: the low three bits are the level and the
					// rest divided by 8 is the facility. For example, 165 gives level 165 & 7 = 5
					// and facility (165 - 5) / 8 = 20.
					m_LevelNumber = checked(m_PriorityNumber & 7);
					m_FacilityNumber = checked((long)Math.Round(unchecked((double)(m_PriorityNumber - m_LevelNumber) / 8.0)));
					// Going back through the public setters recomputes the priority from the parts
					// and fills in both display names.
					LevelNumber = m_LevelNumber;
					FacilityNumber = m_FacilityNumber;
					// Marks the priority as explicit so SendMessage will not rebuild it from its
					// facility and level arguments.
					m_HasSetPriority = true;
				}
				else
				{
					if (m_ErrorData.Length > 0)
					{
						m_ErrorData += "\r\n";
					}
					m_ErrorData = m_ErrorData + "Error #" + Conversions.ToString(77006) + ": Invalid priority specified. Using default of 191 (Local7.Debug).";
					// Only the priority falls back to 191; the stored facility and level numbers
					// are left as they were.
					m_PriorityNumber = 191L;
				}
			}
		}

		public bool HasSetPriority
		{
			get
			{
				return m_HasSetPriority;
			}
			set
			{
				m_HasSetPriority = value;
			}
		}

		public string MessageText
		{
			get
			{
				return m_MessageText;
			}
			set
			{
				m_MessageText = value;
			}
		}

		/// <summary>
		/// When true, SendMessage puts a month, day, time, host and process header between the
		/// priority and the text.
		/// </summary>
		public bool UseRFC
		{
			get
			{
				return m_UseRFC;
			}
			set
			{
				m_UseRFC = value;
			}
		}

		public bool UseUTF8
		{
			get
			{
				return m_UseUTF8;
			}
			set
			{
				m_UseUTF8 = value;
			}
		}

		/// <summary>
		/// When true, the "&lt;n&gt;" priority prefix is left out of the packet.
		/// </summary>
		public bool SendWithNoPri
		{
			get
			{
				return m_SendWithNoPri;
			}
			set
			{
				m_SendWithNoPri = value;
			}
		}

		public string ErrorData
		{
			get
			{
				return m_ErrorData;
			}
			set
			{
				m_ErrorData = value;
			}
		}

		public event ExceptionEventHandler Exception
		{
			// Synchronized locks the instance, so concurrent add and remove calls on the same
			// sender do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ExceptionEvent = (ExceptionEventHandler)System.Delegate.Combine(ExceptionEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ExceptionEvent = (ExceptionEventHandler)System.Delegate.Remove(ExceptionEvent, value);
			}
		}

		public event SendCompleteEventHandler SendComplete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				SendCompleteEvent = (SendCompleteEventHandler)System.Delegate.Combine(SendCompleteEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SendCompleteEvent = (SendCompleteEventHandler)System.Delegate.Remove(SendCompleteEvent, value);
			}
		}

		public event ConnectedEventHandler Connected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ConnectedEvent = (ConnectedEventHandler)System.Delegate.Combine(ConnectedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ConnectedEvent = (ConnectedEventHandler)System.Delegate.Remove(ConnectedEvent, value);
			}
		}

		/// <summary>
		/// Each On method checks for null before invoking, so raising an event with no subscribers
		/// does nothing.
		/// </summary>
		protected virtual void OnConnected()
		{
			if (this.ConnectedEvent != null)
			{
				this.ConnectedEvent();
			}
		}

		protected virtual void OnException(Exception ex)
		{
			if (this.ExceptionEvent != null)
			{
				this.ExceptionEvent(ex);
			}
		}

		protected virtual void OnSendComplete(long bytesSent)
		{
			if (this.SendCompleteEvent != null)
			{
				this.SendCompleteEvent(bytesSent);
			}
		}

		public SyslogSender()
		{
			this.m_ReadBufferSize = 1024;
			this.m_RemoteAddress = "127.0.0.1";
			this.m_RemotePort = 514;
			this.m_AddressFamily = 2;
			this.m_ProtocolType = 17;
			this.m_SocketType = 2;
			this.m_ErrorData = "";
			this.m_MessageText = "";
			IPAddress remoteIP = default(IPAddress);
			remoteIP = new IPAddress(0L);
			remoteIP = IPAddress.Parse(this.m_RemoteAddress);
			this.m_RemoteEndPoint = new IPEndPoint(remoteIP, checked((int)this.m_RemotePort));
			this.m_Socket = new Socket(checked((AddressFamily)this.m_AddressFamily), checked((SocketType)this.m_SocketType), checked((ProtocolType)this.m_ProtocolType));
			this.s_SendComplete = new ManualResetEvent(true);
			this.s_ConnectComplete = new ManualResetEvent(true);
		}

		/// <summary>
		/// Replaces m_Socket with a new TCP socket (Stream/Tcp, values 1 and 6) when uTCP is true,
		/// and otherwise with a UDP socket. A socket that already exists is replaced without being
		/// closed. On failure it returns false and raises Exception.
		/// </summary>
		public bool InitSocket(bool uTCP)
		{
			bool InitSocket = default(bool);
			try
			{
				if (uTCP)
				{
					this.m_AddressFamily = 2;
					this.m_ProtocolType = 6;
					this.m_SocketType = 1;
					this.m_Socket = new Socket(checked((AddressFamily)this.m_AddressFamily), checked((SocketType)this.m_SocketType), checked((ProtocolType)this.m_ProtocolType));
				}
				else
				{
					this.m_AddressFamily = 2;
					this.m_ProtocolType = 17;
					this.m_SocketType = 2;
					this.m_Socket = new Socket(checked((AddressFamily)this.m_AddressFamily), checked((SocketType)this.m_SocketType), checked((ProtocolType)this.m_ProtocolType));
				}
				InitSocket = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.OnException(ex2);
				InitSocket = false;
				ProjectData.ClearProjectError();
			}
			return InitSocket;
		}

		/// <summary>
		/// m_Socket is null afterwards whether or not this succeeds, so InitSocket must run before
		/// the next Connect or SendMessage. A failure returns false without raising Exception.
		/// </summary>
		public bool Close()
		{
			bool Close = default(bool);
			try
			{
				this.m_Socket.Shutdown(SocketShutdown.Both);
				this.m_Socket.Close();
				this.m_Socket = null;
				Close = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.m_Socket = null;
				Close = false;
				ProjectData.ClearProjectError();
			}
			return Close;
		}

		public bool Connect()
		{
			// Returns true as soon as the connect is started. The result only arrives later,
			// through the Connected or Exception event.
			return this.ConnectAsync(this.m_RemoteEndPoint, this.m_Socket);
		}

		private bool ConnectAsync(EndPoint remoteEP, Socket sckThis)
		{
			bool ConnectAsync = default(bool);
			try
			{
				// The socket is passed as the async state so the callback ends the connect on the
				// same socket, even if m_Socket is replaced in the meantime.
				sckThis.BeginConnect(remoteEP, ConnectAsyncDelegate, sckThis);
				ConnectAsync = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.OnException(ex2);
				ConnectAsync = false;
				ProjectData.ClearProjectError();
			}
			return ConnectAsync;
		}

		/// <summary>
		/// Runs when the connect finishes, on the thread that completes the I/O. EndConnect
		/// rethrows any connect failure, which is then reported through Exception, and in that case
		/// Connected is not raised.
		/// </summary>
		private void ConnectAsyncDelegate(IAsyncResult ar)
		{
			try
			{
				Socket sckThis;
				sckThis = (Socket)ar.AsyncState;
				sckThis.EndConnect(ar);
				s_ConnectComplete.Set();
				OnConnected();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.OnException(ex2);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Starts a send of the whole buffer to mEndpoint and returns true once it is under way. A
		/// null socket, for example after Close, makes the call throw, which is reported through
		/// Exception, and the method returns false.
		/// </summary>
		private bool SendToAsync(Socket sckThis, IPEndPoint mEndpoint, byte[] byteData)
		{
			bool SendToAsync = default(bool);
			IAsyncResult asyncResult;
			try
			{
				asyncResult = sckThis.BeginSendTo(byteData, 0, checked(byteData.Length), SocketFlags.None, mEndpoint, SendToAsyncDelegate, sckThis);
				SendToAsync = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.OnException(ex2);
				SendToAsync = false;
				ProjectData.ClearProjectError();
			}
			return SendToAsync;
		}

		/// <summary>
		/// Completion callback for SendToAsync. EndSendTo yields the byte count, or rethrows the
		/// send error so it is reported through Exception.
		/// </summary>
		private void SendToAsyncDelegate(IAsyncResult ar)
		{
			try
			{
				checked
				{
					int byteCount = default(int);
					Socket sckThis;
					sckThis = (Socket)ar.AsyncState;
					byteCount = sckThis.EndSendTo(ar);
					s_SendComplete.Set();
					OnSendComplete(byteCount);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				this.OnException(ex2);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Each argument left null keeps the stored value, and each non-null argument overwrites
		/// the matching field for later calls too. The checks run in a fixed order: address, then
		/// port, then message text. The first one that fails appends its error and returns false
		/// without sending anything. A true result only means the send was started.
		/// </summary>
		public bool SendMessage(object sRAddress = null, object lRPort = null, object vFac = null, object vLev = null, object sMText = null, object bRFC = null, object bUTF8 = null, object bNoPri = null)
		{
			checked
			{
				bool SendMessage = default(bool);
				if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(sRAddress)))
				{
					// The endpoint is rebuilt below, once the port is known.
					m_RemoteAddress = Conversions.ToString(RuntimeHelpers.GetObjectValue(sRAddress));
				}
				// An empty address can only come from an empty sRAddress string, because the
				// constructor sets a default address.
				if (m_RemoteAddress.Length == 0)
				{
					if (m_ErrorData.Length > 0)
					{
						m_ErrorData += "\r\n";
					}
					m_ErrorData = m_ErrorData + "Error #" + Conversions.ToString(77002) + ": Invalid or no remote address specified";
					SendMessage = false;
				}
				else
				{
					if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(lRPort)))
					{
						// This bypasses the 1 to 65535 range check in RemotePort. Only 0 is
						// rejected below.
						this.m_RemotePort = Conversions.ToLong(RuntimeHelpers.GetObjectValue(lRPort));
					}
					if (this.m_RemotePort == 0)
					{
						if (this.m_ErrorData.Length > 0)
						{
							this.m_ErrorData += "\r\n";
						}
						this.m_ErrorData = this.m_ErrorData + "Error #" + Conversions.ToString(77003) + ": Invalid or no remote port specified";
						SendMessage = false;
					}
					else
					{
						// IPAddress.Parse throws for an address it cannot parse, and this method
						// does not catch that exception. The checked cast also throws for a port
						// above int.MaxValue.
						this.m_RemoteEndPoint = new IPEndPoint(IPAddress.Parse(this.m_RemoteAddress), (int)this.m_RemotePort);
						// With an explicit priority already set, vFac and vLev are ignored, even
						// when they are supplied.
						if (!this.m_HasSetPriority)
						{
							if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(vFac)))
							{
								// Text goes through the name table, so "local4" gives 20. Any
								// other value is converted to a number and stored as it is.
								if (Information.VarType(RuntimeHelpers.GetObjectValue(vFac)) == VariantType.String)
								{
									object facilityValue = RuntimeHelpers.GetObjectValue(vFac);
									this.m_FacilityNumber = FacilityStrToLng(RuntimeHelpers.GetObjectValue(facilityValue));
								}
								else
								{
									this.m_FacilityNumber = Conversions.ToLong(RuntimeHelpers.GetObjectValue(vFac));
								}
							}
							if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(vLev)))
							{
								if (Information.VarType(RuntimeHelpers.GetObjectValue(vLev)) == VariantType.String)
								{
									object levelValue = RuntimeHelpers.GetObjectValue(vLev);
									this.m_LevelNumber = LevelStrToLng(RuntimeHelpers.GetObjectValue(levelValue));
								}
								else
								{
									this.m_LevelNumber = Conversions.ToLong(RuntimeHelpers.GetObjectValue(vLev));
								}
							}
							// Rebuilt even when both vFac and vLev are null, so a stored facility
							// and level always produce the priority that is sent.
							this.m_PriorityNumber = checked(this.m_FacilityNumber * 8 + this.m_LevelNumber);
						}
						if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(sMText)))
						{
							this.m_MessageText = Conversions.ToString(RuntimeHelpers.GetObjectValue(sMText));
						}
						// An empty message makes the call fail with 77007, whether the text came
						// from sMText or was stored earlier.
						if (this.m_MessageText.Length == 0)
						{
							if (this.m_ErrorData.Length > 0)
							{
								this.m_ErrorData += "\r\n";
							}
							this.m_ErrorData = this.m_ErrorData + "Error #" + Conversions.ToString(77007) + ": No message text specified";
							SendMessage = false;
						}
						else
						{
							if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(bRFC)))
							{
								this.m_UseRFC = Conversions.ToBoolean(RuntimeHelpers.GetObjectValue(bRFC));
							}
							if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(bUTF8)))
							{
								this.m_UseUTF8 = Conversions.ToBoolean(RuntimeHelpers.GetObjectValue(bUTF8));
							}
							if (!Information.IsNothing(RuntimeHelpers.GetObjectValue(bNoPri)))
							{
								this.m_SendWithNoPri = Conversions.ToBoolean(RuntimeHelpers.GetObjectValue(bNoPri));
							}
							long priorityNumber = this.m_PriorityNumber;
							// For example, priority 165 gives the prefix "<165>".
							string strPriority = "<" + Conversions.ToString(priorityNumber) + ">";
							if (this.m_SendWithNoPri)
							{
								strPriority = "";
							}
							string strRFC = default(string);
							string mTimestamp = default(string);
							if (this.m_UseRFC)
							{
								// Stays null when UseRFC is false; concatenating null adds
								// nothing, so the packet is then just the prefix and the text.
								strRFC = null;
								mTimestamp = Strings.Format(DateAndTime.Now, "HH:mm:ss");
								// Overwrites the third and sixth characters (1-based) with ':',
								// because the ':' in the format string is replaced by the
								// culture's time separator, which may be a different character.
								StringType.MidStmtStr(ref mTimestamp, 3, 1, ":");
								StringType.MidStmtStr(ref mTimestamp, 6, 1, ":");
								long mMonthNum = checked((long)Math.Round(Conversion.Val(Strings.Format(DateAndTime.Now, "MM"))));
								string mMonth = m_EnglishMonths.Substring(checked((int)((mMonthNum - 1) * 3)), 3);
								strRFC = mMonth + " " + Strings.Format(DateAndTime.Now, "%d") + " " + mTimestamp + " " + m_RemoteAddress + " KLog.dll ";
							}
							string strMsgTextTEMP = strPriority + strRFC + m_MessageText;
							byte[] byteData = default(byte[]);
							if (this.m_UseUTF8)
							{
								byteData = Encoding.UTF8.GetBytes(strMsgTextTEMP);
							}
							else
							{
								// ASCII encoding turns any character outside 0 to 127 into '?', so
								// UseUTF8 is needed to keep non-ASCII text.
								byteData = Encoding.ASCII.GetBytes(strMsgTextTEMP);
							}
							// Uses BeginSendTo even when Connect was called, always sending to the
							// endpoint that was just rebuilt.
							SendMessage = SendToAsync(this.m_Socket, this.m_RemoteEndPoint, byteData);
						}
					}
				}
				return SendMessage;
			}
		}

		/// <summary>
		/// Lowercases the name through a late-bound LCase call and matches it against the facility
		/// table, so "Mail" and "MAIL" both give 2. Two aliases are accepted: ftp gives 11 and ntp
		/// gives 12.
		/// </summary>
		private long FacilityStrToLng(object sFac)
		{
			checked
			{
				long FacilityStrToLng = default(long);
				object SelectionExpr = NewLateBinding.LateGet(null, typeof(Strings), "LCase", new object[1]
				{
					RuntimeHelpers.GetObjectValue(sFac)
				}, null, null, null);
				if (ObjectType.ObjTst(SelectionExpr, "kernel", false) == 0)
				{
					FacilityStrToLng = 0L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "user", false) == 0)
				{
					FacilityStrToLng = 1L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "mail", false) == 0)
				{
					FacilityStrToLng = 2L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "daemon", false) == 0)
				{
					FacilityStrToLng = 3L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "auth", false) == 0)
				{
					FacilityStrToLng = 4L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "syslog", false) == 0)
				{
					FacilityStrToLng = 5L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "lpr", false) == 0)
				{
					FacilityStrToLng = 6L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "news", false) == 0)
				{
					FacilityStrToLng = 7L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "uucp", false) == 0)
				{
					FacilityStrToLng = 8L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "cron", false) == 0)
				{
					FacilityStrToLng = 9L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system0", false) == 0)
				{
					FacilityStrToLng = 10L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system1", false) == 0 | ObjectType.ObjTst(SelectionExpr, "ftp", false) == 0)
				{
					FacilityStrToLng = 11L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system2", false) == 0 | ObjectType.ObjTst(SelectionExpr, "ntp", false) == 0)
				{
					FacilityStrToLng = 12L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system3", false) == 0)
				{
					FacilityStrToLng = 13L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system4", false) == 0)
				{
					FacilityStrToLng = 14L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "system5", false) == 0)
				{
					FacilityStrToLng = 15L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local0", false) == 0)
				{
					FacilityStrToLng = 16L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local1", false) == 0)
				{
					FacilityStrToLng = 17L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local2", false) == 0)
				{
					FacilityStrToLng = 18L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local3", false) == 0)
				{
					FacilityStrToLng = 19L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local4", false) == 0)
				{
					FacilityStrToLng = 20L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local5", false) == 0)
				{
					FacilityStrToLng = 21L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "local6", false) == 0)
				{
					FacilityStrToLng = 22L;
				}
				else
				{
					// Any unmatched name ends up here as 23, including "local7", an empty string
					// and misspellings.
					FacilityStrToLng = 23L;
				}
				return FacilityStrToLng;
			}
		}

		/// <summary>
		/// Reverse of FacilityStrToLng for 0 to 22. Any other value, including 23, gives "Local7".
		/// </summary>
		private string FacilityLngToStr(object lFac)
		{
			checked
			{
				string FacilityLngToStr = default(string);
				object SelectionExpr = lFac;
				if (ObjectType.ObjTst(SelectionExpr, 0, false) == 0)
				{
					FacilityLngToStr = "Kernel";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 1, false) == 0)
				{
					FacilityLngToStr = "User";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 2, false) == 0)
				{
					FacilityLngToStr = "Mail";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 3, false) == 0)
				{
					FacilityLngToStr = "Daemon";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 4, false) == 0)
				{
					FacilityLngToStr = "Auth";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 5, false) == 0)
				{
					FacilityLngToStr = "Syslog";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 6, false) == 0)
				{
					FacilityLngToStr = "Lpr";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 7, false) == 0)
				{
					FacilityLngToStr = "News";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 8, false) == 0)
				{
					FacilityLngToStr = "UUCP";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 9, false) == 0)
				{
					FacilityLngToStr = "Cron";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 10, false) == 0)
				{
					FacilityLngToStr = "System0";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 11, false) == 0)
				{
					FacilityLngToStr = "System1";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 12, false) == 0)
				{
					FacilityLngToStr = "System2";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 13, false) == 0)
				{
					FacilityLngToStr = "System3";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 14, false) == 0)
				{
					FacilityLngToStr = "System4";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 15, false) == 0)
				{
					FacilityLngToStr = "System5";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 16, false) == 0)
				{
					FacilityLngToStr = "Local0";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 17, false) == 0)
				{
					FacilityLngToStr = "Local1";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 18, false) == 0)
				{
					FacilityLngToStr = "Local2";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 19, false) == 0)
				{
					FacilityLngToStr = "Local3";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 20, false) == 0)
				{
					FacilityLngToStr = "Local4";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 21, false) == 0)
				{
					FacilityLngToStr = "Local5";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 22, false) == 0)
				{
					FacilityLngToStr = "Local6";
				}
				else
				{
					FacilityLngToStr = "Local7";
				}
				return FacilityLngToStr;
			}
		}

		/// <summary>
		/// Lowercases the name and matches it, accepting the short forms emerg, crit, err and warn
		/// and the long form information.
		/// </summary>
		private long LevelStrToLng(object sLev)
		{
			checked
			{
				long LevelStrToLng = default(long);
				object SelectionExpr = NewLateBinding.LateGet(null, typeof(Strings), "LCase", new object[1]
				{
					RuntimeHelpers.GetObjectValue(sLev)
				}, null, null, null);
				if (ObjectType.ObjTst(SelectionExpr, "emergency", false) == 0 | ObjectType.ObjTst(SelectionExpr, "emerg", false) == 0)
				{
					LevelStrToLng = 0L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "alert", false) == 0)
				{
					LevelStrToLng = 1L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "critical", false) == 0 | ObjectType.ObjTst(SelectionExpr, "crit", false) == 0)
				{
					LevelStrToLng = 2L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "error", false) == 0 | ObjectType.ObjTst(SelectionExpr, "err", false) == 0)
				{
					LevelStrToLng = 3L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "warning", false) == 0 | ObjectType.ObjTst(SelectionExpr, "warn", false) == 0)
				{
					LevelStrToLng = 4L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "notice", false) == 0)
				{
					LevelStrToLng = 5L;
				}
				else if (ObjectType.ObjTst(SelectionExpr, "info", false) == 0 | ObjectType.ObjTst(SelectionExpr, "information", false) == 0)
				{
					LevelStrToLng = 6L;
				}
				else
				{
					LevelStrToLng = 7L;
				}
				return LevelStrToLng;
			}
		}

		/// <summary>
		/// Maps 0 to 6 to display names; any value that matches none of them gives "Debug".
		/// </summary>
		private string LevelLngToStr(object lLev)
		{
			checked
			{
				string LevelLngToStr = default(string);
				object SelectionExpr = NewLateBinding.LateGet(null, typeof(Strings), "LCase", new object[1]
				{
					RuntimeHelpers.GetObjectValue(lLev)
				}, null, null, null);
				if (ObjectType.ObjTst(SelectionExpr, 0, false) == 0)
				{
					LevelLngToStr = "Emergency";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 1, false) == 0)
				{
					LevelLngToStr = "Alert";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 2, false) == 0)
				{
					LevelLngToStr = "Critical";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 3, false) == 0)
				{
					LevelLngToStr = "Error";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 4, false) == 0)
				{
					LevelLngToStr = "Warning";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 5, false) == 0)
				{
					LevelLngToStr = "Notice";
				}
				else if (ObjectType.ObjTst(SelectionExpr, 6, false) == 0)
				{
					LevelLngToStr = "Info";
				}
				else
				{
					LevelLngToStr = "Debug";
				}
				return LevelLngToStr;
			}
		}
	}
}
