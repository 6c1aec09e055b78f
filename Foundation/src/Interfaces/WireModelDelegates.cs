/*
 * Delegate types for wire events: creation and removal pass the wire model, a move passes a Vector
 * offset, and segment and waypoint events pass a sender and arguments.
 */
using System.Windows;

namespace Foundation.Interfaces
{
    public delegate void WireCreationEvent(IWireModel newWire);
    public delegate void WireMovedEvent(Vector delta);
    public delegate void WireRemovingEvent (IWireModel removeWire);
    public delegate void SegmentEvent(object sender, WireSegmentEventArgs e);
    public delegate void WayPointEvent(object sender, WayPointEventArgs e);
}
