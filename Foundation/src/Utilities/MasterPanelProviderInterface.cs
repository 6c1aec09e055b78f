using System.Windows;
using System.Windows.Controls;
using FormTypes = Foundation.FormTypes;

namespace Utilities
{
    /// <summary>
    /// This interface is used by the tool views to request master panel views to be displayed. It also
    /// supports providing a form id for tabs within a master panel view.
    /// </summary>
    public interface IDisplayMasterPanel
    {
        /// <summary>
        /// If the master panel is defined then this function will activate the panel. It
        /// returns a boolean value indicating whether or not the operation was successful.
        /// </summary>
        /// <param name="panelName">Display name of the panel requested.</param>
        /// <returns>True if successful, false otherwise.</returns>
        bool ActivatePanel(string panelName);
    }

    /// <summary>
    /// This interface is supported by master panels with the ability to host child forms. For example,
    /// a stats window will float within a master panel. The master panel implementing this class will
    /// adjust the parent/child relationship of the requested form.
    /// </summary>
    public interface IDisplayPanel
    {
        /// <summary>
        /// Display the requested form such that it appears within the supporting master panel's
        /// panel manager.
        /// </summary>
        void DisplayPanel(FormProxy formToDisplay);

        /// <summary>
        /// Display the requested form such that it appears within the supporting master panel's
        /// panel manager.
        /// </summary>
        void DisplayPanel(FormId formToDisplay);

        /// <summary>
        /// Float the requested form within the master panel providing the service -- or if the
        /// form is currently open, set focus to the form.
        /// </summary>
        /// <param name="formToDisplay">Form to display</param>
        /// <param name="formtype">If the form type changes, then the form will be closed and recreated.</param>
        void Float(FormId formToDisplay, FormTypes formtype);

        /// <summary>
        /// Dock the requested form within the master panel providing the service -- or if the
        /// form is currenly open, set focus to the form.
        /// </summary>
        /// <param name="formToDisplay">Form to display</param>
        /// <param name="formtype">If the form type changes, then the form will be closed and recreated.</param>
        void Dock(FormId formToDisplay, FormTypes formtype);

        /// <summary>
        /// Sets the main containing application window to have focus
        /// </summary>
        void ApplicationWindowFocus();
    }

}
