/*
 * Unique designation that adds a display name and a grouping data object.
 */
using System.Windows;

namespace Foundation.Interfaces
{
    public interface INamedDesignation : IUniqueDesignation
    {
        DataObject GroupingData { get; }
        string DisplayName { get; }
    }
}
