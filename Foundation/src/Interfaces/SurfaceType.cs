/*
 * Kinds of editing surface; compiler warning 1591 for missing XML comments is turned off for this
 * enum.
 */
#pragma warning disable 1591
namespace Foundation.Interfaces
{
    public enum SurfaceType
    {
        Venue,
        Wiring,
        Data,
        DefineVenue,
        AccessControl,
        Scheduler,
        CustomPanelDesigner,
        LogicRules
    }
}
#pragma warning restore 1591
