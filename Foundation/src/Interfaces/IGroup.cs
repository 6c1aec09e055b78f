/*
 * Two parameterless commands: group and ungroup.
 */
namespace Foundation.Interfaces
{
    public interface IGroup
    {
        void GroupCommand();
        void UngroupCommand();
    }
}
