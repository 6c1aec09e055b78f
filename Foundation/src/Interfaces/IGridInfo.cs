/*
 * A grid with an on/off switch and an integer size.
 */
namespace Foundation.Interfaces
{
    public interface IGridInfo
    {
        bool Enabled { get; set; }
        int GridSize { get; set; }
    }
}
