/*
 * View side of master panels, which holds its presenter and receives string-keyed notices when
 * panels are added, removed, changed or renamed.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IMasterPanelsView
    {
        IMasterPanelPresenter MCPPresenter { get; set; }

        void PanelAdded(String newPanelId);

        void PanelRemoved(String panelRemovedId);

        void PanelChanged(String panelChangedId);

        void PanelRenamed(String oldName, String newName);
    }
}
