/*
 * Tells whether a key event is a key release or a key press.
 */
namespace Utilities
{
    public enum KeyEventAction
    {
        KeyUp,
        KeyDown
    }
}
