/*
 * Declares nine parameterless alignment commands: one aligns to the grid, three align
 * horizontally, three align vertically and two centre.
 */
namespace Foundation.Interfaces
{
    public interface IAlign
    {
        void AlignToGridCommand();

        void AlignLeftCommand();
        void AlignHorizontalCenterCommand();
        void AlignRightCommand();

        void AlignTopCommand();
        void AlignVerticalCenterCommand();
        void AlignBottomCommand();

        void CenterHorizontallyCommand();
        void CenterVerticallyCommand();
    }
}
