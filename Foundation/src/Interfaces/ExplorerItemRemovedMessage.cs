/*
 * Explorer message for a removal, carrying the item's key; Action is always Remove.
 */
namespace Foundation.Interfaces
{
    public class ExplorerItemRemovedMessage : IExplorerItemMessage
    {
        public IVenueElementKey Key { get; set; }
        public ExplorerAction Action { get { return ExplorerAction.Remove; } }
    }
}
