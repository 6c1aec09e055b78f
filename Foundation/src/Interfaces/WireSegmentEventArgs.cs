/*
 * Event data carrying one wire segment, set by the constructor and read-only afterwards.
 */
using System;
using Foundation.Interfaces;

namespace Foundation.Interfaces
{
    public class WireSegmentEventArgs : EventArgs
    {
        public IWireSegment Segment { get; private set; }
        public WireSegmentEventArgs(IWireSegment segment)
        {
            Segment = segment;
        }
    }
}
