using Foundation;
using Utilities;

namespace Foundation.Interfaces
{
    /// <summary>
    /// Master panel selection delegate. Used to notify the master panel provider
    /// of a request to activate a master panel of the argument name.
    /// </summary>
    public delegate void MasterPanelChanged(string panelName);
    /// <summary>
    /// Master panel renamed delegate -- called when the specified master
    /// panel is renamed so that the master panel manager can keep its active
    /// panel pointer to the right name.
    /// </summary>
    public delegate void MasterPanelRenamed(string oldName, string newName);
    /// <summary>
    /// Callback type used when a panel designer changes it's form's name
    /// so that the master panels can be kept in sync and up to date with
    /// the actual data stored about the panel.
    /// </summary>
    /// <param name="formId">Unique ID associated with the form displaying the panel.</param>
    /// <param name="newName">New name of the master panel.</param>
    public delegate void PanelNameChanged(FormId formId, string newName);
}
