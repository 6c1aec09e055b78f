/*
 * Anything with a settable WPF location point.
 */
using System.Windows;

namespace Foundation.Interfaces
{
    public interface IMovable
    {
        Point Location { get; set; }
    }
}
