/*
 * Pairs an item with a count that starts at 1. It is always a drag source, and the dragged object
 * is the wrapper itself, so a drop target receives both Data and Quantity.
 */
using Foundation.Interfaces;

namespace Foundation
{
    public class QuantityItem<TItem> : IDragSource
    {
        public TItem Data { get; private set; }

        public int Quantity { get; set; }

        public QuantityItem(TItem data)
        {
            Data = data;
            Quantity = 1;
        }

        #region Implementation of IDragSource

        public bool IsDragSource { get { return true; } }

        public object ProvideDataObject()
        {
            return this;
        }

        #endregion
    }
}
