/*
 * Publishes mode-change messages and subscribes or unsubscribes handler objects for a given enum
 * mode.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IModeEventAggregator
    {
        void Publish(IModeChangedMessage message);

        void Subscribe(Object handler, Enum mode);

        void Unsubscribe(Object hander, Enum mode);
    }
}
