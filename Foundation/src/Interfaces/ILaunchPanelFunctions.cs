/*
 * Three parameterless launchers: the AVB health panel, the scheduler and the event log.
 */
namespace Foundation.Interfaces
{
    public interface ILaunchPanelFunctions
    {
        void LaunchAVBHealthPanel();

        void LaunchScheduler();

        void LaunchEventLog();
    }
}
