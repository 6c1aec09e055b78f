/*
 * Enum of dock positions: undocked, or docked at the beginning or the end.
 */
namespace Foundation.Interfaces
{
    public enum DockTypes
    {
        Undocked,
        Beginning,
        Ending
    }
}
