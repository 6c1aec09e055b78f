/*
 * Two parameterless commands: edit parameters and remove parameters.
 */
namespace Foundation.Interfaces
{
    public interface IEditParameters
    {
        void EditParametersCommand();

        void RemoveParametersCommand();
    }
}
