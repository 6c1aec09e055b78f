/*
 * Node collection laid out as columns of rows. Callers can insert, remove and resize columns,
 * strip out empty ones, look up items and keys by position, and get keys sorted by position. The
 * collection raises events when items are added, removed or moved and when columns are inserted,
 * removed or resized.
 */
using System;
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public interface IGriddedNodeCollection : INodeCollection
    {
        /// <summary>
        /// ColumnCount is a UInt16, so it cannot exceed 65535.
        /// </summary>
        UInt16 ColumnCount { get; }

        UInt16 DefaultColumnHeight { get; set; }
        
        Boolean HasEmptyColumns { get; }
        
        Int32 MinimumColumnCount { get; }
        
        void InsertColumn(UInt16 index);

        bool RemoveColumn(UInt16 index);
       
        void ResizeColumn(Int32 index, Int32 rows);

        Int32 GetRowCount(Int32 column);
        
        void RemoveEmptyColumns();

        /// <summary>
        /// Both TryGetItemPosition overloads return a Boolean and write the column and row through
        /// ref parameters; the IVenueItem overload also writes a position.
        /// </summary>
        Boolean TryGetItemPosition(IVenueElementKey itemToFind, ref Int32 foundColumn, ref Int32 foundRow);
        Boolean TryGetItemPosition(IVenueItem itemToFind, ref Int32 foundColumn, ref Int32 foundRow, ref Int32 foundPosition);
        
        IVenueItem GetItemAtPosition(Int32 column, Int32 row);
        
        IVenueElementKey GetKeyAtPosition(Int32 column, Int32 row);
        
        List<IVenueElementKey> GetKeysSortedByPosition();

        event ItemAddedDelegate     ItemAdded;
        event ItemRemovedDelegate   ItemRemoved;
        event ItemMovedDelegate     ItemMoved;
        event ColumnInsertedDelegate    ColumnInserted;
        event ColumnRemovedDelegate     ColumnRemoved;
        event ColumnResizedDelegate     ColumnResized;
    }
}
