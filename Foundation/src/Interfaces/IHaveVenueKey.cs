/*
 * Anything that exposes a venue element key.
 */
namespace Foundation.Interfaces
{
    public interface IHaveVenueKey
    {
        IVenueElementKey Key { get; }
    }
}
