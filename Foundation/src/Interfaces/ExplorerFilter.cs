/*
 * Bit-flag explorer filter; All sets every bit except the sign bit, so it covers each category.
 */
using System;

namespace Foundation.Interfaces
{
    [Flags]
    public enum ExplorerFilter
    {
        None = 0,
        Racks = 1,
        Devices = 2,
        Objects = 4,
        StateVariables = 8,
        All = Int32.MaxValue
    }
}
