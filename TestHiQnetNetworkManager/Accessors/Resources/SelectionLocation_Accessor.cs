/*
 * Exposes the SelectionLocation type to tests through reflection, in the same arrangement as the
 * other shadow classes. The type is resolved once. An accessor wraps either a new instance or an
 * attached one. Its members read and write value__ and read the three static fields Before,
 * Selected and After.
 */
namespace HiQnetNetworkManager.Resources
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///SelectionLocation 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.Resources.SelectionLocation")]
    public class SelectionLocation_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static SelectionLocation_Accessor()
        {
            // A failure to resolve the type makes every later use of this class throw a
            // TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Resources.SelectionLocation");
        }

        public SelectionLocation_Accessor(PrivateObject a)
            :
                base(a)
        {
        }

        public SelectionLocation_Accessor()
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

        public static SelectionLocation_Accessor AttachShadow(object a)
        {
            return new SelectionLocation_Accessor(new PrivateObject(a, m_privateType));
        }

        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // value__ is the runtime's field name for an enum's underlying value, and the
                // unboxing cast needs it to be a boxed int.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("Before")]
        public static SelectionLocation Before
        {
            get
            {
                // Each static getter reads its field fresh through m_privateType and casts it to
                // the SelectionLocation type the test project references, without any accessor
                // instance.
                return ((SelectionLocation)(m_privateType.GetStaticField("Before")));
            }
        }

        [ShadowingAttribute("Selected")]
        public static SelectionLocation Selected
        {
            get
            {
                return ((SelectionLocation)(m_privateType.GetStaticField("Selected")));
            }
        }

        [ShadowingAttribute("After")]
        public static SelectionLocation After
        {
            get
            {
                return ((SelectionLocation)(m_privateType.GetStaticField("After")));
            }
        }
    }
}
