/*********
 * This file contains a class that overrides the behavior of IQ-TCP so that outbound messages are routed over UDP instead.
 **********/

using System;
using System.Collections;
using TELTANEX.VALRIBEX.Networking;

using Utilities;

using EventLog;
using Foundation.Interfaces;

// Add your own namespace here if you don't want your private protocols to pollute the standard namespace
namespace HiQnetNetworkManager
{
    /// <summary>
    /// This works in concert with IQTCP running underneath -- it prevents IQTCP from absorbing
    /// all traffic arriving on its socket, but it's not designed to have any protocols below it.
    /// </summary>
    public class UDPTransport : TELTANEX.VALRIBEX.Networking.Protocol
    {
        /// <summary>
        /// May be null. Each delegating member then returns a fixed fallback. Frames are sent only
        /// when this is an IQTCP.
        /// </summary>
        private Protocol _tcpProto;

        /// <summary>
        /// A null tcpProto is accepted. GetNetInfo and GetGuidForNode then return null, and no
        /// frame is ever sent.
        /// </summary>
        public UDPTransport(TELTANEX.VALRIBEX.Networking.Protocol tcpProto)
        {
            _tcpProto = tcpProto;
        }

        ///////////////////////////////////////////
        public override bool Start(System.Collections.Hashtable startupParams)
        {
            // There are no own resources to open, because sending goes through the TCP protocol's
            // listener. Start and Stop therefore always succeed.
            return (true);
        }

        //////////////////////////////////////////
        public override bool Stop()
        {
            return (true);
        }

        public override bool CanRouteHaveGUARMessages
        {
            // Guaranteed delivery is never offered on this route. OutboundPut also clears the
            // guaranteed flag on every frame.
            get { return (false); }
        }

        ////////////////////////////////////////////
        public override INetInfo GetNetInfo(UInt16 nodeAddr)
        {
            if (_tcpProto != null)
                return (_tcpProto.GetNetInfo(nodeAddr));

            return (null);
        }

        ////////////////////////////////////////////
        public override NETWORK_ID GetNetworkType()
        {
            // Reports the UDP network type even though frames are handed to the TCP protocol
            // object for sending.
            return (NETWORK_ID.IQNET_NETWORK_IQUDP);
        }

        public override UInt32 GetMaxPayload(UInt16 nodeAddress)
        {
            if (_tcpProto != null)
                return (_tcpProto.GetMaxPayload(nodeAddress));

            // With no TCP protocol the limit is 65535, the UInt16 maximum, not the UInt32 maximum.
            return (UInt16.MaxValue);
        }

        public override GUID_BLOCK_TYPE GetGuidForNode(UInt16 nodeAddress)
        {
            if (_tcpProto != null)
                return (_tcpProto.GetGuidForNode(nodeAddress));

            return (null);
        }

        public override void SetDeviceNoOffline(bool enabled)
        {
            if (_tcpProto != null)
                _tcpProto.SetDeviceNoOffline(enabled);
        }

        /// <summary>
        /// Drops a frame silently if it is flagged do-not-route or addressed to node 65535. Frames
        /// are also dropped without logging when the wrapped protocol is not IQTCP.
        /// </summary>
        protected override void OutboundPut(IQFRAME FrameIn)
        {
            try
            {
                // Don't route packets without a valid HiQnet address on either end
                if (FrameIn.doNotRoute || FrameIn.Header.Dest.node == UInt16.MaxValue)
                    return;

                // we always transform messages into their UDPized form in fixture and send them to square one to be UDP
                IQTCP iqTCPProto = _tcpProto as IQTCP;
                if (iqTCPProto != null)
                {
                    // The flag change and the appended network info below are applied to this
                    // frame built from FrameIn.
                    IQFRAME udpPacket = new IQFRAME(FrameIn);

                    // if we are a join message we alway sget our network info so we can join correctly even if we are not in the known list
                    if (udpPacket.Header.Method == IQMSG.IQMSGTYPE_REQ_ALWAYS_ACK ||
                        udpPacket.Header.Method == IQMSG.IQMSGTYPE_REQ_ALWAYS_ACK_PROP ||
                        udpPacket.Header.Method == IQMSG.IQMSGTYPE_JOIN)
                    {
                        // This runs before TotalPacketLength is read below, so the buffer is sized
                        // after the append.
                        iqTCPProto.AppendNetworkInfo(udpPacket);
                    }

                    //don't ever send GUAR flagged messages over UDP so clear that flag if its set.
                    udpPacket.Header.Flags &= (UInt16)~FLAGS.IQMSGFLAG_GUARANTEED;

                    // Both copies assume this equals HeaderLen plus the payload size, for example
                    // 25 + 40 = 65. If the payload is shorter, BlockCopy throws and the catch
                    // below drops the frame.
                    int fullPacketLen = (int)udpPacket.Header.TotalPacketLength;
                    byte[] rawPacket = new byte[fullPacketLen];

                    // Transfer the header & payload into the new buffer
                    Buffer.BlockCopy(
                        udpPacket.Header.ToByteArray(),
                        0,
                        rawPacket,
                        0,
                        (int)udpPacket.Header.HeaderLen);

                    // A null payload leaves every byte after the header zero.
                    if (udpPacket.Payload != null)
                    {
                        Buffer.BlockCopy(
                            udpPacket.Payload,
                            0,
                            rawPacket,
                            (int)udpPacket.Header.HeaderLen,
                            fullPacketLen - (int)udpPacket.Header.HeaderLen);
                    }

                    // pass the modified messages to the tcp
                    iqTCPProto.ListenerSendUDP("UDPTransport:" + iqTCPProto.adapterIPAddress, rawPacket, rawPacket.Length, UInt32.MaxValue, udpPacket.Header.Dest.node);
                }
            }

            catch (Exception e)
            {
                // Any failure is logged and the frame is dropped; nothing is rethrown to the
                // caller.
                TeltaNexLog.Log(
                    0,
                    logType.StandardEntry,
                    logCategory.commsCategory,
                    logPriority.mediumPriority,
                    DateTime.Now,
                    "UDPTransport:OutboundPut",
                    e.ToString()
                    );
                return;
            }
        }
    }
}
