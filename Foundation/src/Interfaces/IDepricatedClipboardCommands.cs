/*
 * Three parameterless commands: Cut, Copy and Paste.
 */
namespace Foundation.Interfaces
{
    public interface IDepricatedClipboardCommands
    {
        void Cut();
        void Copy();
        void Paste();
    }
}
