/*
 * Delegate signature for events that concern a single venue item.
 */
namespace Foundation.Interfaces
{
    public delegate void ElementEventDelegate(IVenueItem item);
}
