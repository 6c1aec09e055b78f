/*
 * Read-only description of a device type, covering category, channel count, rack width and height
 * in units, brand, family and model, plus flags for name changes, AVB, AVB pool, scheduler, media
 * player and USB. ContainerType is the only settable member.
 */
namespace Foundation.Interfaces
{
    public interface IBasicDeviceInfo
    {
        DeviceCategory Category { get; }

        DeviceContainerType ContainerType { get; set; }

        bool IsRackType { get; }

        int NumberOfChannels { get; }

        double RackWidthUnits { get; }
        
        double RackHeightUnits { get; }
        
        bool AllowsNameChange { get; }
        
        bool HasAvb { get; }

        bool HasAvbPool { get; }

        bool HasScheduler { get; }

        bool HasMediaPlayer { get; }

        bool IsUsb { get; }

        string Brand { get; }

        string Family { get; }

        string Model { get; }

    }
}
