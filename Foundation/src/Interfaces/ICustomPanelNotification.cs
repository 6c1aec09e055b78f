/*
 * Raises events when custom panels are added, removed, changed or renamed, and renames a panel
 * from an old name to a new one with a bool result.
 */
namespace Foundation.Interfaces
{
    public interface ICustomPanelNotification
    {
        event CustomPanelChanged PanelAdded;
        event CustomPanelChanged PanelRemoved;
        event CustomPanelChanged PanelChanged;
        event PanelNameChanged PanelNameChanged;

        bool RenamePanel(string oldName, string newName);
    }
}
