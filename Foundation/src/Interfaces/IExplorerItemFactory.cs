/*
 * Builds an explorer item for the venue element with the given key.
 */
namespace Foundation.Interfaces
{
    public interface IExplorerItemFactory
    {
        IVenueExplorerItem CreateVenueExplorerItem(IVenueElementKey key);
    }
}
