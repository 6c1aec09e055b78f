/*
 * Gives the rack size in units as a WPF Size.
 */
using System.Windows;

namespace Foundation.Interfaces
{
    public interface IHaveRackSize
    {
        Size RackUnits { get; }
    }
}
