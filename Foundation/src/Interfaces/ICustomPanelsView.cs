/*
 * View side of custom panels, which holds its presenter, can be cleared, and receives notices
 * keyed by FormId when panels are added, removed, changed or renamed.
 */
using Utilities;

namespace Foundation.Interfaces
{
    public interface ICustomPanelsView
    {
        ICustomPanelsPresenter CCPPresenter { get; set; }

        void ClearView();
        void PanelAdded(FormId newPanelFormId);
        void PanelRemoved(FormId panelRemovedId);
        void PanelChanged(FormId panelChangedId);
        void PanelNameChanged(FormId panelChangedId, string newName);
    }
}
