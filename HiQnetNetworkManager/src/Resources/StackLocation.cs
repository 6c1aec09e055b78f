using System.Windows.Controls;

namespace HiQnetNetworkManager.Resources
{
    /// <summary>
    /// Is used when building a structure diagram - to determine which van to draw
    /// </summary>
    public enum StackLocation
    {
        /// <summary>
        /// FirstAndLast marks a stack with a single item, so it is both ends.
        /// </summary>
        First = 0,
        Middle,
        Last,
        FirstAndLast
    }
}
