/*
 * Shadows HiQnetNetworkManager.Converters.HighlightableColors. The shown members of that type are
 * an Int32 instance field named value__ and six static fields of its own type, which is the shape
 * the runtime gives an enum. Tests can wrap an existing value with AttachShadow, or create a fresh
 * instance with the parameterless constructor, then read or write value__ through the
 * PrivateObject. The six named values are read as static fields through the shared PrivateType and
 * returned as the real type, not as accessors.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// HighlightableColors_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.HighlightableColors")]
    public class HighlightableColors_Accessor : BaseShadow
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// HighlightableColors_Accessor
        /// </summary>
        static HighlightableColors_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.HighlightableColors"); }

        /// <summary>
        /// HighlightableColors_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public HighlightableColors_Accessor(PrivateObject a) : 
                base(a)
        {
        }

        /// <summary>
        /// HighlightableColors_Accessor
        /// </summary>
        public HighlightableColors_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, ((object[])(null))))
        {
        }

        /// <summary>
        /// ShadowedType
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // This returns the shared PrivateType, assigned once by the static constructor.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>HighlightableColors_Accessor</returns>
        public static HighlightableColors_Accessor AttachShadow(Object a)
        {
            // The given object is wrapped with the shared PrivateType. Field reads and writes then
            // go against the shadowed type.
            return new HighlightableColors_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// value__, Type: System.Int32, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // value__ is the name the runtime gives an enum's instance field. GetField returns
                // it boxed, and it is unboxed here as an int.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                // The int is boxed as Int32 before SetField stores it in the wrapped object's
                // value__ field.
                m_privateObject.SetField("value__", value);
            }
        }
        /// <summary>
        /// BlackAndWhite, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("BlackAndWhite")]
        public static HiQnetNetworkManager.Converters.HighlightableColors BlackAndWhite
        {
            get
            {
                // Each static getter reads its field by exact name on every access and unboxes the
                // result to HighlightableColors. The six getters differ only in that name.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("BlackAndWhite")));
            }
        }
        /// <summary>
        /// Red, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("Red")]
        public static HiQnetNetworkManager.Converters.HighlightableColors Red
        {
            get
            {
                // Red is read afresh each call through the PrivateType, with no accessor instance
                // needed.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("Red")));
            }
        }
        /// <summary>
        /// Gray, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("Gray")]
        public static HiQnetNetworkManager.Converters.HighlightableColors Gray
        {
            get
            {
                // Gray is looked up by its exact field name.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("Gray")));
            }
        }
        /// <summary>
        /// Green, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("Green")]
        public static HiQnetNetworkManager.Converters.HighlightableColors Green
        {
            get
            {
                // Green uses the same static-field read as the other named values.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("Green")));
            }
        }
        /// <summary>
        /// Blue, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("Blue")]
        public static HiQnetNetworkManager.Converters.HighlightableColors Blue
        {
            get
            {
                // Blue is unboxed to the real enum type, not wrapped in an accessor.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("Blue")));
            }
        }
        /// <summary>
        /// Yellow, Type: HiQnetNetworkManager.Converters.HighlightableColors, Declaring Type: HiQnetNetworkManager.Converters.HighlightableColors
        /// </summary>
        [ShadowingAttribute("Yellow")]
        public static HiQnetNetworkManager.Converters.HighlightableColors Yellow
        {
            get
            {
                // Yellow is read the same way, so adding a value means adding one more getter with
                // the new field name.
                return ((HiQnetNetworkManager.Converters.HighlightableColors)(m_privateType.GetStaticField("Yellow")));
            }
        }
    }
}
