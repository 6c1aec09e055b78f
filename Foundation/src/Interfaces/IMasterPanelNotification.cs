/*
 * Raises master panel events through PanelAdded, PanelRemoving, PanelRemoved, PanelRenamed and
 * PanelChanged, and offers RemoveReferences for a given object.
 */
namespace Foundation.Interfaces
{
    public interface IMasterPanelNotification
    {
        event MasterPanelChanged PanelAdded;
        event MasterPanelChanged PanelRemoving;
        event MasterPanelChanged PanelRemoved;
        event MasterPanelRenamed PanelRenamed;
        event MasterPanelChanged PanelChanged;

        void RemoveReferences(object o);
    }
}
