/*
 * Delegate signature for a moved venue item, with source and destination keys.
 */
namespace Foundation.Interfaces
{
    public delegate void ElementMovedDelegate(
        IVenueItem item,
        IVenueElementKey source,
        IVenueElementKey destination);
}
