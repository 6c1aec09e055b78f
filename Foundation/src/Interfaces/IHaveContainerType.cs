/*
 * Gives read-only access to a device container type.
 */
namespace Foundation.Interfaces
{
    public interface IHaveContainerType
    {
        DeviceContainerType ContainerType { get; }
    }
}
