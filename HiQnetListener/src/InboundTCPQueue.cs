/*
 * A locked FIFO of FirstDiscoItem values: AddFrame enqueues and signals FrameAddedEvent, and a
 * consumer waiting on that event calls RemoveFrame, which yields null when empty.
 */
using System.Collections.Generic;
using System.Threading;


namespace HiQnetListener
{
    public class InboundTCPQueue
    {
        private Queue<FirstDiscoItem> _firstDiscoItems = new Queue<FirstDiscoItem>();

        /// <summary>
        /// Auto-reset signals do not count, so several adds before one wait wake the consumer once
        /// while several items are queued.
        /// </summary>
        private AutoResetEvent _frameAddedEvent = new AutoResetEvent(false);

        public AutoResetEvent FrameAddedEvent
        {
            get
            {
                return _frameAddedEvent;
            }
        }

        public void AddFrame(FirstDiscoItem fqi)
        {
            lock (this)
            {
                _firstDiscoItems.Enqueue(fqi);

                _frameAddedEvent.Set();
            }
        }

        public FirstDiscoItem RemoveFrame()
        {
            lock (this)
            {
                if (_firstDiscoItems.Count > 0)
                {
                    return _firstDiscoItems.Dequeue();
                }

                return null;
            }
        }
    }
}
