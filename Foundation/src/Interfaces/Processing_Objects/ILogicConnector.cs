/*
 * A connector that exposes a read-only boolean State and raises low-priority and property-change
 * notifications.
 */
using System.ComponentModel;

namespace Foundation.Interfaces.Processing_Objects
{
    public interface ILogicConnector : IConnector, ILowPriorityNotifier, INotifyPropertyChanged
    {
        bool State { get; }
    }
}
