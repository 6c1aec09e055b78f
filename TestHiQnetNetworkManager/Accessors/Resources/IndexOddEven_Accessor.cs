/*
 * Exposes the IndexOddEven type to tests through reflection. The static constructor resolves the
 * type once. An accessor wraps either a freshly created instance or an existing value passed to
 * AttachShadow. Its members read and write the value__ field and read the static Odd and Even
 * fields.
 */
namespace HiQnetNetworkManager.Resources
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///IndexOddEven 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.Resources.IndexOddEven")]
    public class IndexOddEven_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static IndexOddEven_Accessor()
        {
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Resources.IndexOddEven");
        }

        public IndexOddEven_Accessor(PrivateObject a)
            :
                base(a)
        {
        }

        public IndexOddEven_Accessor()
            :
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null))
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static IndexOddEven_Accessor AttachShadow(object a)
        {
            return new IndexOddEven_Accessor(new PrivateObject(a, m_privateType));
        }

        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // value__ is the field name the runtime gives an enum's underlying value. Unboxing
                // needs the stored object to be exactly a boxed int, or the cast throws
                // InvalidCastException.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("Odd")]
        public static IndexOddEven Odd
        {
            get
            {
                return ((IndexOddEven)(m_privateType.GetStaticField("Odd")));
            }
        }

        [ShadowingAttribute("Even")]
        public static IndexOddEven Even
        {
            get
            {
                return ((IndexOddEven)(m_privateType.GetStaticField("Even")));
            }
        }
    }
}
