/*
 * Attribute that holds an enum mode. The constructor accepts an object and throws
 * ArgumentException for null or any non-enum value.
 */
using System;

namespace Foundation
{
    public class ModeBindingTabAttribute : System.Attribute
    {
        public ModeBindingTabAttribute(object mode)
        {
            Mode = mode as Enum;
            if (Mode == null)
            {
                throw new ArgumentException("mode must be an Enum");
            }
        }

        public System.Enum Mode { get; protected set; }
    }
}
