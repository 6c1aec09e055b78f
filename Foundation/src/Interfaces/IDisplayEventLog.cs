/*
 * Starts and stops an event log and displays it through a dock-aware form manager.
 */
namespace Foundation.Interfaces
{
    public interface IDisplayEventLog
    {
        void Start();
        void Stop();
        void Display(IDockAwareFormManager formManager);
    }
}
