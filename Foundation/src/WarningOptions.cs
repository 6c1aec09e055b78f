/*
 * Bit flags for filtering warnings by priority, type and category, where each member occupies its
 * own bit.
 */
using System;

namespace Foundation
{
    [Flags]
    public enum WarningOptions
    {
        /// <summary>
        /// NoOptions is 0, so HasFlag(NoOptions) is true for every value.
        /// </summary>
        NoOptions        = 0,
        PriorityNone     = 0x001,
        PriorityLow      = 0x002,
        PriorityMedium   = 0x004,
        PriorityHigh     = 0x008,
        TypeInfo         = 0x010,
        TypeWarning      = 0x020,
        TypeError        = 0x040,
        CategoryProtocol = 0x080,
        CategoryDevice   = 0x100,
        CategoryApplication = 0x200,
        /// <summary>
        /// Traced: 0x008 + 0x010 + 0x020 + 0x040 + 0x080 + 0x100 + 0x200 = 0x3F8, which selects
        /// high priority only, together with all three types and all three categories.
        /// </summary>
        DefaultOptions   = PriorityHigh | TypeInfo | TypeWarning | TypeError | CategoryProtocol | CategoryDevice | CategoryApplication
    }
}
