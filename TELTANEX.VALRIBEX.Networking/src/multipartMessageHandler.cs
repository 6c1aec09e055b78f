/*
 * Splits outgoing frames that exceed a destination's payload limit into numbered parts, and
 * rebuilds incoming parts into one frame. Both directions hand their frames to the delegate given
 * at construction. Incoming reassembly keeps one NodeInstance per source node in a hashtable. A
 * message starts with the part whose sequence number equals the header's multipart start sequence
 * and finishes when its remaining-byte count reaches zero. Parts that ask for acknowledgement are
 * answered with a header-only ACK frame sent through the same delegate.
 */
using System;
using System.Collections;
using System.Diagnostics;
using EventLog;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    public class MultiPartMessageHandler
    {
        public MultiPartMessageHandler(MessagePutDelegate mpdIn)
        {
            this.mpd = mpdIn;
            this.nodeHash = new Hashtable();
        }

        /// <summary>
        /// Throws for a frame without the multipart flag. ACK and ERROR frames skip reassembly but
        /// can still be acknowledged. The return value is the delegate result from the last call
        /// made: the ACK send if there was one, otherwise the delivery of a completed message,
        /// otherwise true.
        /// </summary>
        public bool HandleMessage(IQFRAME Frame, ConnectionItem ci)
        {
            bool flag = true;

            if ((Frame.Header.Flags & (ushort)FLAGS.IQMSGFLAG_MULTIPART) != 0)
            {
                if (((Frame.Header.Flags & (ushort)FLAGS.IQMSGFLAG_ACK) == 0)
                    && ((Frame.Header.Flags & (ushort)FLAGS.IQMSGFLAG_ERROR) == 0))
                {
                    // Hashtable returns null for a missing key, which means no reassembly is in
                    // progress for this source.
                    NodeInstance node = (NodeInstance)nodeHash[Frame.Header.Src.node];
                    if (node == null || Frame.Header.SequenceNum == Frame.Header.MultiStartSeq)
                    {
                        // A start part always begins a new message and discards any unfinished one
                        // from the same source; a later part with nothing in progress throws.
                        if (Frame.Header.SequenceNum == Frame.Header.MultiStartSeq)
                        {
                            node = new NodeInstance(Frame.Header);

                            nodeHash[Frame.Header.Src.node] = node;
                        }
                        else
                        {
                            TeltaNexLog.Trace(1, "First message of multipart message missing - this part of message will be discarded");
                            throw new NetworkException(NetworkException.CODES.PHY_UNSUPPORTED);
                        }
                    }

                    node.addDataToMessage(Frame);

                    // Example: a 2500-byte message sent in parts of 1000, 1000 and 500 bytes
                    // completes on the third part.
                    if (node.bytesRemaing == 0)
                    {
                        IQFRAME reassembledFrame = new IQFRAME();

                        // The reassembled frame keeps the first part's header, whose
                        // remaining-byte count equals the whole message length.
                        reassembledFrame.Header = node.firstHeader;
                        reassembledFrame.Payload = node.mpmData;

                        // Because the entry is removed before the delegate call, the next start
                        // part from this node begins afresh even if delivery throws.
                        nodeHash.Remove(Frame.Header.Src.node);

                        flag = mpd.Invoke(reassembledFrame, ci);
                    }
                }

                // This check runs for every multipart frame, including ACK and ERROR frames and
                // parts of an unfinished message.
                bool send_ack = ((Frame.Header.Flags & (ushort)FLAGS.IQMSGFLAG_REQACK) != 0);

                if (send_ack)
                {
                    IQFRAME reply = new IQFRAME();
                    reply.Header = new IQNetHeader(Frame.Header);

                    reply.Header.Dest = Frame.Header.Src;
                    reply.Header.Src = Frame.Header.Dest;

                    reply.Header.Flags |= (ushort)FLAGS.IQMSGFLAG_ACK;
                    // Clearing REQACK stops the reply itself from asking to be acknowledged.
                    reply.Header.Flags &= (ushort)~FLAGS.IQMSGFLAG_REQACK;

					// This call is given the reply header.
					IQMessaging.ApplySessionNoToFrameHeader(reply.Header);

                    reply.Payload = null;

                    flag = mpd.Invoke(reply, null);
                }
            }
            else
            {
                TeltaNexLog.Trace(1, "Non multipart message passed to MultiPartMessageHandler");
                throw new NetworkException(NetworkException.CODES.PHY_UNSUPPORTED);
            }
            return flag;
        }

        /// <summary>
        /// Every part carries a copy of the original header with the multipart flag set, the start
        /// sequence set to the original sequence number, and a remaining-byte count that includes
        /// the part's own bytes. The method returns true or throws; an empty payload sends nothing.
        /// </summary>
        public bool SendMultipartMessage(Router net, IQFRAME Frame, ConnectionItem sendingCi)
        {
            bool flag;

            IQFRAME f =  new IQFRAME();
            f.Header = new IQNetHeader( Frame.Header );

            int max_payload = (int)net.GetNodeMaxPayload(Frame.Header.Dest.node);

            f.Header.Flags|= (ushort)FLAGS.IQMSGFLAG_MULTIPART;
            f.Header.MultiBytesRemaining = (uint)Frame.Payload.Length;
            f.Header.MultiStartSeq = f.Header.SequenceNum;
            // The usable payload per part is the node's limit minus the header length; a result of
            // zero or less throws before anything is sent.
            max_payload -= f.Header.HeaderLen;
            if (max_payload <= 0)
            {
                throw new NetworkException(NetworkException.CODES.PHY_IO_ERROR);
            }

            int offset = 0;
            while (offset < Frame.Payload.Length)
            {
                // Example: a 2500-byte payload with a limit of 1024 and a 24-byte header gives
                // 1000 bytes per part. The parts are 1000, 1000 and 500 bytes, with remaining
                // counts of 2500, 1500 and 500.
                int bytesInFrame = Math.Min(max_payload, Frame.Payload.Length - offset);
                f.Payload = new byte[bytesInFrame];
                Buffer.BlockCopy(Frame.Payload, offset, f.Payload, 0, bytesInFrame);

                // Take a copy of the Frame since it will go down and get modified on the way down.
                IQFRAME fcopy = new IQFRAME(f);

                flag = mpd.Invoke(fcopy, sendingCi);

                // Each following part takes a fresh sequence number while MultiStartSeq stays at
                // the first one, which is how the receiver recognises the start part.
                f.Header.SequenceNum = IQMessaging.GetSequenceNum();
                f.Header.MultiBytesRemaining -= (uint)bytesInFrame;

                if (!flag)
                {
                    throw new NetworkException(NetworkException.CODES.PHY_IO_ERROR);
                }

                // Adding max_payload matches the size of every full part and overshoots only past
                // the last part, which ends the loop.
                offset += max_payload;
            }

            return true;
        }

        #region Private Data and Methods ------------------------------------------------
        public delegate bool MessagePutDelegate(IQFRAME Frame, ConnectionItem ci);

        private MessagePutDelegate mpd;
        /// <summary>
        /// Maps each source node to its in-progress NodeInstance, so only one message per source
        /// can be reassembled at a time.
        /// </summary>
        private Hashtable nodeHash;

        #endregion -----------------------------------------------------------------------

    }

    /// <summary>
    /// Accumulates one incoming multipart message; the expected total comes from the first header's
    /// remaining-byte count.
    /// </summary>
    public class NodeInstance
    {
        public IQNetHeader firstHeader;
        public byte[] mpmData;
        private int msgOffset;
        private long totalLength;

        public NodeInstance(IQNetHeader firstHeaderIn)
        {
            this.firstHeader = new IQNetHeader(firstHeaderIn);
            this.totalLength = firstHeader.MultiBytesRemaining;
            this.mpmData = new byte[0];
            this.msgOffset = 0;
        }

        public int bytesRemaing
        {
            // Clamped to int.MaxValue so that a total above that range still yields a positive
            // count.
            get { return (int)Math.Min(totalLength - msgOffset, int.MaxValue); }
        }

        public void addDataToMessage(IQFRAME frame)
        {
            // A part that would overflow the declared total throws instead of being appended.
            if ((totalLength >= ((long)frame.Payload.Length + msgOffset)))
            {
                EnsureCapacity((long)msgOffset + frame.Payload.Length);
                Buffer.BlockCopy(frame.Payload, 0, mpmData, msgOffset, frame.Payload.Length);
                msgOffset += frame.Payload.Length;
            }
            else
            {
                TeltaNexLog.Trace(1, "Multipart message data larger the specified size");
                throw new NetworkException(NetworkException.CODES.PHY_IO_ERROR);
            }
        }

        private void EnsureCapacity(long needed)
        {
            if (mpmData.Length >= needed)
                return;

            // Grows by doubling but never past the declared total. Example: for a total of 2500 in
            // parts of 1000, the buffer sizes go 1000, 2000, then 2500 rather than 4000, so the
            // finished buffer is exactly the message length.
            long newSize = Math.Min(Math.Min(totalLength, int.MaxValue), Math.Max(needed, 2L * mpmData.Length));
            Array.Resize(ref mpmData, (int)newSize);
        }
    }
}
