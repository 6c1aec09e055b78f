/*
 * Lists key identifiers: none, the two horizontal arrows, and C.
 */
namespace Utilities
{
    public enum CanvasKeys
    {
        None,
        LeftArrow,
        RightArrow,
        C
    }
}
