/*
 * Callback signature carrying only a removed column's index, as a ushort.
 */
namespace Foundation.Interfaces
{
    public delegate void ColumnRemovedDelegate(ushort index);
}
