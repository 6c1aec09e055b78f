/*
 * Explorer message for an added item that carries the item itself; Action is always Add.
 */
using System;

namespace Foundation.Interfaces
{
    public class ExplorerItemAddedMessage : IExplorerItemMessage
    {
        public IVenueExplorerItem Item { get; set; }
        public ExplorerAction Action { get { return ExplorerAction.Add; } }
    }
}
