/*
 * Explorer with an active item that handles Caliburn.Micro messages for items being added,
 * removed, moved and renamed and for selection changes, exposes its tree items, finds items by
 * venue key, and holds settable sort and filter options.
 */
using Caliburn.Micro;
using Foundation.Events;

namespace Foundation.Interfaces
{
    public interface IExplorer : 
        IHaveActiveItem,
        IHandle<ExplorerItemAddedMessage>,
        IHandle<ExplorerItemRemovedMessage>,
        IHandle<ExplorerItemMovedMessage>,
        IHandle<ExplorerItemNameChangedMessage>,
        IHandle<SelectionEvent>
    {
        IObservableCollection<ITreeViewItem> Items { get; }

        IVenueExplorerItem FindByKey(IVenueElementKey key);

        ExplorerSortDescriptions SortOn { get; set; }

        ExplorerFilter Filter { get; set; }
    }
}
