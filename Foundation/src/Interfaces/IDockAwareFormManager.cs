/*
 * Dock manager for WinForms controls that can also find the content pane hosting a given control.
 */
using Infragistics.Windows.DockManager;

namespace Foundation.Interfaces
{
    public interface IDockAwareFormManager : IDockAwareManager<System.Windows.Forms.Control>
    {
        ContentPane Find(System.Windows.Forms.Control winFormView);
    }
}
