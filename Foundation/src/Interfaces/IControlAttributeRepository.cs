/*
 * Receives control attribute descriptions one at a time, plus a separate completion call.
 */
namespace Foundation.Interfaces
{
    public interface IControlAttributeRepository
    {
        void AddControl(IControlAttributeInfo info);
        void ControlAddingComplete();
    }
}
