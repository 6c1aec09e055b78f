using System;

namespace Foundation
{
    //
    // Summary:
    //     Provides device state information that is enumerated by the Hiqnet device message
    //     0x7f 0xb1 - RequestState.
    [Flags]
    public enum enDeviceState : uint
    {
        //
        // Summary:
        //     Device state normal.
        Normal = 0u,
        //
        // Summary:
        //     Device has clipped audio or maxed meters in the last 2 seconds.
        Clipping = 2048u,
        //
        // Summary:
        //     Device has encountered a fault.
        Fault = 4096u,
        //
        // Summary:
        //     Device has encountered non-fatal internal warning.
        Warning = 8192u,
        //
        // Summary:
        //     Device locate LED is on.
        Locate = 8u,
        //
        // Summary:
        //     Device has a HiQ net bridging active
        HiQnetBridging = 16u,
        //
        // Summary:
        //     MobileConnect hardware or PTP link is active but Media Clock is not locking
        MCNotLocked = 65536u,
        //
        // Summary:
        //     MobileConnect is the Primary Clock master but PTP is non-locking.
        PTPNotLocked = 131072u
    }
}
