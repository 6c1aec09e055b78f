/*
 * Venue object that holds a bindable list of child venue objects and lets callers test and perform
 * adds, removals and inserts, add product quantities, and move devices that have venue keys.
 */
using Caliburn.Micro;
using System;
using System.Drawing;

namespace Foundation.Interfaces
{
    public interface ICollectionViewModel : IVenueObject
    {
        BindableCollection<IVenueObject> Items { get; } 

        void Add(IVenueObject item);

        /// <summary>
        /// The three CanAdd overloads test a venue object, a basic device description, or a product
        /// quantity.
        /// </summary>
        bool CanAdd(IVenueObject item);
        bool CanAdd(IBasicDeviceInfo deviceInfo);
        bool CanAdd(QuantityItem<IProductInfo> products);
         
        void Remove(IVenueObject item);

        void Insert(IVenueObject item, int index);

        /// <summary>
        /// The parameter named index is an optional Point that defaults to null; needUndo is passed
        /// through as given.
        /// </summary>
        bool AddProducts(QuantityItem<IProductInfo> products, bool needUndo, Nullable<Point> index = null);

        bool MoveDevices(System.Collections.Generic.IEnumerable<IHaveVenueKey> items, Nullable<Point> index = null);
    }
}
