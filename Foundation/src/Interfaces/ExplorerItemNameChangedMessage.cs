/*
 * Explorer message for a rename, carrying the item's key plus its old and new names; Action is
 * always Change.
 */
using System;

namespace Foundation.Interfaces
{
    public class ExplorerItemNameChangedMessage : IExplorerItemMessage
    {
        public IVenueElementKey Key { get; set; }
        public string OldName { get; set; }
        public string NewName { get; set; } 
        public ExplorerAction Action { get { return ExplorerAction.Change; } }
    }
}
