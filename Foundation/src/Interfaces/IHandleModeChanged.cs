/*
 * Handler for mode-change messages of type T, where T must implement IModeChangedMessage.
 */
namespace Foundation.Interfaces
{
    public interface IHandleModeChanged<T> where T: IModeChangedMessage
    {
        void Handle(T message);
    }
}
