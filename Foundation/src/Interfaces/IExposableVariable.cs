/*
 * A variable with a value type, current and default values, a display string, and a CanSetValue
 * check for a candidate value.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IExposableVariable
    {
        Type ValueType { get; }
        bool CanSetValue(Object newValue);
        object CurrentValue { get; set; }
        object DefaultValue { get; }
        string DisplayValue { get; }
    }
}
