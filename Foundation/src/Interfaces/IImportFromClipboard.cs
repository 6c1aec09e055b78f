/*
 * One parameterless command that imports from the clipboard.
 */
namespace Foundation.Interfaces
{
    public interface IImportFromClipboard
    {
        void ImportFromClipboardCommand();
    }
}
