/*
 * Chooses which options page opens first: general settings, network options or event log.
 */
namespace Utilities
{
    public enum OptionsForms
    {
        ShowGeneralSettingsFirst,
        ShowNetworkOptionsFirst,
        ShowEventLogFirst
    }
}
