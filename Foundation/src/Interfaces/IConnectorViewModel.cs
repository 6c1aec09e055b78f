/*
 * View model for a drawn connector that is selectable, nameable and disposable, with a wire dock,
 * two brushes, a size and a settable location.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace Foundation.Interfaces
{
    public interface IConnectorViewModel : ISelectable, INameable, IDisposable
    {
        IWireDock Dock { get; set; }

        Brush BackgroundColor { get; }

        Brush SecondaryColor { get; }

        Size Size { get; }

        Point Location { get; set; }
    }
}
