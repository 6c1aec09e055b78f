/*
 * Two parameterless commands: delete and select all.
 */
namespace Foundation.Interfaces
{
    public interface IEdit
    {
        void Delete();
        void SelectAll();
    }
}
