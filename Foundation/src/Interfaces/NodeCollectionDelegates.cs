/*
 * Delegate types for changes to a node collection, keyed either by path name or by venue element
 * key.
 */
namespace Foundation.Interfaces
{
    public delegate void NodeCollectionChangedDelegate(string pathName);
    [System.Obsolete("Use NodeCollectionKeyDelegate instead")]
    public delegate void NodeCollectionAddRemoveDelegate (string pathName);
    public delegate void NodeCollectionNameChangedDelegate(string oldPathName, string newPathName);
    [System.Obsolete("Use ElementMovedDelegate instead")]
    public delegate void NodeChangedCollectionDelegate(IVenueElementKey key, string oldName, string newName);
    public delegate void NodeCollectionKeyDelegate(IVenueElementKey key);
    /// <summary>
    /// Receives the item whose parent changed together with the key it had before the change.
    /// </summary>
    public delegate void ParentChangedHandler(IVenueItem item, IVenueElementKey oldKey);
}
