/*
 * Launches the firmware update and the networking wizard, which takes two flags, and reports
 * whether the troubleshooting wizard is showing.
 */
namespace Foundation.Interfaces
{
    public interface ILaunchNetworkingWindows
    {
        void LaunchFirmwareUpdate();
        void LaunchNetworkingWizard(bool suspendSync, bool sortConflict);
        bool IsNetworkTroubleshootingWizardShowing { get; }
    }
}
