/*
 * Exposes a device count plus starting and increment addresses as UInt16 values.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IAddMultipleDevicesInfo
    {
        int DeviceCount { get; }
        UInt16 StartingAddress { get; }
        UInt16 IncrementAddress { get; }
    }
}
