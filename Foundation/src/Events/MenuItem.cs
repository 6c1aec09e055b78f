/*
 * Lists four menu commands as an enum: New, Load, Save and Options.
 */
namespace Foundation.Events
{
    public enum MenuItem
    {
        New,
        Load,
        Save,
        Options
    }
}
