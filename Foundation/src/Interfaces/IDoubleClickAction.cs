/*
 * Handles a double click, given its WPF mouse button event args.
 */
using System.Windows.Input;

namespace Foundation.Interfaces
{
    public interface IDoubleClickAction
    {
        void HandleDoubleClick(MouseButtonEventArgs e);
    }
}
