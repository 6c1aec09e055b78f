using System;

namespace Foundation.Interfaces
{
    /// <summary>
    /// Used for notification when an item is renamed.
    /// </summary>
    /// <param name="item">item renamed</param>
    /// <param name="oldName">old name</param>
    /// <param name="newName">new name</param>
    public delegate void ElementNameChangedDelegate(
        IVenueItem item,
        String oldName,
        String newName);
}
