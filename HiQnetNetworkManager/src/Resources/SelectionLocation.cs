using System.Windows.Controls;

namespace HiQnetNetworkManager.Resources
{
    /// <summary>
    /// Is used when building a structure diagram. This enum represents where a selected item
    /// is inside a tree hierarchy.
    /// </summary>
    public enum SelectionLocation
    {
        /// <summary>
        /// Places an item relative to the selection; Selected is the selected item itself.
        /// </summary>
        Before = 0,
        Selected,
        After
    }
}
