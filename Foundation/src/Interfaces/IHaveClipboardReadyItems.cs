/*
 * Exposes a non-generic sequence of items that are ready for the clipboard.
 */
using System.Collections;

namespace Foundation.Interfaces
{
    public interface IHaveClipboardReadyItems
    {
        IEnumerable ClipboardReadyItems { get; }
    }
}
