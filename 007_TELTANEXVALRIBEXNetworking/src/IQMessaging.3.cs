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
        /// Each event keeps its own backing field, so subscribing to one event never contends with
        /// another.
        /// </summary>
        public event ReceiveGetVdListHandler ReceiveGetVdList
        {
            add { CombineHandler(ref cg, value); }
            remove { RemoveHandler(ref cg, value); }
        }

        public event ReceiveGetVdListInfoHandler ReceiveGetVdListInfo
        {
            add { CombineHandler(ref ch, value); }
            remove { RemoveHandler(ref ch, value); }
        }

        public event ReceiveSetSvListHandler ReceiveSetSvList
        {
            add { CombineHandler(ref cj, value); }
            remove { RemoveHandler(ref cj, value); }
        }

        public event ReceiveGetSvListHandler ReceiveGetSvList
        {
            add { CombineHandler(ref ck, value); }
            remove { RemoveHandler(ref ck, value); }
        }

        public event ReceiveGetSvListInfoHandler ReceiveGetSvListInfo
        {
            add { CombineHandler(ref cl, value); }
            remove { RemoveHandler(ref cl, value); }
        }

        public event ReceiveGetObjectListHandler ReceiveGetObjectList
        {
            add { CombineHandler(ref cm, value); }
            remove { RemoveHandler(ref cm, value); }
        }

        public event ReceiveGetObjectListInfoHandler ReceiveGetObjectListInfo
        {
            add { CombineHandler(ref cn, value); }
            remove { RemoveHandler(ref cn, value); }
        }

        public event ReceiveSetObjectListHandler ReceiveSetObjectList
        {
            add { CombineHandler(ref co, value); }
            remove { RemoveHandler(ref co, value); }
        }

        public event ReceiveGetVdIoListHandler ReceiveGetVdIoList
        {
            add { CombineHandler(ref cp, value); }
            remove { RemoveHandler(ref cp, value); }
        }

        public event ReceiveGetVdIoListInfoHandler ReceiveGetVdIoListInfo
        {
            add { CombineHandler(ref cq, value); }
            remove { RemoveHandler(ref cq, value); }
        }

        public event ReceiveSetVdIoListHandler ReceiveSetVdIoList
        {
            add { CombineHandler(ref cr, value); }
            remove { RemoveHandler(ref cr, value); }
        }

        public event ReceiveGetObjIOListHandler ReceiveGetObjIOList
        {
            add { CombineHandler(ref cs, value); }
            remove { RemoveHandler(ref cs, value); }
        }

        public event ReceiveGetObjIOListInfoHandler ReceiveGetObjIOListInfo
        {
            add { CombineHandler(ref ct, value); }
            remove { RemoveHandler(ref ct, value); }
        }

        public event ReceiveSetObjIOListHandler ReceiveSetObjIOList
        {
            add { CombineHandler(ref cu, value); }
            remove { RemoveHandler(ref cu, value); }
        }

        public event ReceiveStoreVenueHandler ReceiveStoreVenue
        {
            add { CombineHandler(ref cv, value); }
            remove { RemoveHandler(ref cv, value); }
        }

        public event ReceiveRecallVenueHandler ReceiveRecallVenue
        {
            add { CombineHandler(ref cw, value); }
            remove { RemoveHandler(ref cw, value); }
        }

        public event ReceiveGetVenueTableHandler ReceiveGetVenueTable
        {
            add { CombineHandler(ref cx, value); }
            remove { RemoveHandler(ref cx, value); }
        }

        public event ReceiveGetVenueTableInfoHandler ReceiveGetVenueTableInfo
        {
            add { CombineHandler(ref cy, value); }
            remove { RemoveHandler(ref cy, value); }
        }

        public event ReceiveUnsubscribeEventLogHandler ReceiveUnsubscribeEventLog
        {
            add { CombineHandler(ref cz, value); }
            remove { RemoveHandler(ref cz, value); }
        }

        public event ReceiveRequestEventLogHandler ReceiveRequestEventLog
        {
            add { CombineHandler(ref da, value); }
            remove { RemoveHandler(ref da, value); }
        }

        public event ReceiveRequestEventLogInfoHandler ReceiveRequestEventLogInfo
        {
            add { CombineHandler(ref db, value); }
            remove { RemoveHandler(ref db, value); }
        }

        public event HandleCustomMessageHandler HandleCustomMessage
        {
            add { CombineHandler(ref dc, value); }
            remove { RemoveHandler(ref dc, value); }
        }

        public event ReceiveStartFlashSessionHandler ReceiveStartFlashSession
        {
            add { CombineHandler(ref dd, value); }
            remove { RemoveHandler(ref dd, value); }
        }

        public event ReceiveEndFlashSessionHandler ReceiveEndFlashSession
        {
            add { CombineHandler(ref de, value); }
            remove { RemoveHandler(ref de, value); }
        }

        public event ReceiveEndFlashSessionInfoHandler ReceiveEndFlashSessionInfo
        {
            add { CombineHandler(ref df, value); }
            remove { RemoveHandler(ref df, value); }
        }

        public event ReceiveFlashEraseHandler ReceiveFlashErase
        {
            add { CombineHandler(ref dg, value); }
            remove { RemoveHandler(ref dg, value); }
        }

        /// <summary>
        /// Adds a handler without a lock. Delegates are immutable, so a new combined delegate is
        /// built and published only if the field still holds the value it was built from; otherwise
        /// the loop retries from the newer value. T must be a delegate type, or the casts throw at
        /// run time.
        /// </summary>
        private static void CombineHandler<T>(ref T handlerField, T value) where T : class
        {
            T observed = handlerField;
            T expected;
            do
            {
                expected = observed;
                // The cast through object is needed because a generic T cannot be converted
                // straight to Delegate. A null field plus a handler yields just that handler, and
                // a null value leaves the list unchanged.
                T combined = (T)(object)Delegate.Combine((Delegate)(object)expected, (Delegate)(object)value);
                // This returns what the field held before the swap. If another thread changed the
                // field after it was read, the swap does not happen. For example, if this thread
                // read null while another added H1 first, the call returns H1 and the next pass
                // combines H1 with the new handler.
                observed = Interlocked.CompareExchange(ref handlerField, combined, expected);
            }
            while (observed != expected);
        }

        /// <summary>
        /// This is the lock-free removal that pairs with CombineHandler, using the same retry rule.
        /// </summary>
        private static void RemoveHandler<T>(ref T handlerField, T value) where T : class
        {
            T observed = handlerField;
            T expected;
            do
            {
                expected = observed;
                // Only the last matching occurrence is taken out. A handler that is not in the
                // list leaves it unchanged, and removing the only handler leaves the field null.
                T remaining = (T)(object)Delegate.Remove((Delegate)(object)expected, (Delegate)(object)value);
                observed = Interlocked.CompareExchange(ref handlerField, remaining, expected);
            }
            while (observed != expected);
        }
    }
}
