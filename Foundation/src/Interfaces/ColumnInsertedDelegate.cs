/*
 * Callback signature carrying an inserted column's index and a row count.
 */
namespace Foundation.Interfaces
{
    public delegate void ColumnInsertedDelegate(int index, ushort rows);
}
