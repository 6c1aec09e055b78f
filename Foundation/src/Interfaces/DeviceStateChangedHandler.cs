using System;

namespace Foundation.Interfaces
{
    /// <summary>
    /// Delegate used to pass a node address and device state. 
    /// </summary>
    /// <param name="nodeAddress">device node address</param>
    /// <param name="deviceState">device state</param>
    public delegate void DeviceStateChangedHandler(
        ushort nodeAddress,
        enDeviceState deviceState);
}
