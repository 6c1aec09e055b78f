/*
 * Delegate signature that reports a device conflict by node address alone.
 */
namespace Foundation.Interfaces
{
    public delegate void DeviceConflictDelegate(ushort nodeAddress);
}
