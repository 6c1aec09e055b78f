/*
 * Attribute that stores a Type given at construction; the type can be read later but not
 * reassigned from outside.
 */
using System;

namespace Foundation.Attributes
{
    public class ControlTypeAttribute : Attribute
    {
        public ControlTypeAttribute(Type controlType)
        {
            ControlType = controlType;
        }
        public Type ControlType { get; private set; }
    }
}
