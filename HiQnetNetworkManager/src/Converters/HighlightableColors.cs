/*
 * Enumerates highlight color choices; BlackAndWhite is zero, so it is the default value.
 */
using System.Windows;

namespace HiQnetNetworkManager.Converters
{
    public enum HighlightableColors
    {
        BlackAndWhite = 0,
        Red,
        Gray,
        Green,
        Blue,
        Yellow
    }
}
