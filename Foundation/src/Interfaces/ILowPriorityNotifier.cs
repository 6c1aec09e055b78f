/*
 * Property-change notifier with an explicit low-priority trigger by property name.
 */
using System.ComponentModel;

namespace Foundation.Interfaces
{
    public interface ILowPriorityNotifier : INotifyPropertyChanged
    {
        void TriggerLowPriorityNotification(string propertyName);
    }
}
