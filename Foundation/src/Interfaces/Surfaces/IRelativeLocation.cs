using System.Windows;

namespace Foundation.Interfaces.Surfaces
{
    /// <summary>
    /// Offsets are in venue units relative to the main location; a result of -1,-1 places the
    /// object one up and one left of it.
    /// </summary>
    public interface IRelativeLocation
    {
        /// <summary>
        /// Returns the relative offset for an object normalized relative to a venue location. So if
        /// the supporting implementation returns -1,-1, it means to normalize the master or and array
        /// location by placing this object up 1 and over 1 relative to the main location. In other
        /// changes, the master panel manager should place this object such that the normalize relative
        /// location represents the  upper left corner of the panel.
        /// </summary>
        Point RelativeLocation { get; }
    }
}
