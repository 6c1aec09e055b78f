/*
 * Enum of the kinds of explorer change: add, remove, move and change.
 */
namespace Foundation.Interfaces
{
    public enum ExplorerAction
    {
        Add,
        Remove,
        Move,
        Change
    }
}
