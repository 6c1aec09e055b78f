/*
 * Presenter for master panels addressed by string name or id: it checks activation and existence,
 * removes, closes and renames panels, and adds or removes device node addresses given as UInt16
 * lists.
 */
using Utilities;
using System;
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public interface IMasterPanelPresenter : IDisplayMasterPanel
    {
        bool IsPanelActivated(String panelName);

        void RemovePanel(String panelName);

        void ClosePanels(String panelName);

        void RenamePanel(String oldName, String newName);

        void AddDevices(String panelId, List<UInt16> nodesToAdd);

        void RemoveDevices(String panelId, List<UInt16> nodesToRemove);

        bool Contains(String name);
    }
}
