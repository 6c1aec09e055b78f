/*
 * Property-change notifier with an explicit high-priority trigger by property name.
 */
using System.ComponentModel;

namespace Foundation.Interfaces
{
    public interface IHighPriorityNotifier : INotifyPropertyChanged
    {
        void TriggerHighPriorityNotification(string propertyName);
    }
}
