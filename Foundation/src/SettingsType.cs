/*
 * Enum of eight settings categories, from general and window through to event log messaging.
 */
namespace Foundation
{
    public enum SettingsType
    {
        General,
        Window,
        CustomPanelDesign,
        HiQnetString,
        Network,
        NetworkConnectivity,
        EventLog,
        EventLogMessaging
    }
}
