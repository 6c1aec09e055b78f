/*
 * Presenter operations for custom panels: activate one, create a shortcut for a list of panel ids
 * and a venue file, export named panels, import from a file name or a stream, remove by FormId or
 * by name, and rename.
 */
using Utilities;
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public interface ICustomPanelsPresenter
    {
        void ActivatePanel(FormId panelId);

        void CreatePanelShortCut(List<string> panelIds, string venueFileName);

        bool ExportPanels(string str, List<string> PanelNames);

        void ImportPanel(string openFileName);

        bool ImportPanels(System.IO.Stream stream);

        void RemovePanels(List<FormId> selectedPanels);
        
        void RemovePanels(List<string> panelNames);

        void RenamePanel(FormId panelId, string oldName, string newName);
    }
}
