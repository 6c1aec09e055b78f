/*
 * Event data carrying one way point, set by the constructor and read-only afterwards.
 */
using System;
using Foundation.Interfaces;

namespace Foundation.Interfaces
{
    public class WayPointEventArgs : EventArgs
    {
        public IWayPoint WayPoint { get; private set; }
        public WayPointEventArgs(IWayPoint waypoint)
        {
            WayPoint = waypoint;
        }
    }
}
