/*
 * Defines a composite item that accepts children, lists its items, reports a lock flag, and
 * carries its own GUID and its parent's GUID. Browsable(false) hides the three properties from
 * property grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Utilities
{
    public interface ICompositable
    {
        void Add(ICompositable addTo);
        IEnumerable<ICompositable> GetItems();
        [Browsable(false)]
        bool IsLocked { get; }
        [Browsable(false)]
        Guid CompositeGuid { get; }
        [Browsable(false)]
        Guid ParentGuid { get; set; }
    }
}
