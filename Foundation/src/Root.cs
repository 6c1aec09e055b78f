/*
 * Enum of four top-level modes: offline, offline full screen, online and online full screen.
 */
namespace Foundation
{
    public enum Root
    {
        Offline,
        OfflineFullscreen,
        Online,
        OnlineFullscreen
    }
}
