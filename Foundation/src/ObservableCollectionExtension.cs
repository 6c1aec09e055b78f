/*
 * Extension methods for ObservableCollection: removal by predicate, with or without disposing the
 * removed items, and a ForEach that runs over a snapshot.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Foundation
{
    public static class ObservableCollectionExtension
    {
        public static int RemoveAllAndDispose<T>(this ObservableCollection<T> collection, Func<T, bool> match) where T : IDisposable
        {
            // Matches are copied to a list first, because removing items while enumerating the
            // collection would throw. Each removal raises its own change notification.
            var itemsToRemove = collection.Where(match).ToList();

            foreach (var item in itemsToRemove)
            {
                // Each item is disposed before it is removed, so handlers of the removal
                // notification receive an already disposed item.
                item.Dispose();
                collection.Remove(item);
            }

            return itemsToRemove.Count;
        }


        public static int RemoveAll<T>(this ObservableCollection<T> collection, Func<T, bool> match) 
        {
            var itemsToRemove = collection.Where(match).ToList();

            foreach (var item in itemsToRemove)
            {
                collection.Remove(item);
            }

            return itemsToRemove.Count;
        }

        public static void ForEach<T>(this ObservableCollection<T> collection, Action<T> match)
        {
            // ToList takes a snapshot, so the action can add or remove items without breaking the
            // loop.
            collection.ToList().ForEach(match);
        }

    }
}
