/*
 * Read-only data for a detected node: class ID and name, device state, GUID and serial number
 * blocks, admin password bytes, name, network info, node address, software version and venue data.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IDetectedNode
    {
        UInt16 ClassID { get; }
        String ClassName { get; }
        enDeviceState DeviceState { get; }
        GUID_BLOCK_TYPE Guid { get; }
        Byte[] AdminPassword { get; }
        String Name { get; }
        INetInfo NetInfo { get; }
        UInt16 NodeAddress { get; }
        GUID_BLOCK_TYPE SerialNumber { get; }
        String SoftwareVersion { get; }
        VenueData VenueData { get; }
    }
}
