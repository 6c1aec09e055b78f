using System;
using System.Collections;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.Management;
using System.Net.Sockets;

using Utilities;

using Foundation.Interfaces;

namespace TELTANEX.VALRIBEX.Networking
{
	/// <summary>
	/// class to provide HiQnet messaging facilities to the TeltaNexClient program. It relies on an underlying IQRouter to implement sequenced messaging.
	/// </summary>
	public partial class IQMessaging: IIQMessaging
	{
        /// <summary>
        /// The global static instance of the IQMessaging object is maintained here
        /// </summary>
        /// <remarks>This value can not be changed without consideration to all code</remarks>
        public static IQMessaging GlobalMessaging = null;

		/// <summary>
		/// Instances of this class will have this string locked when accessing the static counter
		/// </summary>
		private static string seqNumLock = "";
		/// <summary>
		/// Used to provide sequential message numbers for messages from this instance
		/// </summary>
		private static ushort count = 0;

		#region EventHandlingAccessors

        public delegate void HandleCustomMessageHandler(IQFRAME Frame, IQTrace.IQTraceMessageItem ti);
        public delegate void ReceiveACKHandler(IQNetHeader Header);
        public delegate void ReceiveEventLogSubscriptionDataHandler(EventLogData[] Events, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetObjectListInfoHandler(OBJ_DATA[] Objs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveEndCreateVDHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags, byte VdAddr);
        public delegate void ReceiveDiscoHandler(ushort Node, byte Cost, GUID_BLOCK_TYPE Guid, uint MaxMessageSize, byte gNetworkID, IQNetAddress Dest, IQNetAddress Src, ushort Flags, INetInfo netInfo);
        public delegate void ReceiveGetSvListHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSvSubscriptionHandler(IQNetAddress Address, byte Type, ushort Rate, ushort SubFlags, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetVdIoListInfoHandler(ushort SourceNode, ROUTING_DATA_LIST_LIST[] VdList, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveRequestEventLogInfoHandler(EventLogData[] Entries, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetObjectListHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetNetworkInfoHandler(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetAttributesHandler(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetVdListInfoHandler(string WorkgroupPath, VD_DATA[] vds, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetAddressHandler(byte[] SerialNumber, ushort NodeAddress, byte NetworkID, INetInfo NetInfo, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetHandler(ushort[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetAttributesInfoHandler(MULTI_ATTRIB_LIST_INFO[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags, IQFRAME frame);
        public delegate void ReceiveGetVenueTableInfoHandler(VenueMapping[] mappings, bool localRecallDataTypeIsString, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveStartFlashSessionHandler(IQNetHeader Header, ushort FlashTarget);
        public delegate void ReceiveMultiSvSetAttributesHandler(MULTI_ATTRIB_LIST_INFO[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags, IQFRAME frame);
        public delegate void ReceiveGetNetworkInfoRequestHandler(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveEndFlashSessionInfoHandler(IQNetHeader Header, ushort Status);
        public delegate void ReceiveSubscribeEventLogHandler(ushort MaxMessageSize, uint InterestMask, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetAttributesHandler(ushort[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvSetHandler(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetObjIOListHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSvUnsubscribeAllHandler(IQNetAddress Address, byte Type, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveUnsubscribeEventLogHandler(uint InterestMask, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetVenueTableHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetSvListInfoHandler(SV_LIST_DATA[] vds, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetAttributesInfoHandler(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetObjIOListInfoHandler(INPUT_ROUTING_DATA[] InputRoutingData, OUTPUT_ROUTING_DATA[] OutputRoutingData, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetVdListHandler(string WorkgroupPath, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveRequestEventLogHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveCreateVDHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags, byte VdAddr, ushort VdClassId, byte StoreAction, byte DataType, ushort StoreId);
        public delegate void ReceiveEndFlashSessionHandler(IQNetHeader Header, ushort Checksum);
        public delegate void ReceiveFlashWriteHandler(IQNetHeader Header, ulong address, byte[] blockData);
        public delegate void ReceiveMultiSvUnsubscribeHandler(IQNetAddress Address, ushort[] SubscriptionList, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSvSubscribeAllHandler(IQNetAddress Address, byte Type, ushort Rate, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiObjectSvSetHandler(OBJ_SV_LIST[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetValueStringHandler(ushort[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveRequestAddressHandler(ushort Address, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvBumpPercentHandler(SV_DATA_PERCENT[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvSubscribePercentHandler(SUBSCRIBE_DATA[] List, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGetVdIoListHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetAttributesHandler(MULTI_ATTRIB_LIST_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveFlashEraseHandler(IQNetHeader Header, ulong address);
        public delegate void ReceiveBridgingHandler(ushort Time, GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveRecallVenueHandler(byte StoreAction, ushort StoreNumber, string WorkgroupPath, byte Scope, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetObjIOListHandler(INPUT_ROUTING_DATA[] InputRoutingData, OUTPUT_ROUTING_DATA[] OutputRoutingData, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvBumpHandler(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetValueStringInfoHandler(SV_DATA_STRING[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
		public delegate void ReceiveHelloHandler(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask);
        public delegate void ReceiveLocateHandler(ushort Time, GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveResetHandler(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvSubscribeHandler(SUBSCRIBE_DATA[] List, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetInfoHandler(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvSubscribeStringHandler(IQNetAddress Address, ushort[] SubscriptionList, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetPercentInfoHandler(SV_DATA_PERCENT[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvGetPercentHandler(ushort[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveMultiSvSetPercentHandler(SV_DATA_PERCENT[] SVs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetVdIoListHandler(ushort SourceNode, ROUTING_DATA_LIST_LIST[] VdList, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveStoreVenueHandler(byte StoreAction, ushort StoreNumber, string WorkgroupPath, byte Scope, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetObjectListHandler(OBJ_DATA[] Objs, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveAddressUsedHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveGoodbyeHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveDescribeVDHandler(IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        public delegate void ReceiveSetSvListHandler(SV_LIST_DATA[] vds, IQNetAddress Dest, IQNetAddress Src, ushort Flags);
        #endregion
        /// <summary>
        /// Re-raises the Hello handler for a frame that produced an error, always passing a flag
        /// mask of zero; any exception from dispatch is logged, not rethrown.
        /// </summary>
        private void RaiseHelloError(IQFRAME Frame)
		{
			try
			{
				// With no synchronizer the handlers run directly on the calling thread, and every
				// subscriber is called regardless of node address.
				if (_Synchronizer == null)
				{
					ReceiveHelloError(Frame.Header.Dest, Frame.Header.Src, Frame.Header.Flags, Frame.Header.SessionNo, 0);
				}
                else
                {
                    // Each subscriber is posted on its own so that subscribers tied to a node can
                    // be filtered one at a time.
                    foreach (Delegate del in ReceiveHelloError.GetInvocationList())
                    {
                        ReceiveHelloHandler h = (ReceiveHelloHandler)del;

                        // A subscriber whose target implements NodeAddressAccessor only hears
                        // Hello errors whose source node equals its own node address; other
                        // subscribers hear all of them.
                        if (typeof(NodeAddressAccessor).IsAssignableFrom(h.Target.GetType()))
                        {
                            // The last argument is boxed as ushort so that its type matches the
                            // ReceiveHelloHandler parameter when BeginInvoke binds the argument
                            // array.
                            if (((NodeAddressAccessor)h.Target).GetNodeAddress() == Frame.Header.Src.node)
                                _Synchronizer.BeginInvoke(h, new object[] { Frame.Header.Dest, Frame.Header.Src, Frame.Header.Flags, Frame.Header.SessionNo, (ushort)0 });
                        }
                        else
                        {
                            _Synchronizer.BeginInvoke(h, new object[] { Frame.Header.Dest, Frame.Header.Src, Frame.Header.Flags, Frame.Header.SessionNo, (ushort)0 });
                        }
                    }
                    
                }
			}
			catch (Exception ex)
			{
				EventLog.TeltaNexLog.Log(Frame.Header.Src.node, EventLog.logType.StandardEntry, EventLog.logCategory.generalCategory, EventLog.logPriority.lowPriority, DateTime.Now, "Error dispatching message", "ReceiveHelloError: " +  ex.ToString());
			}
		}

		#region sendmessagemethods
		/// <summary>
		/// Sends an error message to the specified destination with header only.<br />
		/// This method is provided to be used when the message being replied to is bad.
		/// </summary>
		/// <param name="Frame">The data to send with the message</param>
		/// <param name="ErrorCode">The error code value to send. Use the constants provided in IQNetTypes or create your own.</param>
		/// <param name="ErrorString">A string to send with the error.</param>
		/// <param name="swapSrcDst">swap the src and dest fields in the packet. Set this to false if the message came from you (an application)</param>
		public void SendErrorMessageHeaderOK(IQFRAME Frame, ushort ErrorCode, string ErrorString, bool swapSrcDst) 
		{	
			// Builds a header-only reply: the header is copied from the offending frame and the
			// payload is dropped, since that payload may be what was bad.
			IQFRAME sendFrame = new IQFRAME();
			sendFrame.Header = new IQNetHeader(Frame.Header);
			sendFrame.Payload = null;
			// A reply to a remote message must go back to its sender, so the addresses are
			// swapped; a frame this side produced already points the right way.
			if (swapSrcDst)
			{
				IQNetAddress temp = sendFrame.Header.Src;
				sendFrame.Header.Src = sendFrame.Header.Dest;
				sendFrame.Header.Dest = temp;
			}
			// The ERROR flag is ORed into the flags copied from the original header, so other
			// flags such as GUARANTEED or REQACK are kept.
			sendFrame.Header.Flags |= FLAGS.IQMSGFLAG_ERROR;
			sendFrame.Header.ErrorCode = ErrorCode;
			// ErrorString cannot be more than 100 characters
			if (ErrorString.Length > 100)
				sendFrame.Header.ErrorString = ErrorString.Substring(0, 100);
			else
				sendFrame.Header.ErrorString = ErrorString;
			// The log entry uses the destination after any swap, so it names the node that
			// receives the error.
			this.SendFrame(sendFrame, null);
			EventLog.TeltaNexLog.Log((ushort)sendFrame.Header.Dest.node, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, "Sending Error Message", Foundation.TeltaNexStrings.APP_NAME + " sent a protocol error message to a Device.\r\n" + sendFrame.Header.ToString());
		}

		/// <summary>
		/// Send an error back to the remote endpoint when we receive an incorrectly formatted message.
		/// This method only handles the message header - we may not be able to determine the Command ID
		/// and indeed there may not even be a payload with the erroneous Header.
		/// </summary>
		/// <param name="rawPacket">rawPacket</param>
		/// <param name="inRemoteEP">inRemoteEP</param>
		/// <param name="optionalErrorString">optionalErrorString or null</param>
		public static void SendErrorMessageHeaderBad(byte[] rawPacket,PhyAddress inRemoteEP, string optionalErrorString)
		{
			// Eighteen bytes is the shortest raw packet accepted. Offsets 6 to 17 hold the two
			// six-byte addresses copied below, so anything shorter cannot be answered.
			if (rawPacket.Length<18)
			{
				EventLog.TeltaNexLog.Log((ushort)0, EventLog.logType.OutboundEntry, 
					EventLog.logCategory.commsCategory, EventLog.logPriority.lowPriority, DateTime.Now,
					"SendErrorMessageHeaderBad","Raw packet of "+rawPacket.Length+ " bytes is too short.");
				return;
			}
			
			// Error code: 
			ushort ErrorCode= 0;
			// Each later header field is read only if the packet reaches that far; a field that is
			// absent stays zero in the reply.
			if (rawPacket.Length>=20)
				ErrorCode = (ushort)BitConverter.ToInt16(rawPacket,18);

			// VersionControl is read in host order so the flags can be changed, and then converted
			// back to network order before it is written.
			ushort VersionControl = 0;
			if (rawPacket.Length>=22)
				VersionControl = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(rawPacket,20));
			VersionControl |= FLAGS.IQMSGFLAG_ERROR;
			// The error reply asks for no guarantee and carries no session flag, so the sender is
			// never asked to acknowledge the error or to match it to a session.
			VersionControl &= (ushort)~FLAGS.IQMSGFLAG_GUARANTEED;
			VersionControl &= (ushort)~FLAGS.IQMSGFLAG_SESSION_NO;	// get rid of the session guarantee too
			VersionControl = (ushort)IPAddress.NetworkToHostOrder((short)VersionControl);

			// The method byte is copied as is, so the sender can tell which request failed even
			// when the rest of the header is broken.
			byte Method = 0;
			if (rawPacket.Length>=23)
				Method = rawPacket[22];

			// The session number bytes are copied without any order conversion, so the raw value
			// is echoed back unchanged.
			ushort SessionNo = 0;
			if (rawPacket.Length>=25)
				SessionNo = (ushort)BitConverter.ToInt16(rawPacket,23);

			// String type 2 in network order marks the error text as UTF-16 big-endian, which is
			// the encoding produced below.
			ushort StringType = (ushort)IPAddress.HostToNetworkOrder((short)2);
			byte[] arrErrorString = null;
			// A terminating NUL is appended before encoding, so it takes two bytes. For example,
			// "abc\0" encodes to 8 bytes.
			if (string.IsNullOrEmpty(optionalErrorString))
				arrErrorString =  System.Text.Encoding.BigEndianUnicode.GetBytes("HiQnet header invalid\0");
			else
				arrErrorString = System.Text.Encoding.BigEndianUnicode.GetBytes(optionalErrorString + "\0");

			// The byte length of the error text is written in network order, so it follows the
			// same order as the other header fields.
			ushort ErrorLength = (ushort)IPAddress.HostToNetworkOrder((short)arrErrorString.Length);
			// The total is the default header length plus 4 bytes for the string type and string
			// length, plus the text. For example, a 10-byte text gives HEADER_LEN_DEFAULT + 14.
			int Length = IQNetHeader.HEADER_LEN_DEFAULT + 4 + arrErrorString.Length;
			byte[] msg = new byte[Length];
			// Frame.Header.Version
			msg[0] = IQNetHeader.HEADER_VERSION;
			// Frame.Header.Length:
			msg[1] = (byte)Length;
			// Frame.Header.MessageSize:
			// The MessageSize field at offset 2 holds the full packet length, including the error
			// text.
			Buffer.BlockCopy(new FourByte(IPAddress.HostToNetworkOrder(Length)).ToByteArray(),0,msg,2,4);

			// These two lines swap the order of the dest and source addressing  in the header
			// "If Destination != 0(broadcast) and Destination != Me and Destination!=PC (but only if I can claim to be PC) then return 101. *** With swapped Destination/Source."
			Buffer.BlockCopy(rawPacket,6 ,msg,12,6);
			Buffer.BlockCopy(rawPacket,12,msg,6 ,6);

			// Frame.Header.ErrorCode:
			Buffer.BlockCopy(new TwoByte(ErrorCode).ToByteArray(),0,msg,18,2);
			// Frame.Header.VersionControl
			Buffer.BlockCopy(new TwoByte(VersionControl).ToByteArray(),0,msg,20,2);
			// Frame.Header.Method
			msg[22] = Method;
			// Frame.Header.Session
			Buffer.BlockCopy(new TwoByte(SessionNo).ToByteArray(),0,msg,23,2);
			// StringType:
			Buffer.BlockCopy(new TwoByte(StringType).ToByteArray(),0,msg,25,2);
			// Length of string to follow:
			Buffer.BlockCopy(new TwoByte(ErrorLength).ToByteArray(),0,msg,27,2);
			// description of error: (optional)
			Buffer.BlockCopy(arrErrorString,0,msg,29,arrErrorString.Length);

			// Send back to the last message sender:
			// The reply goes to the sender's IP address on fixed port 3804, not to the port the
			// bad packet came from.
			IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(inRemoteEP.Address), 3804);
			// A new UDP socket is created for each call, so this static method works without an
			// IQMessaging instance or a router.
			Socket s = new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
			int bytesSent = 0;
			try {bytesSent = s.SendTo(msg,remoteEP);}
			catch (Exception e) 
			{
				EventLog.TeltaNexLog.Log((ushort)0, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, "SendErrorMessageHeaderBad",e.Message);
				return;
			}
			// A return of zero bytes is logged as a failure to send, while an exception is logged
			// and ends the method.
			if (bytesSent==0)
				EventLog.TeltaNexLog.Log((ushort)0, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, "SendErrorMessageHeaderBad","Could not send error header.\r\n" + remoteEP.ToString());
		}

        #endregion

        /// <summary>
        /// A header counts as carrying session information if either the session flag is set or the
        /// session number is nonzero.
        /// </summary>
        private static bool IsSessionInfoInHeader(IQNetHeader header)
        {
            return (((FLAGS.IQMSGFLAG_SESSION_NO & header.Flags) != 0) || (header.SessionNo != 0));
        }

        private static bool IsMethodHelloQuery(IQNetHeader header)
        {
            // Only a Hello without the INFORMATION flag is a query; a Hello reply carries INFO.
            return (header.Method == (ushort)METHODS.IQNETWORK_HELLO && (FLAGS.IQMSGFLAG_INFORMATION & header.Flags) == 0);
        }

        /// <summary>
        /// some discovery messages and all Info messages will have a session of zero
        /// </summary>
        /// <param name="Frame"></param>
        /// <returns></returns>
        private static bool CanMessageHaveSession(IQFRAME Frame)
        {
            // A message can carry a session only when none of these hold: it is a broadcast, its
            // method is exempt, it is a Hello or Discovery with session zero, or it is a Start
            // Keepalive that resets.
            return !IsMessageBroadcast(Frame.Header) && !IsMethodExemptFromSession(Frame.Header) && !IsDiscoOrHelloSessionless(Frame) && !IsStartKeepalive(Frame);
        }

        private static bool IsStartKeepalive(IQFRAME Frame)
        {
            if (Frame.Header.Method == (ushort)METHODS.IQMSG_START_KEEPALIVE)
            {
                // A payload that is missing, shorter than 2 bytes, or whose first two bytes are
                // zero is treated as a reset request, and that case has no session.
                return Frame.Payload == null || Frame.Payload.Length < 2 || (Frame.Payload[0] == 0 && Frame.Payload[1] == 0); // the master state needs to be reset
            }
            return false;
        }

        /// <summary>
        /// Discovery or Hello broadcasts don't require sessions.  However they can be sessioned to a specific node, so
        /// an info hello doesn't require a session but just a "hello" doesn't need it either
        /// assume a higher level protocol to decide we SHOULD be a specific node
        /// </summary>
        /// <remarks>This is for HiQDEV-365 for having a Device with PC address</remarks>
        /// <param name="Frame"></param>
        /// <returns>if it can be unsessioned</returns>
        private static bool IsDiscoOrHelloSessionless(IQFRAME Frame)
        {
            // A Hello or Discovery with a nonzero session number is not exempt here and keeps its
            // session.
            return ((Frame.Header.Method == (ushort)METHODS.IQNETWORK_HELLO || Frame.Header.Method == (ushort)METHODS.IQNETWORK_DISCO) &&
                Frame.Header.SessionNo == 0);
        }

        /// <summary>
        /// some methods are exempt from the session requirement since they only setup the session and also are just run once
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        private static bool IsMethodExemptFromSession(IQNetHeader header)
        {
            // GET_NODE_INFO is always exempt. RESET, BRIDGING and RECALL_VENUE are exempt only
            // when sent as a broadcast.
            return header.Method == (ushort)METHODS.IQMSG_GET_NODE_INFO ||
                    (IsMessageBroadcast(header) && (header.Method == (ushort)METHODS.IQMSG_RESET ||
                                                    header.Method == (ushort)METHODS.IQNETWORK_QNETBRIDGING ||
                                                    header.Method == (ushort)METHODS.IQMSG_RECALL_VENUE));
        }

        /// <summary>
        /// depending on declaration of node id, if the message is broadcast in nature.
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        private static bool IsMessageBroadcast(IQNetHeader header)
        {
            // Node addresses 0 and 65535 are both treated as broadcast.
            return (header.Dest.node == 0 || header.Dest.node == 65535);
        }

	    #region Utility Methods
		/// <summary>
		/// Returns the GUID that the global router holds for the given node address.
		/// </summary>
		/// <returns></returns>
		public GUID_BLOCK_TYPE FindGuidForNode(ushort nodeAddress)
		{
			Router r = Router.GlobalNetwork;
			// The lookup goes through the static Router.GlobalNetwork, not through this instance,
			// so it depends on that router being set up.
			return r.GetGuidForNode(nodeAddress);
		}
		

		/// <summary>
		/// Test a message to see if REQACK is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if REQACK is set</returns> 
		public static bool IsREQACK(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_REQACK) == 0) ? false : true;
		}

		/// <summary>
		/// Test a message to see if ACK is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if ACK is set</returns> 
		public static bool IsACK(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_ACK) == 0) ? false : true;
		}

		/// <summary>
		/// Test a message to see if INFO is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if INFO is set</returns> 
		public static bool IsINFO(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_INFORMATION) == 0) ? false : true;
		}

		/// <summary>
		/// Test a message to see if ERROR is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if ERROR is set</returns> 
		public static bool IsERROR(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_ERROR) == 0) ? false : true;
		}

		/// <summary>
		/// Test a message to see if EVENT is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if EVENT is set</returns> 
		public static bool IsEVENT(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_EVENT) == 0) ? false : true;
		}

		/// <summary>
		/// Test a message to see if GUARANTEED is flagged
		/// </summary>
		/// <param name="flag">just the flag</param>
		/// <returns>true if GUARANTEED is set</returns> 
		public static bool IsGUARANTEED(ushort flag) {
			return ((flag & FLAGS.IQMSGFLAG_GUARANTEED) == 0) ? false : true;
		}

		/// <summary>
		/// Utility method to add the REQACK flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddREQACK (ushort flag)
		{
			// The parameter is a copy of the value, so the caller's variable is not changed; only
			// the returned value carries the new flag.
			return (flag |= FLAGS.IQMSGFLAG_REQACK);
		}
		
		/// <summary>
		/// Utility method to add the ACK flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddACK (ushort flag)
		{
			return (flag |= FLAGS.IQMSGFLAG_ACK);
		}

		/// <summary>
		/// Utility method to add the INFO flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddINFO (ushort flag)
		{
			return (flag |= FLAGS.IQMSGFLAG_INFORMATION);
		}

		/// <summary>
		/// Utility method to add the ERROR flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddERROR (ushort flag)
		{
			return (flag |= FLAGS.IQMSGFLAG_ERROR);
		}

		/// <summary>
		/// Utility method to add the EVENT flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddEVENT (ushort flag)
		{
			return (flag |= FLAGS.IQMSGFLAG_EVENT);
		}

		/// <summary>
		/// Utility method to add the GUARANTEED flag to messages
		/// </summary>
		/// <param name="flag">just the flag in question, will be modified and returned</param>
		/// <returns>the new version of the flag</returns>
		protected ushort AddGUARANTEED (ushort flag)
		{
			return (flag |= FLAGS.IQMSGFLAG_GUARANTEED);
		}

        /// <summary>
        /// Undispatched messages don't contain a known method, but they can still be ACKed if required by the packet flags
        /// </summary>
        protected void UndispatchedMessage(IQFRAME Frame)
        {
            // Unknown methods are never answered with data. A reply goes out only when the sender
            // asked for an acknowledgement.
            if ((Frame.Header.Flags & FLAGS.IQMSGFLAG_REQACK) != 0)
            {
                // if the message was received with guarantee, the ACK MUST be sent
                IQFRAME ackFrame = CreateFrame((METHODS)Frame.Header.Method, new IQNetAddress(Frame.Header.Src), new IQNetAddress(Frame.Header.Dest), Frame.Header.Flags);
                ackFrame.Header.Flags |= FLAGS.IQMSGFLAG_ACK;
                ushort og = FLAGS.IQMSGFLAG_REQACK;
                // REQACK is cleared so the ACK itself does not ask for an acknowledgement, which
                // would make the two ends acknowledge each other forever.
                ackFrame.Header.Flags &= (ushort)~og;
                SendFrame(ackFrame, null);
            }
        }
		#endregion
	}
}
