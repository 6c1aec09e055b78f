namespace Utilities
{
    /// <summary>
    /// Form states: undefined, floating or docked.
    /// </summary>
    public enum FormStates : byte
    {
        /// <summary>
        /// Undefined state -- must always be 0.
        /// </summary>
        None = 0,
        /// <summary>
        /// Form is independently floating and has no accomanint master panel (anchor window).
        /// </summary>
        Floating,
        /// <summary>
        /// Form is owned buy a master panel and has a parent that's not the main data collection application window.
        /// </summary>
        Docked
    }
}
