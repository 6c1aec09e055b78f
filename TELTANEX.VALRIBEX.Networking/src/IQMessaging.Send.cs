/*
 * Builds protocol frames, sends them through the connection, and manages a trace window and an
 * inbound dispatch thread. Most senders call CreateFrame with a method code, destination, source
 * and flags, fill a message object, and pass both to SendFrame. Shorter overloads default the
 * source to MyAddress and the flags to 0, and the Info variants add IQMSGFLAG_INFORMATION.
 * _bNetworkTrace and _TraceForm are shared by the trace methods and the NetworkTrace property, and
 * every traced frame goes through AddTraceItem. Start creates the meter data container and the
 * thread that runs ProcessInbound, and Stop sets _bQuitting, joins and disposes.
 */
namespace TELTANEX.VALRIBEX.Networking
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
    using System.Threading;
	using System.ComponentModel;
	using Utilities;
	using Foundation.Interfaces;

	// NONPORTABLE - CONTAINS CONTROLS 

	/// <summary>
	/// The messages the network manager's driver sends and receives.
	/// </summary>
	public interface IIQMessaging
	{
		/// <summary>
		/// ReceiveDisco, ReceiveDiscoInfo and ReceiveDiscoFailSafe share one handler type, so one
		/// method can serve all three discovery events.
		/// </summary>
		event IQMessaging.ReceiveDiscoHandler ReceiveDisco;
		event IQMessaging.ReceiveDiscoHandler ReceiveDiscoInfo;
		event IQMessaging.ReceiveDiscoHandler ReceiveDiscoFailSafe;
		event IQMessaging.ReceiveGetAttributesHandler ReceiveGetAttributes;
		event IQMessaging.ReceiveGetAttributesInfoHandler ReceiveGetAttributesInfo;
		event IQMessaging.ReceiveGetNetworkInfoHandler ReceiveGetNetworkInfo;
		event IQMessaging.ReceiveGetNetworkInfoRequestHandler ReceiveGetNetworkInfoRequest;
		event IQMessaging.ReceiveGoodbyeHandler ReceiveGoodbye;
		event IQMessaging.ReceiveHelloHandler ReceiveHelloQuery;
		event IQMessaging.ReceiveHelloHandler ReceiveHelloInfo;
		event IQMessaging.ReceiveHelloHandler ReceiveHelloError;
		/// <summary>
		/// In the class, this overload sends five disco announcements and five disco queries; the
		/// three-argument Start lets callers change those counts.
		/// </summary>
		void Start(int meterSubscriptionRate);
		void Stop();
		bool SendGoodbye(IQNetAddress Dest);
		bool SendHello(IQNetAddress dest, ushort sessionNo);
		bool SendHelloInfo(IQNetAddress dest, ushort localSessionNo, ushort remoteSessionNo);
		bool SendDisco(IQNetAddress Dest, ushort RequestedKeepAliveRate);
		bool SendDiscoInfo(IQNetAddress Dest, ushort RequestedKeepAliveRate);
		/// <summary>
		/// The request and reply forms of GetNetworkInfo share one method code; the reply carries
		/// the interface list and the information flag.
		/// </summary>
		bool SendGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendGetNetworkInfo(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData, IQNetAddress Dest);
		bool SendGetAttributes(ushort[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendGetAttributesInfo(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendSetAttributes(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendSvSubscribeAll(IQNetAddress Address, byte Type, ushort Rate, bool initialUpdate, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendSetAddress(byte[] SerialNr, ushort NewNode, NETWORK_ID NetID, INetInfo NetInfo, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendLocate(ushort time, GUID_BLOCK_TYPE guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		bool SendReset(IQNetAddress Dest, IQNetAddress Src, GUID_BLOCK_TYPE Guid, ushort Flags);
	}

	public partial class IQMessaging : IIQMessaging
	{
		#region Constructors

		/// <param name="syncObject">Object used to marshal calls onto the owning thread.</param>
		/// <param name="gc">Connection used to send frames.</param>
		public IQMessaging(ISynchronizeInvoke syncObject, Router.GUIConnection gc)
		{
			// The connection is kept for sending and for reading this node's number;
			// GlobalMessaging is pointed at this instance.
			_GUIConnection = gc;
			_Synchronizer =syncObject;
			GlobalMessaging = this;
		}
		#endregion

		#region Implement the IIQMessaging interface
		/// <summary>
		/// The flag, not the form, decides: once tracing is on, a call returns at once, even if the
		/// user has since closed the window.
		/// </summary>
		public void	StartNetworkTrace(IntPtr	parentHWnd)
		{
			// Ensure network tracing is not already on
			if (_bNetworkTrace == true)
				return;

			// Turn network tracing on
			_bNetworkTrace = true;

			// Ensure that IqTrace form is not already displayed
			if (_TraceForm == null)
			{
         _TraceForm = new IQTrace();
				// Closed nulls _TraceForm, so later trace calls skip a window the user has shut.
				_TraceForm.Closed += new EventHandler(_TraceForm_Closed);

				// Parents the trace window's handle under the caller's window handle.
				WindowWrapper.SetParent(_TraceForm.Handle, parentHWnd);
			}

			// Display IQTrace form
			_TraceForm.Show();
		}

		private void _TraceForm_Closed(object sender, EventArgs e)
		{
			// Only the form reference is cleared; _bNetworkTrace stays true, so StartNetworkTrace
			// will not reopen the window until tracing is turned off.
			_TraceForm = null;
		}

		// NONPORTABLE - CONTROL REFERENCE
		public void	StopNetworkTrace()
		{
			// Ensure network tracing is already on
			if (_bNetworkTrace == false)
				return;

         // Close IQTrace form
			if (_TraceForm != null) 
			{
				// Close also raises Closed, which nulls the field as well; the explicit null
				// covers the reference either way.
				_TraceForm.Close();
				_TraceForm =  null;
			}

			// Turn network tracing off
			_bNetworkTrace = false;
		}

		/// <summary>
		/// Does nothing unless a trace form exists, so frames cost nothing extra while tracing is
		/// off; callers on the dispatch thread pass RECEIVE.
		/// </summary>
		public void AddTraceItem(IQFRAME Frame, IQTrace.IQDirection Dir = IQTrace.IQDirection.SEND)
		{
			// Stays null when no form is open; it is only built inside the branch below.
			IQTrace.IQTraceMessageItem item = null; 

			if (_TraceForm != null )
			{
				item = new IQTrace.IQTraceMessageItem();
				// The send path traces with the default direction, the dispatch thread as received.
				item._Dir = Dir;
				// The display name comes from the header's method code; length, addresses and the
				// header itself are copied straight from the frame.
				item._sMessageName = this.MessageName(Frame.Header.Method);
				item._nLength = Frame.Header.TotalPacketLength;
				item._From = Frame.Header.Src;
				item._To = Frame.Header.Dest;
				item._frameHeader = Frame.Header;

				item._sMessageData = "Header:\r\n" + Frame.Header.ToString() + "\r\n";

				// The header is wrapped in IQNetHeader to get its byte form, which starts the raw
				// frame text.
				IQNetHeader iqNetHeader = new IQNetHeader(Frame.Header);
				item._sFrameData = iqNetHeader.ToBytes();
				// A frame with no payload shows only the header bytes; otherwise a line break is
				// added, then each byte as two upper-case hex digits and a space, e.g. 0x0A, 0xFF
				// gives "0A FF ".
				if ( Frame.Payload != null )
				{
                    item._sFrameData += "\r\n";
					foreach ( byte iByte in Frame.Payload )
						item._sFrameData += string.Format("{0:X2} ",iByte);
				}
				_TraceForm.AddMessageItem(item);
			}
		}
		/// <summary>
		/// Plain text lines go to the same window, and are dropped when it is not open.
		/// </summary>
		public void AddTraceString(string Message)
		{
			if ( _TraceForm != null )
				_TraceForm.AddString(Message);
		}
        #endregion

		#region Public interface
		
        /// <summary>
        /// Defaults of 5; Start replaces them only when it creates a new dispatch thread.
        /// </summary>
        private int _discosQueriesToSend = 5;
        private int _discoAnnouncesToSend = 5;

		/// <summary>
		/// Setting the same value again is a no-op. Turning it on creates a form with no Closed
		/// handler and no parent window, unlike StartNetworkTrace.
		/// </summary>
		public bool NetworkTrace
		{
			get {return (_bNetworkTrace);}
			set
			{
				if ( _bNetworkTrace == value )
					return;

				_bNetworkTrace = value;
				if ( _bNetworkTrace == true )
				{
					if ( _TraceForm == null )
						_TraceForm = new IQTrace();
					_TraceForm.Show();
				}
				else
				{
					if ( _TraceForm != null )
					{
						// Close before dropping the reference so the window leaves the screen; the
						// field is cleared even if no form was open.
						_TraceForm.Close();
					}
					_TraceForm = null;
				}
			}
		}
		/// <summary>
		/// Null whenever no trace window is open.
		/// </summary>
		public IQTrace TraceForm{get{return (_TraceForm);}}

		public void Start(int meterSubscriptionRate)
		{
			// Delegates with five disco announcements and five disco queries.
			Start(meterSubscriptionRate, 5, 5);
		}

		/// <param name="meterSubscriptionRate">How often in ms to check for meter data to send (changes).</param>
		public void Start(int meterSubscriptionRate, int discoAnnouncestoSend, int discoQueriesToSend)
		{
			// Runs before the thread check, so a repeated Start replaces the container and rate
			// but keeps the running thread and its earlier disco counts.
			_meterDataContainer = new MeterDataContainer(this);
			_meterSubscriptionRate = meterSubscriptionRate;

			// Cleared before the thread check, so Start after Stop begins with the flag false;
			// Stop sets it true before joining.
			_bQuitting = false;
			if (null != _DispatchThread)
                return;
            
            // Only reached when no thread exists, so the counts apply only to a fresh start.
            _discoAnnouncesToSend = discoAnnouncestoSend;
            _discosQueriesToSend  = discoQueriesToSend;
			
            // IsBackground is not set, so this is a foreground thread and keeps the process alive
            // until it ends.
            _DispatchThread = new Thread (new ThreadStart(ProcessInbound));
                
			// The name labels the thread in debuggers and thread dumps.
			_DispatchThread.Name = "DispatchThread";
			_DispatchThread.Start();
		}

		public void Stop()
		{
			// Stop before Start, or a second Stop, returns here without touching the container.
			if (null == _DispatchThread)
                return;
            
            _bQuitting = true;
			// Waits at most one second; after that the reference is dropped whether or not the
			// thread has finished.
			_DispatchThread.Join(1000);

			_DispatchThread = null;

			// Start creates the container before the thread, so whenever a thread exists here the
			// container does too.
			_meterDataContainer.Dispose();
			_meterDataContainer = null;
		}

		public void ProcessSVsIntoStorage()
		{
			// Does nothing before Start or after Stop, when no container exists.
			if(_meterDataContainer != null)
				_meterDataContainer.ProcessSVsIntoStorage();
		}

		/// <summary>
		/// Returns the Full address of this Messaging class (This Node, 0).
		/// </summary>
		public Utilities.IQNetAddress MyAddress
		{
			// A new address is built on each read, from the connection's entry 0 as the node and 0
			// as the second part; the send overloads use it as the default source.
			get {return new IQNetAddress(this._GUIConnection[0], 0);}
		}

		/// <summary>
		/// Returns the node of this Messaging class.
		/// </summary>
		public ushort MyNode
		{
			// Same node value that MyAddress uses.
			get {return this._GUIConnection[0];}
		}
		#endregion

		#region Send methods

		/// <summary>
		/// Send generic message
		/// </summary>
		/// <param name="Frame">Full HiQNet Message</param>
		public void SendCustomMessage(IQFRAME Frame)
		{
			// The payload length is set from the actual payload first, so the header matches it
			// before it is checked, traced and sent; a null payload gives 0.
			if (Frame.Payload == null) Frame.Header.PayloadLen = 0;
			else Frame.Header.PayloadLen = (uint)Frame.Payload.Length;

			// Frames over 64000 bytes are only logged at trace level 1; the frame is still sent.
			if (Frame.Header.TotalPacketLength > 64000)
				EventLog.TeltaNexLog.Trace(1, "Custom Message is sending a frame with Header Len > 64000");

			// Tracing runs before sending, so the trace shows the frame even if the send then
			// fails.
			AddTraceItem(Frame);
			_GUIConnection.SendFrame(Frame);
		}

		#region Discovery Messages

		/// <summary>
		/// Send a disocvery broadcast message from the specified node.
		/// e.g. Inform the system that we are here at specified address.
		/// Full Address : Broadcast:65535 <CR>
		/// </summary>
		/// <param name="Dest">Address to respond to</param>
		/// <param name="RequestedKeepAliveRate">KeepAlive rate in ms (30000ms is a good number).</param>
		public bool SendDisco(IQNetAddress Dest, ushort RequestedKeepAliveRate)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendDisco(Dest, this.MyAddress, RequestedKeepAliveRate, 0);
		}

		/// <summary>
		/// Send a discovery unicast message from the specified node
		/// to a specific destination, letting it know we are here.
		/// This is usually the response of a Discovery Query.
		/// </summary>
		/// <param name="Dest">Destination address of THIS message</param>
		/// <param name="Src">Source Address of THIS message</param>
		/// <returns>Returns true on success, false on failure.</returns>
		public bool SendDisco(IQNetAddress Dest, IQNetAddress Src, ushort RequestedKeepAliveRate)
		{
			// Same as the four-argument form with flags 0.
			return SendDisco(Dest, Src, RequestedKeepAliveRate, 0);
		}

		/// <summary>
		/// Send a discovery unicast message from the specified node
		/// to a specific destination, letting it know we are here.
		/// This is usually the response of a Discovery Query.
		/// </summary>
		public bool SendDisco(IQNetAddress Dest, IQNetAddress Src, ushort RequestedKeepAliveRate, ushort Flags)
		{
			// Method code, addresses and flags go into the header; the message object below
			// becomes the payload.
			IQFRAME	sendFrame = CreateFrame(METHODS.IQNETWORK_DISCO, Dest, Src, Flags);

			M_IQDATA_DISCO msg = new M_IQDATA_DISCO();
			msg.Node = Src.node;				// Does this really need to be sent - it's in the Source field
			// Sent as given; the information variant below uses a fixed rate instead.
			msg.KeepAlivePeriod = RequestedKeepAliveRate;			
			return SendFrame(sendFrame, msg);
		}

		public bool SendDiscoInfo(IQNetAddress Dest, ushort RequestedKeepAliveRate)
		{
			// Source defaults to MyAddress; the information flag is added further down the chain.
			return SendDiscoInfo(Dest, this.MyAddress, RequestedKeepAliveRate, 0);
		}

		/// <summary>
		/// Takes the keep-alive rate before the source, the reverse of the four-argument order.
		/// </summary>
		public bool SendDiscoInfo(IQNetAddress Dest, ushort RequestedKeepAliveRate, IQNetAddress Src)
		{
			return SendDiscoInfo(Dest, Src, RequestedKeepAliveRate, 0);
		}

		public bool SendDiscoInfo(IQNetAddress Dest, IQNetAddress Src, ushort RequestedKeepAliveRate, ushort Flags)
		{
			// The keep-alive in the frame comes from Router.REQUESTED_KEEP_ALIVE_RATE, not the
			// argument. Caller flags are kept and the information bit is ORed in, e.g. Flags 0
			// gives just that bit.
			return SendDisco(Dest, Src, Router.REQUESTED_KEEP_ALIVE_RATE, (ushort) (Flags | (ushort) FLAGS.IQMSGFLAG_INFORMATION));
		}

		/// <param name="Dest">Destination address of THIS message</param>
		public bool SendDiscoFailSafe(IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendDiscoFailSafe(Dest, this.MyAddress, 0);
		}
		public bool SendDiscoFailSafe(IQNetAddress Dest, IQNetAddress Src)
		{
			return SendDiscoFailSafe(Dest, Src, 0);
		}
		public bool SendDiscoFailSafe(IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// Same method code as a normal disco, but KeepAlivePeriod is left at whatever the new
			// message object holds.
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_DISCO, Dest, Src, Flags);
			M_IQDATA_DISCO msg = new M_IQDATA_DISCO();
			msg.Node = Src.node;				// Does this really need to be sent - it's in the Source
			return SendFrame (sendFrame, msg);
		}

		/// <summary>
		/// These overloads pass through the three-argument form, which adds the information flag.
		/// </summary>
		public bool SendDiscoFailSafeInfo(IQNetAddress Dest)
		{
			return SendDiscoFailSafeInfo(Dest, this.MyAddress, 0);
		}
		public bool SendDiscoFailSafeInfo(IQNetAddress Dest, IQNetAddress Src)
		{
			return SendDiscoFailSafeInfo(Dest, Src, 0);
		}
		public bool SendDiscoFailSafeInfo(IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// Keeps the caller's flags and adds the information bit before delegating.
			return SendDiscoFailSafe(Dest, Src, (ushort) (Flags | (ushort)FLAGS.IQMSGFLAG_INFORMATION));
		}

		#region GetNetworkInfo
		public bool SendGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendGetNetworkInfoRequest(Guid, Dest, this.MyAddress, 0);
		}

		public bool SendGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendGetNetworkInfoRequest(Guid, Dest, Src, 0);
		}

		public bool SendGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// The request payload carries only the GUID; the reply below uses the same method code
			// with a different message type.
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_GETNETWORKINFO, Dest, Src, Flags);

			M_IQDATA_GETNETWORKINFO msg = new M_IQDATA_GETNETWORKINFO();
			msg.Guid = Guid;

			return SendFrame(sendFrame, msg);
		}

		public bool SendGetNetworkInfo(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData, IQNetAddress Dest)
		{
			// The two- and four-argument forms pass the information flag; the five-argument form
			// sends the caller's flags unchanged and adds nothing.
			return SendGetNetworkInfo(Guid, NetworkInfoData, Dest, this.MyAddress, (ushort)FLAGS.IQMSGFLAG_INFORMATION);
		}

		/// <summary>
		/// Used for responding to a GetNetworkInfoResponse.
		/// </summary>
		public bool SendGetNetworkInfo(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendGetNetworkInfo(Guid, NetworkInfoData, Dest, Src, (ushort)FLAGS.IQMSGFLAG_INFORMATION);
		}
		public bool SendGetNetworkInfo(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_GETNETWORKINFO, Dest, Src, Flags);

			M_IQINFO_GETNETWORKINFO msg = new M_IQINFO_GETNETWORKINFO();
			msg.Guid = Guid;
			// The ArrayList is assigned by reference, whereas the array arguments of the other
			// senders are cloned.
			msg.networkInfoInterfaces = NetworkInfoData;
			
			return SendFrame(sendFrame, msg);
		}
		#endregion

		public bool SendSetProxy(IQNetAddress Dest)
		{
			return SendSetProxy(Dest, this.MyAddress, 0);
		}

		public bool SendSetProxy(IQNetAddress Dest, IQNetAddress Src)
		{
			return SendSetProxy (Dest, Src, 0);
		}

		public bool SendSetProxy(IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// The SetProxy payload reuses the disco message type and fills only its node.
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_SETPROXY, Dest, Src, Flags);
			M_IQDATA_DISCO msg = new M_IQDATA_DISCO();
			msg.Node = Src.node;				// Does this really need to be sent - it's in the Source
			return SendFrame (sendFrame, msg);
		}

		#region Network ID assignment messages

		/// <summary>
		/// Sends a RequestAddress message. Response will contain a Set Address.
		/// </summary>
		/// <param name="Address">Requested Node</param>
		/// <param name="Dest">Destination of New Node Address</param>
		/// <returns>Returns whether the message sent successfully.</returns>
        public bool SendRequestAddress(ushort Address, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendRequestAddress(Address, Dest, this.MyAddress, 0);
		}
		public bool SendRequestAddress(ushort Address, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendRequestAddress(Address, Dest, Src, 0);
		}
        public bool SendRequestAddress(ushort Address, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// The payload carries only the requested node number; the reply is expected as a
			// SetAddress.
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_REQUESTADDRESS, Dest, Src, Flags);
			M_IQDATA_REQUESTADDRESS msg = new M_IQDATA_REQUESTADDRESS();
            msg.Address = Address;
			return SendFrame(sendFrame, msg);
		}

		/// <summary>
		/// Sends an AddressUsed message.
		/// </summary>
		/// <param name="Dest">Destination of New Node Address</param>
		/// <returns>Returns whether the message sent successfully.</returns>
		public bool SendAddressUsed(IQNetAddress Dest)
		{
			return SendAddressUsed(Dest, this.MyAddress, 0);
		}

		public bool SendAddressUsed(IQNetAddress Dest, IQNetAddress Src)
		{
			return SendAddressUsed(Dest, Src, 0);
		}

		public bool SendAddressUsed(IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_ADDRESSUSED, Dest, Src, Flags);
			// AddressUsed carries no payload, so null is passed as the message.
			return SendFrame(sendFrame, null);
		}

		/// <param name="NetID">This will be calculated by the node I'm going to after SetAddress is received</param>
        public bool SendSetAddress(byte[] SerialNr, ushort NewNode, NETWORK_ID NetID, INetInfo NetInfo, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendSetAddress(SerialNr, NewNode, NetID, NetInfo, Dest, this.MyAddress, 0);
		}
		public bool SendSetAddress(byte[] SerialNr, ushort NewNode, NETWORK_ID NetID, INetInfo NetInfo, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME		sendFrame = CreateFrame(METHODS.IQNETWORK_SETADDRESS, Dest, Src, Flags);
			M_IQDATA_SETADDRESS	msg = new M_IQDATA_SETADDRESS();
			// The serial number is copied, so later caller changes do not alter the queued
			// message; a null array throws here.
			msg.SerialNumber = (byte[])SerialNr.Clone();
			msg.Node = NewNode;
			// The network ID travels as a single byte.
			msg.NetworkID = (byte)NetID;
			msg.NetInfo = NetInfo;
			return SendFrame(sendFrame, msg);
		}
        #endregion

		public bool SendGoodbye(IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendGoodbye(Dest, this.MyAddress, 0);
		}

		public bool SendGoodbye(IQNetAddress Dest, IQNetAddress Src)
		{
			return SendGoodbye(Dest, Src, 0);
		}

		public bool SendGoodbye(IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_GOODBYE, Dest, Src, Flags);
			M_IQDATA_GOODBYE msg = new M_IQDATA_GOODBYE();
			// The payload names the node that is leaving, taken from the source address.
			msg.address = Src.node;
			return SendFrame(sendFrame, msg);
		}

		#endregion 

		/// <summary>
		/// Send a Hello message, Disco Hello first received from this address.
		/// </summary>
		/// <param name="dest"></param>
		public bool SendHello(IQNetAddress dest, ushort sessionNo)
		{
			// The source is always MyAddress and the flag is always guaranteed; callers cannot
			// pass their own.
			IQFRAME	sendFrame = CreateFrame(METHODS.IQNETWORK_HELLO, dest, MyAddress, (ushort)FLAGS.IQMSGFLAG_GUARANTEED);
			M_IQDATA_HELLO	msg = new M_IQDATA_HELLO();
			msg.sessionNo = sessionNo;
			return SendFrame(sendFrame, msg);
		}
		
        public bool SendHelloInfo(IQNetAddress dest, ushort localSessionNo, ushort remoteSessionNo)
		{
			// Sets the guaranteed, information and session-number flags together; the
			// session-number flag goes with the header SessionNo set next.
			IQFRAME	sendFrame = CreateFrame(METHODS.IQNETWORK_HELLO, dest, MyAddress, (ushort) (FLAGS.IQMSGFLAG_GUARANTEED |  FLAGS.IQMSGFLAG_INFORMATION | FLAGS.IQMSGFLAG_SESSION_NO));
			// The header carries the peer's session number, and the payload below carries ours.
			sendFrame.Header.SessionNo = remoteSessionNo;

			M_IQDATA_HELLO	msg = new M_IQDATA_HELLO();
			msg.sessionNo = localSessionNo;

			return SendFrame(sendFrame, msg);
		}
		
        #region HiQ.NET Bridging Messages

		public bool SendHiQnetBridging(ushort time, GUID_BLOCK_TYPE guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// Casting to object makes this a reference null check that bypasses any == overload on
			// the GUID type; a null GUID returns false and nothing is sent.
			if ((object)guid == null)
				return false;


			IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_QNETBRIDGING, Dest, Src, Flags);
			M_IQDATA_HIQNET_BRIDGING msgBridging = new M_IQDATA_HIQNET_BRIDGING();
			msgBridging.time = time;
			msgBridging.Guid = guid;

			return SendFrame(sendFrame, msgBridging);
		}
		#endregion

		#region MultiSVSetX
		public bool SendMultiSvSet(SV_DATA_VAL[] SvList, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendMultiSvSet(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvSet(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvSet(SvList, Dest, Src, 0);
		}
		public bool SendMultiSvSet(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVSET, Dest, Src, Flags);
			M_IQDATA_MULTISVSET msg = new M_IQDATA_MULTISVSET();
			// Array Clone is a shallow copy: replacing caller slots afterwards does not affect the
			// message, but reference-type elements are shared.
			msg.SvList = (SV_DATA_VAL[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}
		
        public bool SendMultiObjectSvSet(OBJ_SV_LIST[] ObjSvList, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendMultiObjectSvSet(ObjSvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiObjectSvSet(OBJ_SV_LIST[] ObjSvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiObjectSvSet(ObjSvList, Dest, Src, 0);
		}

		public bool SendMultiObjectSvSet(OBJ_SV_LIST[] ObjSvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTIOBJECTSVSET, Dest, Src, Flags);
			M_IQDATA_MULTIOBJECTSVSET msg = new M_IQDATA_MULTIOBJECTSVSET();
			// Shallow copy of the per-object lists, as with the other array senders.
			msg.ObjSvList = (OBJ_SV_LIST[]) ObjSvList.Clone();
			return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvSetPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvSetPercent(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvSetPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvSetPercent(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvSetPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVSETPERCENT, Dest, Src, Flags);
			M_IQDATA_MULTISVSETPERCENT msg = new M_IQDATA_MULTISVSETPERCENT();
			// The percent list is shallow-copied like the value list above.
			msg.SvList = (SV_DATA_PERCENT[]) SvList.Clone();
			return SendFrame (sendFrame, msg);
		}
		#endregion
		#region MultiSVGetX
		public bool SendMultiSvGet(ushort[] SvList, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendMultiSvGet(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGet(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGet(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGet(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGET, Dest, Src, Flags);
			M_IQDATA_MULTISVGET msg = new M_IQDATA_MULTISVGET();
			// A get request carries only the ID list; the reply form below carries values under
			// the same method code.
			msg.SvList = (ushort[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvGetInfo(SV_DATA_VAL[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvGetInfo(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetInfo(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetInfo(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGetInfo(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGET, Dest, Src, Flags);
			// The information bit is ORed onto the header after CreateFrame, so caller flags are
			// kept; e.g. Flags 0 gives a header with only that bit.
			sendFrame.Header.Flags |= FLAGS.IQMSGFLAG_INFORMATION; 
			M_IQINFO_MULTISVGET msg = new M_IQINFO_MULTISVGET();
			msg.SvList = (SV_DATA_VAL[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvGetPercent(ushort[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvGetPercent(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetPercent(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetPercent(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGetPercent(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETPERCENT, Dest, Src, Flags);
			M_IQDATA_MULTISVGETPERCENT msg = new M_IQDATA_MULTISVGETPERCENT();
			// Percent requests carry IDs only, and the Info variant returns percent values.
			msg.SvList = (ushort[])SvList.Clone();
            return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvGetPercentInfo(SV_DATA_PERCENT[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvGetPercentInfo(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetPercentInfo(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetPercentInfo(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGetPercentInfo(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETPERCENT, Dest, Src, Flags);
			// Same flag OR as the other Info variants, so this frame is marked as a reply.
			sendFrame.Header.Flags |= FLAGS.IQMSGFLAG_INFORMATION; 
			M_IQINFO_MULTISVGETPERCENT msg = new M_IQINFO_MULTISVGETPERCENT();
			msg.SvList = (SV_DATA_PERCENT[])SvList.Clone();
            return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvGetValueString(ushort[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvGetValueString(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetValueString(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetValueString(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGetValueString(ushort[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETVALUESTRING, Dest, Src, Flags);
            // The value-string request reuses the percent request message type, which also holds a
            // bare ID list.
            M_IQDATA_MULTISVGETPERCENT msg = new M_IQDATA_MULTISVGETPERCENT();
			msg.SvList = (ushort[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvGetValueStringInfo(SV_DATA_STRING[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvGetValueStringInfo(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetValueStringInfo(SV_DATA_STRING[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetValueStringInfo(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvGetValueStringInfo(SV_DATA_STRING[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETVALUESTRING, Dest, Src, Flags);
			// The reply carries string values under the same method code, marked by the
			// information bit.
			sendFrame.Header.Flags |= FLAGS.IQMSGFLAG_INFORMATION; 
			M_IQINFO_MULTISVGETVALUESTRING msg = new M_IQINFO_MULTISVGETVALUESTRING();
			msg.SvList = (SV_DATA_STRING[])SvList.Clone();
            return SendFrame(sendFrame, msg);
		}
		#endregion 
		#region MultiSVBumpX
		public bool SendMultiSvBump(SV_DATA_VAL[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvBump(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvBump(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvBump(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvBump(SV_DATA_VAL[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVBUMP, Dest, Src, Flags);
			M_IQDATA_MULTISVBUMP	msg = new M_IQDATA_MULTISVBUMP();
			// Shallow copy, as with the set senders.
			msg.SvList = (SV_DATA_VAL[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}

		public bool SendMultiSvBumpPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest)
		{
			return SendMultiSvBumpPercent(SvList, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvBumpPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvBumpPercent(SvList, Dest, Src, 0);
		}

		public bool SendMultiSvBumpPercent(SV_DATA_PERCENT[] SvList, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME sendFrame = CreateFrame(METHODS.IQSV_MULTISVBUMPPERCENT, Dest, Src, Flags);
			M_IQDATA_MULTISVBUMPPERCENT msg = new M_IQDATA_MULTISVBUMPPERCENT();
			// Percent bump list shallow-copied before sending.
			msg.SvList = (SV_DATA_PERCENT[]) SvList.Clone();
			return SendFrame(sendFrame, msg);
		}
		#endregion
		#region SVAttributesX
		public bool SendMultiSvGetAttributes(MULTI_ATTRIB_LIST_DATA[] Attributes, IQNetAddress Dest)
		{
			// Source defaults to MyAddress and flags to 0.
			return SendMultiSvGetAttributes(Attributes, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetAttributes(MULTI_ATTRIB_LIST_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetAttributes(Attributes,Dest,Src,0);
		}

		public bool SendMultiSvGetAttributes(MULTI_ATTRIB_LIST_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME		sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETATTRIBUTES, Dest, Src, Flags);
			M_IQDATA_MULTISVGETATTRIBUTES	msg = new M_IQDATA_MULTISVGETATTRIBUTES();
			// Each entry is shallow-copied with the array; the request and the Info reply below
			// share this method code.
			msg.Attributes = (MULTI_ATTRIB_LIST_DATA[]) Attributes.Clone();
			return (SendFrame(sendFrame, msg));
		}

		public bool SendMultiSvGetAttributesInfo(MULTI_ATTRIB_LIST_INFO[] attributes, IQNetAddress Dest)
		{
			return SendMultiSvGetAttributesInfo(attributes, Dest, this.MyAddress, 0);
		}

		public bool SendMultiSvGetAttributesInfo(MULTI_ATTRIB_LIST_INFO[] attributes, IQNetAddress Dest, IQNetAddress Src)
		{
			return SendMultiSvGetAttributesInfo(attributes,Dest,Src,0);
		}

		public bool SendMultiSvGetAttributesInfo(MULTI_ATTRIB_LIST_INFO[] attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			IQFRAME		sendFrame = CreateFrame(METHODS.IQSV_MULTISVGETATTRIBUTES, Dest, Src, Flags);
			// The information bit marks this frame as the attributes reply.
			sendFrame.Header.Flags |= FLAGS.IQMSGFLAG_INFORMATION; 

			M_IQINFO_MULTISVGETATTRIBUTES	msg = new M_IQINFO_MULTISVGETATTRIBUTES();
			msg.Attributes = (MULTI_ATTRIB_LIST_INFO[]) attributes.Clone();
			return (SendFrame(sendFrame, msg));
		}
		#endregion 

        #endregion
        /// <summary>
        /// Explicit accessors combine and remove handlers on the _receiveFlashWrite field.
        /// </summary>
        public event ReceiveFlashWriteHandler ReceiveFlashWrite
        {
            add { _receiveFlashWrite += value; }
            remove { _receiveFlashWrite -= value; }
        }

		/// <summary>
		/// Carries a code revision, a hardware cable length, five length and offset pairs and two
		/// first-frame status values.
		/// </summary>
		public delegate void ReceiveCableDiagInfoHandler(uint codeRevision, uint hdwCableLength, int nc0_length, int nc0_offset, int nc1_length, int nc1_offset, int d0_length, int d0_offset, int d1_length, int d1_offset, int d2_length, int d2_offset, int incomingFirstFrameStatus, int outgoingFirstFrameStatus);
        /// <summary>
        /// Handlers are stored in _receiveCableDiagInfo.
        /// </summary>
        public event ReceiveCableDiagInfoHandler ReceiveCableDiagInfo
        {
            add { _receiveCableDiagInfo += value; }
            remove { _receiveCableDiagInfo -= value; }
        }

        /// <summary>
        /// Handlers are stored in _receiveACK.
        /// </summary>
        public event ReceiveACKHandler ReceiveACK
        {
            add { _receiveACK += value; }
            remove { _receiveACK -= value; }
        }
	}
}
