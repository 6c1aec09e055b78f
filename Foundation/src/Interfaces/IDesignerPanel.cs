/*
 * Gathers the designer's command interfaces (clipboard, grouping, editing, duplication, ordering,
 * alignment, sizing, spacing, readdressing and clipboard import) into one contract, and adds a
 * panel command, toolbox insertion and the selection as an object array.
 */
using System.Drawing.Design;

namespace Foundation.Interfaces
{
    public interface IDesignerPanel : 
        IDepricatedClipboardCommands, 
        IGroup, 
        IEdit, 
        IDuplicate, 
        IClipboardVisual,
        IOrder,
        IEditParameters,
        IAlign,
        ISize,
        ISpace,
        IReaddress,
        IThinkICan,
        IImportFromClipboard
    {
        void RunPanelCommand();
        void AcceptControlForInsertion(ToolboxItem type);
        object [] GetSelection();
    }
}
