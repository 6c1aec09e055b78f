/*
 * Panel container kinds stored as uint. These are not bit flags: GroundStack is 5, the same bits
 * as Room and Array combined.
 */
using System;

namespace Foundation.Interfaces
{
    public enum PanelContainerType : uint
    {
        None = 0,
        Room = 1,
        Rack = 2,
        Array = 4,
        GroundStack = 5
    }
}
