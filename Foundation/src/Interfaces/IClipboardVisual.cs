/*
 * Parameterless copy and paste commands for a visual.
 */
namespace Foundation.Interfaces
{
    public interface IClipboardVisual
    {
        void CopyVisual();

        void PasteVisual();
    }
}
