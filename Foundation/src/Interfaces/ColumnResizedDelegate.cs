/*
 * Callback signature carrying a resized column's index and a row count.
 */
namespace Foundation.Interfaces
{
    public delegate void ColumnResizedDelegate(int index, int rows);
}
