/*
 * Sends and receives HiQnet frames over this object's GUI connection. Each Send method builds a
 * frame with CreateFrame, attaches its message and passes both to SendFrame, which encodes the
 * message, sets the session number, traces the frame and sends it whole or in parts.
 * ProcessInbound runs on the dispatch thread until _bQuitting is set. It takes frames from the
 * connection, reassembles multipart frames through the shared multipart handler and passes each
 * complete frame to Dispatch, which checks acknowledgements, errors and session numbers before it
 * decodes the frame and raises handlers through Raise. The same loop also drives meter flushes,
 * keepalive discos and route expiry.
 */
using System;
using Foundation.Interfaces;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// The core of the messaging class: frames are built and sent here, and the dispatch thread
    /// takes the frames the router queues for this node, checks their sessions, decodes them and
    /// raises their events.
    /// </summary>
    public partial class IQMessaging
    {
        #region Event backing fields
        /// <summary>
        /// Each field holds the subscribers of one receive event, and Dispatch passes the field
        /// itself to Raise when that event fires.
        /// </summary>
        private ReceiveMultiSvGetValueStringHandler _receiveMultiSvGetValueString;
        private ReceiveMultiSvGetValueStringInfoHandler _receiveMultiSvGetValueStringInfo;
        private ReceiveMultiSvBumpHandler _receiveMultiSvBump;
        private ReceiveMultiSvBumpPercentHandler _receiveMultiSvBumpPercent;
        private ReceiveRequestAddressHandler _receiveRequestAddress;
        private ReceiveAddressUsedHandler _receiveAddressUsed;
        private ReceiveSetAddressHandler _receiveSetAddress;
        private ReceiveMultiSvGetAttributesHandler _receiveMultiSvGetAttributes;
        private ReceiveMultiSvGetAttributesInfoHandler _receiveMultiSvGetAttributesInfo;
        private ReceiveMultiSvSetAttributesHandler _receiveMultiSvSetAttributes;
        private ReceiveGetAttributesHandler _receiveGetAttributes;
        private ReceiveGetAttributesInfoHandler _receiveGetAttributesInfo;
        private ReceiveSetAttributesHandler _receiveSetAttributes;
        private ReceiveMultiSvSubscribeHandler _receiveMultiSvSubscribe;
        private ReceiveMultiSvSubscribeStringHandler _receiveMultiSvSubscribeString;
        private ReceiveMultiSvSubscribePercentHandler _receiveMultiSvSubscribePercent;
        private ReceiveMultiSvUnsubscribeHandler _receiveMultiSvUnsubscribe;
        private ReceiveSvSubscribeAllHandler _receiveSvSubscribeAll;
        private ReceiveSvSubscriptionHandler _receiveSvSubscription;
        private ReceiveSvUnsubscribeAllHandler _receiveSvUnsubscribeAll;
        private ReceiveSubscribeEventLogHandler _receiveSubscribeEventLog;
        private ReceiveEventLogSubscriptionDataHandler _receiveEventLogSubscriptionData;
        private ReceiveCreateVDHandler _receiveCreateVD;
        private ReceiveEndCreateVDHandler _receiveEndCreateVD;
        private ReceiveDescribeVDHandler _receiveDescribeVD;
        private ReceiveGetVdListHandler _receiveGetVdList;
        private ReceiveGetVdListInfoHandler _receiveGetVdListInfo;
        private ReceiveSetSvListHandler _receiveSetSvList;
        private ReceiveGetSvListHandler _receiveGetSvList;
        private ReceiveGetSvListInfoHandler _receiveGetSvListInfo;
        private ReceiveGetObjectListHandler _receiveGetObjectList;
        private ReceiveGetObjectListInfoHandler _receiveGetObjectListInfo;
        private ReceiveSetObjectListHandler _receiveSetObjectList;
        private ReceiveGetVdIoListHandler _receiveGetVdIoList;
        private ReceiveGetVdIoListInfoHandler _receiveGetVdIoListInfo;
        private ReceiveSetVdIoListHandler _receiveSetVdIoList;
        private ReceiveGetObjIOListHandler _receiveGetObjIOList;
        private ReceiveGetObjIOListInfoHandler _receiveGetObjIOListInfo;
        private ReceiveSetObjIOListHandler _receiveSetObjIOList;
        private ReceiveStoreVenueHandler _receiveStoreVenue;
        private ReceiveRecallVenueHandler _receiveRecallVenue;
        private ReceiveGetVenueTableHandler _receiveGetVenueTable;
        private ReceiveGetVenueTableInfoHandler _receiveGetVenueTableInfo;
        private ReceiveUnsubscribeEventLogHandler _receiveUnsubscribeEventLog;
        private ReceiveRequestEventLogHandler _receiveRequestEventLog;
        private ReceiveRequestEventLogInfoHandler _receiveRequestEventLogInfo;
        private HandleCustomMessageHandler _handleCustomMessage;
        private ReceiveStartFlashSessionHandler _receiveStartFlashSession;
        private ReceiveEndFlashSessionHandler _receiveEndFlashSession;
        private ReceiveEndFlashSessionInfoHandler _receiveEndFlashSessionInfo;
        private ReceiveFlashEraseHandler _receiveFlashErase;
        private ReceiveFlashWriteHandler _receiveFlashWrite;
        private ReceiveCableDiagInfoHandler _receiveCableDiagInfo;
        private ReceiveACKHandler _receiveACK;
        #endregion

        /// <summary>
        /// Error code of the Hello error sent back for a frame whose session number is not the one
        /// this node gave its sender.
        /// </summary>
        public const ushort ERROR_SESSION_NUMBER = 1;

        /// <summary>
        /// ProcessInbound passes this, or a shorter meter rate, to GetFrame as the wait for each
        /// pass of its loop.
        /// </summary>
        private const int POLL_INTERVAL_MS = 100;
        /// <summary>
        /// How often, in milliseconds, ProcessInbound sends keepalive discos and ends lapsed
        /// routes.
        /// </summary>
        private const int KEEPALIVE_CHECK_MS = 1000;

        /// <summary>
        /// Marks the parts of inbound multipart messages, so the reassembled message is dispatched
        /// rather than sent.
        /// </summary>
        private readonly ConnectionItem _inboundParts = new ConnectionItem();
        /// <summary>
        /// Created on first use through Multipart, then shared by outbound splitting and inbound
        /// reassembly.
        /// </summary>
        private MultiPartMessageHandler _multipart;

        private MultiPartMessageHandler Multipart
        {
            // PutPart is given to the handler, and it decides from the connection item whether a
            // frame is dispatched or sent.
            get { return _multipart ?? (_multipart = new MultiPartMessageHandler(PutPart)); }
        }

        private SessionList Sessions
        {
            // The sessions belong to the router of the GUI connection and are read through it on
            // each use.
            get { return _GUIConnection.Router.Sessions; }
        }

        private bool PutPart(IQFRAME frame, ConnectionItem ci)
        {
            // Reference equality with _inboundParts marks a message reassembled from inbound
            // parts, which is dispatched here. Any other item means an outbound part, which goes
            // out on the GUI connection.
            if (ci == _inboundParts)
            {
                Dispatch(frame);
                return true;
            }
            return _GUIConnection.SendFrame(frame);
        }

        internal static ushort GetSequenceNum()
        {
            // The counter is advanced under seqNumLock, so two threads that send at the same
            // moment do not read the same value.
            lock (seqNumLock)
                return count++;
        }

        private IQFRAME CreateFrame(METHODS method, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            IQFRAME frame = new IQFRAME();
            frame.Header.Method = (ushort)method;
            // The addresses are copied, so a caller who later changes its own IQNetAddress does
            // not change the header.
            frame.Header.Dest = new IQNetAddress(Dest);
            frame.Header.Src = new IQNetAddress(Src);
            frame.Header.Flags = Flags;
            // Every frame built here takes the next sequence number, replies included.
            frame.Header.SequenceNum = GetSequenceNum();
            return frame;
        }

        /// <summary>
        /// Puts the session number the destination gave this node into a header that has none.
        /// </summary>
        internal static void ApplySessionNoToFrameHeader(IQNetHeader header)
        {
            // With no global network there is no session list to consult, and the header stays as
            // it is.
            if (Router.GlobalNetwork != null)
                ApplySessionNo(header, Router.GlobalNetwork.Sessions);
        }

        private static void ApplySessionNo(IQNetHeader header, SessionList sessions)
        {
            // A header that already carries a session number keeps it.
            if ((header.Flags & FLAGS.IQMSGFLAG_SESSION_NO) != 0)
                return;
            ushort sessionNo = sessions.GetRemoteSessionNo(header.Dest.node);
            // Zero is treated as no session with that node, so the flag stays clear and no session
            // 0 is sent.
            if (sessionNo == 0)
                return;
            header.SessionNo = sessionNo;
            // The flag is set together with the number so that the field counts as present; for
            // example, flags 0x0002 become 0x0006.
            header.Flags |= FLAGS.IQMSGFLAG_SESSION_NO;
        }

        private string MessageName(ushort method)
        {
            // An unknown method still gets a readable name for log entries; for example, 200
            // becomes "Method 200".
            return Enum.IsDefined(typeof(METHODS), method) ? ((METHODS)method).ToString() : "Method " + method;
        }

        /// <summary>
        /// Encodes the payload, sets the lengths and the session, traces the frame and hands it to
        /// the GUI connection, in parts when it is larger than the destination takes. A message
        /// with no encoding here is not sent.
        /// </summary>
        private bool SendFrame(IQFRAME Frame, object msg)
        {
            try
            {
                if (msg != null)
                {
                    // Only messages that implement IQPayload can be encoded; any other message is
                    // traced and reported as not sent.
                    IQPayload payload = msg as IQPayload;
                    if (payload == null)
                    {
                        EventLog.TeltaNexLog.Trace(1, msg.GetType().Name + " has no encoding and is not sent");
                        return false;
                    }
                    Frame.Payload = payload.ToByteArray();
                }
                // PayloadLen must be set before the session and length steps below. A null payload
                // counts as zero, and a call with no message keeps whatever payload the frame
                // already has.
                Frame.Header.PayloadLen = Frame.Payload == null ? 0 : (uint)Frame.Payload.Length;
                // CanMessageHaveSession decides whether this message takes a session number at
                // all, and ApplySessionNo then fills one in only when it is missing and known.
                if (CanMessageHaveSession(Frame))
                    ApplySessionNo(Frame.Header, Sessions);
                // The whole frame is traced once, before any split into parts.
                AddTraceItem(Frame);
                // The limit is set per destination node. A frame longer than that node takes goes
                // to the multipart handler instead of being sent whole.
                if (Frame.Header.TotalPacketLength > _GUIConnection.Router.GetNodeMaxPayload(Frame.Header.Dest.node))
                    return Multipart.SendMultipartMessage(_GUIConnection.Router, Frame, null);
                return _GUIConnection.SendFrame(Frame);
            }
            catch (Exception ex)
            {
                // Any exception while encoding or sending is logged against the destination node
                // and becomes false, so callers see only the return value.
                EventLog.TeltaNexLog.Log(Frame.Header.Dest.node, EventLog.logType.OutboundEntry, EventLog.logCategory.commsCategory, EventLog.logPriority.mediumPriority, DateTime.Now, "Error sending " + MessageName(Frame.Header.Method), ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The dispatch thread: takes inbound frames until Stop, flushes meter data every
        /// meter subscription period, and keeps the sessions of nodes without a route alive.
        /// </summary>
        private void ProcessInbound()
        {
            DateTime lastFlush = DateTime.Now;
            DateTime lastKeepalive = DateTime.Now;
            // The wait for each pass is the shorter of the meter rate and 100 ms: a 50 ms meter
            // rate polls every 50 ms, and with metering off the wait stays at 100 ms.
            int poll = _meterSubscriptionRate > 0 ? Math.Min(_meterSubscriptionRate, POLL_INTERVAL_MS) : POLL_INTERVAL_MS;
            // _bQuitting is checked only between passes, so stopping can take up to one wait plus
            // the work of that pass.
            while (!_bQuitting)
            {
                IQFRAME frame = _GUIConnection.GetFrame(poll);
                if (frame != null)
                    ProcessFrame(frame);
                DateTime now = DateTime.Now;
                // The flush is driven by elapsed time rather than by frames, so it still runs on a
                // quiet connection and no more than once per meter period on a busy one.
                if (_meterSubscriptionRate > 0 && (now - lastFlush).TotalMilliseconds >= _meterSubscriptionRate)
                {
                    lastFlush = now;
                    ProcessSVsIntoStorage();
                }
                if ((now - lastKeepalive).TotalMilliseconds >= KEEPALIVE_CHECK_MS)
                {
                    lastKeepalive = now;
                    SendKeepalives();
                    // Lapsed routes are ended on the same one-second tick as the keepalives.
                    _GUIConnection.Router.EndLapsedRoutes();
                }
            }
        }

        /// <summary>
        /// Sends a disco to each node that has a session but no route and has been silent for
        /// the session list's keepalive time, counting the disco; unanswered ones end the session.
        /// </summary>
        private void SendKeepalives()
        {
            object[] connections;
            // The connection list is copied under its own lock, so sending discos does not hold
            // that lock; entries that are null or have no protocol are skipped.
            lock (_GUIConnection.Router.Connections)
                connections = _GUIConnection.Router.Connections.ToArray();
            foreach (IConnectionItem item in connections)
            {
                if (item == null || item._Protocol == null)
                    continue;
                foreach (ushort node in Sessions.GetKeepaliveList(item._Protocol))
                {
                    // Each keepalive disco asks for the router's requested keep-alive rate.
                    SendDisco(new IQNetAddress(node), Router.REQUESTED_KEEP_ALIVE_RATE);
                    // The send time is recorded for each node straight after its disco.
                    Sessions.SetLastDiscoSent(node, DateTime.Now, -1);
                }
            }
        }

        private void ProcessFrame(IQFRAME Frame)
        {
            try
            {
                // Every received frame is traced first, including parts and frames that later fail
                // to decode.
                AddTraceItem(Frame, IQTrace.IQDirection.RECEIVE);
                // Parts are handed over tagged with _inboundParts, so a reassembled message comes
                // back through PutPart to Dispatch.
                if ((Frame.Header.Flags & FLAGS.IQMSGFLAG_MULTIPART) != 0)
                    Multipart.HandleMessage(Frame, _inboundParts);
                else
                    Dispatch(Frame);
            }
            catch (Exception ex)
            {
                // A failure is logged against the sending node and swallowed, so one bad frame
                // does not end the dispatch thread.
                EventLog.TeltaNexLog.Log(Frame.Header.Src.node, EventLog.logType.StandardEntry, EventLog.logCategory.generalCategory, EventLog.logPriority.lowPriority, DateTime.Now, "Error dispatching message", MessageName(Frame.Header.Method) + ": " + ex);
            }
        }

        /// <summary>
        /// Raises an event for each subscriber: directly when there is no synchronizer, else
        /// through it, and then only to subscribers tied to the sender's node or to none.
        /// </summary>
        private void Raise(Delegate handlers, ushort srcNode, params object[] args)
        {
            if (handlers == null)
                return;
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                // Without a synchronizer, every handler runs at once on the dispatch thread,
                // whatever node it is tied to.
                if (_Synchronizer == null)
                {
                    handler.DynamicInvoke(args);
                    continue;
                }
                NodeAddressAccessor node = handler.Target as NodeAddressAccessor;
                // A handler whose target is not a NodeAddressAccessor hears every node; one tied
                // to node 5 hears frames from node 5 only.
                if (node == null || node.GetNodeAddress() == srcNode)
                    _Synchronizer.BeginInvoke(handler, args);
            }
        }

        private static T Decode<T>(IQFRAME Frame) where T : IQPayload, new()
        {
            return IQPayload.FromByteArray<T>(Frame.Payload);
        }

        /// <summary>
        /// Decodes one frame by its method and flags and raises its event. A frame whose session
        /// number is not the one this node gave the sender gets a Hello error instead; a frame
        /// that asks for an acknowledgement gets one.
        /// </summary>
        private void Dispatch(IQFRAME Frame)
        {
            IQNetHeader h = Frame.Header;
            ushort node = h.Src.node;
            // An acknowledgement is raised with its header alone and skips both the session check
            // and the acknowledgement step at the end.
            if (IsACK(h.Flags))
            {
                Raise(_receiveACK, node, h);
                return;
            }
            if (IsERROR(h.Flags))
            {
                // Of the error frames, only Hello errors reach handlers; the rest are dropped
                // without an acknowledgement.
                if (h.Method == (ushort)METHODS.IQNETWORK_HELLO)
                    RaiseHelloError(Frame);
                return;
            }
            // Hello queries are exempt from the check, so they are dispatched whatever session
            // number they carry.
            if (IsSessionInfoInHeader(h) && CanMessageHaveSession(Frame) && !IsMethodHelloQuery(h))
            {
                ushort localSessionNo = Sessions.GetLocalSessionNo(node, true);
                // A local number of zero means none is known for the node, and the frame is
                // accepted.
                if (localSessionNo != 0 && localSessionNo != h.SessionNo)
                {
                    // The reply copies the offending frame and changes only the method to Hello.
                    // The return that follows means the frame is neither dispatched nor
                    // acknowledged.
                    IQFRAME hello = new IQFRAME(Frame);
                    hello.Header.Method = (ushort)METHODS.IQNETWORK_HELLO;
                    SendErrorMessageHeaderOK(hello, ERROR_SESSION_NUMBER, "Session number does not match", true);
                    return;
                }
            }

            bool info = IsINFO(h.Flags);
            switch ((METHODS)h.Method)
            {
                case METHODS.IQNETWORK_DISCO:
                {
                    M_IQDATA_DISCO m = Decode<M_IQDATA_DISCO>(Frame);
                    // A disco whose keep-alive period is 0 goes to the fail-safe handlers, and the
                    // information flag picks the reply variant, which gives four handler sets.
                    Delegate handlers = m.KeepAlivePeriod == 0 ? (info ? ReceiveDiscoInfoFailSafe : ReceiveDiscoFailSafe) : (info ? ReceiveDiscoInfo : ReceiveDisco);
                    Raise(handlers, node, m.Node, m.Cost, m.Guid, m.MaxMessageSize, m.NetworkID, h.Dest, h.Src, h.Flags, m.NetInfo);
                    break;
                }
                case METHODS.IQNETWORK_HELLO:
                {
                    M_IQDATA_HELLO m = Decode<M_IQDATA_HELLO>(Frame);
                    // Information Hellos go to ReceiveHelloInfo and all other Hellos to
                    // ReceiveHelloQuery.
                    Raise(info ? ReceiveHelloInfo : ReceiveHelloQuery, node, h.Dest, h.Src, h.Flags, m.sessionNo, m.flagMask);
                    break;
                }
                case METHODS.IQNETWORK_GOODBYE:
                    Raise(ReceiveGoodbye, node, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_GETNETWORKINFO:
                    // A request carries only a serial number, while the information reply adds the
                    // list of network interfaces.
                    if (info)
                    {
                        M_IQINFO_GETNETWORKINFO m = Decode<M_IQINFO_GETNETWORKINFO>(Frame);
                        Raise(ReceiveGetNetworkInfo, node, m.Guid, m.networkInfoInterfaces, h.Dest, h.Src, h.Flags);
                    }
                    else
                        Raise(ReceiveGetNetworkInfoRequest, node, Decode<M_IQDATA_GETNETWORKINFO>(Frame).Guid, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_GETATTRIBUTES:
                    if (info)
                        Raise(_receiveGetAttributesInfo, node, Decode<M_IQINFO_GETATTRIBUTES>(Frame).Attributes, h.Dest, h.Src, h.Flags);
                    else
                        Raise(_receiveGetAttributes, node, Decode<M_IQDATA_GETATTRIBUTES>(Frame).Attributes, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_SETATTRIBUTES:
                    Raise(_receiveSetAttributes, node, Decode<M_IQDATA_SETATTRIBUTES>(Frame).Attributes, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_SETADDRESS:
                {
                    M_IQDATA_SETADDRESS m = Decode<M_IQDATA_SETADDRESS>(Frame);
                    Raise(_receiveSetAddress, node, m.SerialNumber, m.Node, m.NetworkID, m.NetInfo, h.Dest, h.Src, h.Flags);
                    break;
                }
                case METHODS.IQNETWORK_REQUESTADDRESS:
                    Raise(_receiveRequestAddress, node, Decode<M_IQDATA_REQUESTADDRESS>(Frame).Address, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_ADDRESSUSED:
                    Raise(_receiveAddressUsed, node, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQNETWORK_LOCATE:
                {
                    M_IQDATA_LOCATE m = Decode<M_IQDATA_LOCATE>(Frame);
                    Raise(ReceiveLocate, node, m.time, m.Guid, h.Dest, h.Src, h.Flags);
                    break;
                }
                case METHODS.IQNETWORK_QNETBRIDGING:
                {
                    M_IQDATA_HIQNET_BRIDGING m = Decode<M_IQDATA_HIQNET_BRIDGING>(Frame);
                    Raise(ReceiveBridging, node, m.time, m.Guid, h.Dest, h.Src, h.Flags);
                    break;
                }
                case METHODS.IQMSG_RESET:
                    Raise(ReceiveReset, node, Decode<M_IQDATA_RESET>(Frame).Guid, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQSV_SVSUBSCRIBEALL:
                {
                    M_IQDATA_SVSUBSCRIBEALL m = Decode<M_IQDATA_SVSUBSCRIBEALL>(Frame);
                    Raise(_receiveSvSubscribeAll, node, m.Address, m.Type, m.Rate, h.Dest, h.Src, h.Flags);
                    break;
                }
                case METHODS.IQSV_MULTISVSET:
                    // Meter sets raise no event. They are stored in the meter container for the
                    // periodic flush, and dropped while there is no container.
                    if (_meterDataContainer != null)
                        _meterDataContainer.AddReceiveMultiSvSet(Decode<M_IQDATA_MULTISVSET>(Frame).SvList, h.Dest, h.Src, h.Flags);
                    break;
                case METHODS.IQSV_MULTIOBJECTSVSET:
                    if (_meterDataContainer != null)
                        _meterDataContainer.AddReceiveMultiObjectSvSet(Decode<M_IQDATA_MULTIOBJECTSVSET>(Frame).ObjSvList, h.Dest, h.Src, h.Flags);
                    break;
            }
            // Dispatched or not, a message that asks for an acknowledgement gets one.
            UndispatchedMessage(Frame);
        }

        #region Send methods the network manager adds
        public bool SendGetAttributes(ushort[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_GETATTRIBUTES, Dest, Src, Flags);
            M_IQDATA_GETATTRIBUTES msg = new M_IQDATA_GETATTRIBUTES();
            // The array is cloned, so later changes by the caller do not alter the message; a null
            // array throws here, before SendFrame is reached.
            msg.Attributes = (ushort[])Attributes.Clone();
            return SendFrame(sendFrame, msg);
        }

        /// <summary>
        /// The reply to a get attributes; always an information message.
        /// </summary>
        public bool SendGetAttributesInfo(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            // The information bit is added to the caller's flags; for example, flags 0x0008 become
            // 0x0009.
            IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_GETATTRIBUTES, Dest, Src, (ushort)(Flags | FLAGS.IQMSGFLAG_INFORMATION));
            M_IQINFO_GETATTRIBUTES msg = new M_IQINFO_GETATTRIBUTES();
            msg.Attributes = (ATTRIB_DATA[])Attributes.Clone();
            return SendFrame(sendFrame, msg);
        }

        public bool SendSetAttributes(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_SETATTRIBUTES, Dest, Src, Flags);
            M_IQDATA_SETATTRIBUTES msg = new M_IQDATA_SETATTRIBUTES();
            msg.Attributes = (ATTRIB_DATA[])Attributes.Clone();
            return SendFrame(sendFrame, msg);
        }

        public bool SendSvSubscribeAll(IQNetAddress Address, byte Type, ushort Rate, bool initialUpdate, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            IQFRAME sendFrame = CreateFrame(METHODS.IQSV_SVSUBSCRIBEALL, Dest, Src, Flags);
            M_IQDATA_SVSUBSCRIBEALL msg = new M_IQDATA_SVSUBSCRIBEALL();
            // The subscribed address is copied, as the header addresses are.
            msg.Address = new IQNetAddress(Address);
            msg.Type = Type;
            msg.Rate = Rate;
            msg.InitialUpdate = initialUpdate;
            return SendFrame(sendFrame, msg);
        }

        /// <summary>
        /// Asks the node whose serial number is guid to show itself for time milliseconds.
        /// </summary>
        public bool SendLocate(ushort time, GUID_BLOCK_TYPE guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            IQFRAME sendFrame = CreateFrame(METHODS.IQNETWORK_LOCATE, Dest, Src, Flags);
            M_IQDATA_LOCATE msg = new M_IQDATA_LOCATE();
            msg.time = time;
            // The GUID block is stored by reference, unlike the addresses.
            msg.Guid = guid;
            return SendFrame(sendFrame, msg);
        }

        public bool SendReset(IQNetAddress Dest, IQNetAddress Src, GUID_BLOCK_TYPE Guid, ushort Flags)
        {
            // Besides the destination address, a reset carries the target's serial number in its
            // payload.
            IQFRAME sendFrame = CreateFrame(METHODS.IQMSG_RESET, Dest, Src, Flags);
            M_IQDATA_RESET msg = new M_IQDATA_RESET();
            msg.Guid = Guid;
            return SendFrame(sendFrame, msg);
        }
        #endregion
    }
}
