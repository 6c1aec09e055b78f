/*
 * Clipboard participant for items of type T, which removes cut items and adds pasted items as
 * collections.
 */
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public interface ICanClipboard<T> : IHaveClipboardReadyItems
    {
        void RemoveCutItems(ICollection<T> itemsToRemove);
        void AddPastedItems(ICollection<T> itemsToAdd);
    }
}
