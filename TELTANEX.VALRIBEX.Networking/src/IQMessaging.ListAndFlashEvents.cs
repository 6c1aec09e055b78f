/*
 * Exposes the list, venue, event-log, custom-message and flash-session notifications of
 * IQMessaging as events whose add and remove accessors take no lock. Every accessor passes its own
 * backing field by reference to CombineHandler or RemoveHandler. These helpers build a new
 * delegate from the field's current value and publish it with a compare-and-swap, retrying if
 * another thread changed the field first. Subscribers can therefore attach and detach from several
 * threads at once without losing each other's changes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TELTANEX.VALRIBEX.Networking;
using System.Windows.Forms;

namespace TELTANEX.VALRIBEX.Networking
{
    public partial class IQMessaging : IIQMessaging
    {

        /// <summary>
        /// The field is passed by reference so the helper can replace it in place. A handler added
        /// twice is stored twice and runs twice, and one remove takes off only one copy.
        /// </summary>
        public event ReceiveGetVdListHandler ReceiveGetVdList
        {
            add { CombineHandler(ref _receiveGetVdList, value); }
            remove { RemoveHandler(ref _receiveGetVdList, value); }
        }

        public event ReceiveGetVdListInfoHandler ReceiveGetVdListInfo
        {
            add { CombineHandler(ref _receiveGetVdListInfo, value); }
            remove { RemoveHandler(ref _receiveGetVdListInfo, value); }
        }

        public event ReceiveSetSvListHandler ReceiveSetSvList
        {
            add { CombineHandler(ref _receiveSetSvList, value); }
            remove { RemoveHandler(ref _receiveSetSvList, value); }
        }

        public event ReceiveGetSvListHandler ReceiveGetSvList
        {
            add { CombineHandler(ref _receiveGetSvList, value); }
            remove { RemoveHandler(ref _receiveGetSvList, value); }
        }

        public event ReceiveGetSvListInfoHandler ReceiveGetSvListInfo
        {
            add { CombineHandler(ref _receiveGetSvListInfo, value); }
            remove { RemoveHandler(ref _receiveGetSvListInfo, value); }
        }

        public event ReceiveGetObjectListHandler ReceiveGetObjectList
        {
            add { CombineHandler(ref _receiveGetObjectList, value); }
            remove { RemoveHandler(ref _receiveGetObjectList, value); }
        }

        public event ReceiveGetObjectListInfoHandler ReceiveGetObjectListInfo
        {
            add { CombineHandler(ref _receiveGetObjectListInfo, value); }
            remove { RemoveHandler(ref _receiveGetObjectListInfo, value); }
        }

        public event ReceiveSetObjectListHandler ReceiveSetObjectList
        {
            add { CombineHandler(ref _receiveSetObjectList, value); }
            remove { RemoveHandler(ref _receiveSetObjectList, value); }
        }

        public event ReceiveGetVdIoListHandler ReceiveGetVdIoList
        {
            add { CombineHandler(ref _receiveGetVdIoList, value); }
            remove { RemoveHandler(ref _receiveGetVdIoList, value); }
        }

        public event ReceiveGetVdIoListInfoHandler ReceiveGetVdIoListInfo
        {
            add { CombineHandler(ref _receiveGetVdIoListInfo, value); }
            remove { RemoveHandler(ref _receiveGetVdIoListInfo, value); }
        }

        public event ReceiveSetVdIoListHandler ReceiveSetVdIoList
        {
            add { CombineHandler(ref _receiveSetVdIoList, value); }
            remove { RemoveHandler(ref _receiveSetVdIoList, value); }
        }

        public event ReceiveGetObjIOListHandler ReceiveGetObjIOList
        {
            add { CombineHandler(ref _receiveGetObjIOList, value); }
            remove { RemoveHandler(ref _receiveGetObjIOList, value); }
        }

        public event ReceiveGetObjIOListInfoHandler ReceiveGetObjIOListInfo
        {
            add { CombineHandler(ref _receiveGetObjIOListInfo, value); }
            remove { RemoveHandler(ref _receiveGetObjIOListInfo, value); }
        }

        public event ReceiveSetObjIOListHandler ReceiveSetObjIOList
        {
            add { CombineHandler(ref _receiveSetObjIOList, value); }
            remove { RemoveHandler(ref _receiveSetObjIOList, value); }
        }

        public event ReceiveStoreVenueHandler ReceiveStoreVenue
        {
            add { CombineHandler(ref _receiveStoreVenue, value); }
            remove { RemoveHandler(ref _receiveStoreVenue, value); }
        }

        public event ReceiveRecallVenueHandler ReceiveRecallVenue
        {
            add { CombineHandler(ref _receiveRecallVenue, value); }
            remove { RemoveHandler(ref _receiveRecallVenue, value); }
        }

        public event ReceiveGetVenueTableHandler ReceiveGetVenueTable
        {
            add { CombineHandler(ref _receiveGetVenueTable, value); }
            remove { RemoveHandler(ref _receiveGetVenueTable, value); }
        }

        public event ReceiveGetVenueTableInfoHandler ReceiveGetVenueTableInfo
        {
            add { CombineHandler(ref _receiveGetVenueTableInfo, value); }
            remove { RemoveHandler(ref _receiveGetVenueTableInfo, value); }
        }

        /// <summary>
        /// The event-log accessors touch only their own fields, so dropping a handler from one of
        /// them leaves the others unchanged.
        /// </summary>
        public event ReceiveUnsubscribeEventLogHandler ReceiveUnsubscribeEventLog
        {
            add { CombineHandler(ref _receiveUnsubscribeEventLog, value); }
            remove { RemoveHandler(ref _receiveUnsubscribeEventLog, value); }
        }

        public event ReceiveRequestEventLogHandler ReceiveRequestEventLog
        {
            add { CombineHandler(ref _receiveRequestEventLog, value); }
            remove { RemoveHandler(ref _receiveRequestEventLog, value); }
        }

        public event ReceiveRequestEventLogInfoHandler ReceiveRequestEventLogInfo
        {
            add { CombineHandler(ref _receiveRequestEventLogInfo, value); }
            remove { RemoveHandler(ref _receiveRequestEventLogInfo, value); }
        }

        public event HandleCustomMessageHandler HandleCustomMessage
        {
            add { CombineHandler(ref _handleCustomMessage, value); }
            remove { RemoveHandler(ref _handleCustomMessage, value); }
        }

        /// <summary>
        /// The flash-session events use the same per-field pattern, so attaching to the start event
        /// does not attach to the end or erase events.
        /// </summary>
        public event ReceiveStartFlashSessionHandler ReceiveStartFlashSession
        {
            add { CombineHandler(ref _receiveStartFlashSession, value); }
            remove { RemoveHandler(ref _receiveStartFlashSession, value); }
        }

        public event ReceiveEndFlashSessionHandler ReceiveEndFlashSession
        {
            add { CombineHandler(ref _receiveEndFlashSession, value); }
            remove { RemoveHandler(ref _receiveEndFlashSession, value); }
        }

        public event ReceiveEndFlashSessionInfoHandler ReceiveEndFlashSessionInfo
        {
            add { CombineHandler(ref _receiveEndFlashSessionInfo, value); }
            remove { RemoveHandler(ref _receiveEndFlashSessionInfo, value); }
        }

        public event ReceiveFlashEraseHandler ReceiveFlashErase
        {
            add { CombineHandler(ref _receiveFlashErase, value); }
            remove { RemoveHandler(ref _receiveFlashErase, value); }
        }

        /// <summary>
        /// Appends value to the invocation list in handlerField without locking, repeating the
        /// read-combine-swap cycle until no other thread has written the field in between.
        /// </summary>
        private static void CombineHandler<T>(ref T handlerField, T value) where T : class
        {
            // Snapshot of the field. Each retry reuses the value CompareExchange found instead of
            // reading the field again.
            T observed = handlerField;
            T expected;
            do
            {
                expected = observed;
                // T is only constrained to class, so the casts go through object to reach
                // Delegate.Combine. A null expected yields value alone, which makes the first
                // subscription a plain assignment.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)expected, (Delegate)(object)value);
                // The field is written only if it still holds expected, and the call returns
                // whatever it found. For example, if two threads add A and B to an empty field and
                // B's swap lands first, A's call returns B rather than null. The loop then retries
                // and stores B followed by A.
                observed = Interlocked.CompareExchange(ref handlerField, combined, expected);
            }
            while (observed != expected);
        }

        /// <summary>
        /// Mirror of CombineHandler that takes value out of the invocation list, with the same
        /// retry loop for concurrent writers.
        /// </summary>
        private static void RemoveHandler<T>(ref T handlerField, T value) where T : class
        {
            T observed = handlerField;
            T expected;
            do
            {
                expected = observed;
                // Delegate.Remove returns null when the last handler goes, which empties the
                // event. If value is not in the list, it returns the list unchanged, so the swap
                // writes the same reference and the loop ends after one pass.
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)expected, (Delegate)(object)value);
                // The loop test compares references, because T is only a class constraint, so a
                // different delegate with equal targets still counts as a change and forces a
                // retry.
                observed = Interlocked.CompareExchange(ref handlerField, remaining, expected);
            }
            while (observed != expected);
        }
    }
}
