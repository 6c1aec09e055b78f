/*
 * Two parameterless commands: plain duplicate and special duplicate.
 */
namespace Foundation.Interfaces
{
    public interface IDuplicate
    {
        void DuplicateCommand();
        void DuplicateSpecialCommand();
    }
}
