/*
 * Explorer message for a move, carrying the keys of the item, its source and its destination;
 * Action is always Move.
 */
namespace Foundation.Interfaces
{
    public class ExplorerItemMovedMessage : IExplorerItemMessage
    {
        public IVenueElementKey ItemKey { get; set; }
        public IVenueElementKey SourceKey { get; set; }
        public IVenueElementKey DestinationKey { get; set; }
        public ExplorerAction Action { get { return ExplorerAction.Move; } }
    }
}
