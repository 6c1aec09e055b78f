/*
 * Dock manager for object content that is also a Caliburn.Micro window manager, adding
 * FindOrCreate by type.
 */
using Infragistics.Windows.DockManager;

namespace Foundation.Interfaces
{
    public interface IDockAwareWindowManager : IDockAwareManager<object>, Caliburn.Micro.IWindowManager
    {
        T FindOrCreate<T>(DockManagerSettings settings = null);
    }
}
