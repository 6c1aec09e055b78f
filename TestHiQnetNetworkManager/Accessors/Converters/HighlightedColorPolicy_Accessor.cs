/*
 * Exposes the static members of HiQnetNetworkManager.Converters.HighlightedColorPolicy to tests.
 * These are a GetBrush method that takes a HighlightableColors value and two bool flags, and nine
 * static Brush fields. Every member here is static and goes through the shared PrivateType, so no
 * instance has to be wrapped to call them. Each call reflects on the target again, so a test
 * always sees the fields' current contents. AttachShadow can still wrap an instance in a
 * PrivateObject bound to the same type.
 */
namespace HiQnetNetworkManager.Converters
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// HighlightedColorPolicy_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Converters.HighlightedColorPolicy")]
    public class HighlightedColorPolicy_Accessor : BaseShadow
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// HighlightedColorPolicy_Accessor
        /// </summary>
        static HighlightedColorPolicy_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.HighlightedColorPolicy"); }

        /// <summary>
        /// HighlightedColorPolicy_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public HighlightedColorPolicy_Accessor(PrivateObject a) : 
                base(a)
        {
        }

        /// <summary>
        /// ShadowedType
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // This is the PrivateType that every static member below uses. The static
                // constructor assigns it once.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>HighlightedColorPolicy_Accessor</returns>
        public static HighlightedColorPolicy_Accessor AttachShadow(Object a)
        {
            // The given object is wrapped with the shared PrivateType.
            return new HighlightedColorPolicy_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// GetBrush
        /// </summary>
        /// <param name="color">color</param>
        /// <param name="isHighlighted">isHighlighted</param>
        /// <param name="isMouseOver">isMouseOver</param>
        /// <returns>Brush</returns>
        [ShadowingAttribute("GetBrush@3")]
        public static System.Windows.Media.Brush GetBrush(HiQnetNetworkManager.Converters.HighlightableColors color, bool isHighlighted, bool isMouseOver)
        {
            // The signature has three entries, matching the @3 in the ShadowingAttribute and
            // GetBrush's three declared parameters.
            System.Type[] types = new System.Type[3];
            object[] parameters = new object[3];
            // The parameter types are stated explicitly, so the method is found by its declared
            // signature rather than by the runtime types of the boxed arguments.
            types[0] = typeof(HiQnetNetworkManager.Converters.HighlightableColors);
            types[1] = typeof(bool);
            types[2] = typeof(bool);
            // The arguments are boxed in declared order. For example, a call with Red, true and
            // false passes a boxed Red, then true, then false.
            parameters[0] = color;
            parameters[1] = isHighlighted;
            parameters[2] = isMouseOver;
            // InvokeStatic calls GetBrush on the type with no instance. The returned object is
            // cast to Brush, and a null result stays null.
            return ((System.Windows.Media.Brush)(m_privateType.InvokeStatic("GetBrush", types, parameters)));
        }
        /// <summary>
        /// WHITE, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("WHITE")]
        public static System.Windows.Media.Brush WHITE
        {
            get
            {
                // Brush is a reference type, so this returns the object held in the field, not a
                // copy.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("WHITE")));
            }
        }
        /// <summary>
        /// BLACK, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("BLACK")]
        public static System.Windows.Media.Brush BLACK
        {
            get
            {
                // BLACK is read by exact field name, the same way as WHITE.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("BLACK")));
            }
        }
        /// <summary>
        /// RED, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("RED")]
        public static System.Windows.Media.Brush RED
        {
            get
            {
                // Field names are matched exactly, so RED and LIGHT_RED are separate lookups.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("RED")));
            }
        }
        /// <summary>
        /// LIGHT_RED, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("LIGHT_RED")]
        public static System.Windows.Media.Brush LIGHT_RED
        {
            get
            {
                // LIGHT_RED is read fresh on every access.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("LIGHT_RED")));
            }
        }
        /// <summary>
        /// LIGHT_GRAY, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("LIGHT_GRAY")]
        public static System.Windows.Media.Brush LIGHT_GRAY
        {
            get
            {
                // LIGHT_GRAY and GRAY are distinct fields, each with its own getter.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("LIGHT_GRAY")));
            }
        }
        /// <summary>
        /// GRAY, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("GRAY")]
        public static System.Windows.Media.Brush GRAY
        {
            get
            {
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("GRAY")));
            }
        }
        /// <summary>
        /// GREEN, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("GREEN")]
        public static System.Windows.Media.Brush GREEN
        {
            get
            {
                // GREEN uses the same static-field read as the other brushes.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("GREEN")));
            }
        }
        /// <summary>
        /// BLUE, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("BLUE")]
        public static System.Windows.Media.Brush BLUE
        {
            get
            {
                // BLUE is returned cast to Brush.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("BLUE")));
            }
        }
        /// <summary>
        /// YELLOW, Type: System.Windows.Media.Brush, Declaring Type: HiQnetNetworkManager.Converters.HighlightedColorPolicy
        /// </summary>
        [ShadowingAttribute("YELLOW")]
        public static System.Windows.Media.Brush YELLOW
        {
            get
            {
                // YELLOW follows the same pattern, so adding a brush means adding one more getter
                // with the field's name.
                return ((System.Windows.Media.Brush)(m_privateType.GetStaticField("YELLOW")));
            }
        }
    }
}
