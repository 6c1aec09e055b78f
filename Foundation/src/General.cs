using System;

namespace Foundation
{
    public static class General
    {
        /// <summary>
        /// for use with your custom attribute class.<br/>
        /// </summary>
        /// <param name="value">Pass in your enum to look at for attributes - Note: Seems to only return the first attribute found in the list!.</param>
        /// <returns>Found attribute of type AttributeType or null</returns>
        /// <seealso cref="http://stackoverflow.com/questions/1525383/read-enum-values-custom-attributes-for-each-value-in-c-sharp"/>
        public static AttributeType GetEnumAttribute<AttributeType>(this Enum value)
            where AttributeType :
            Attribute
        {
            // Works only when the value equals a single named member. A combined flags value or an
            // undefined number has no field of that name. Returns null when the member lacks the
            // attribute. GetCustomAttribute throws when more than one attribute of the type is
            // present.
            var fi = value.GetType().GetField(value.ToString());
            AttributeType enumAttribute = (AttributeType)Attribute.GetCustomAttribute(fi, typeof(AttributeType));
            return enumAttribute;
        }
    }
}
