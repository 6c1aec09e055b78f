/*
 * Exposes the StackLocation type to tests through reflection. The type is resolved once in the
 * static constructor. An accessor wraps either a new instance or an existing value given to
 * AttachShadow. Its members read and write value__ and read the four static fields First, Middle,
 * Last and FirstAndLast.
 */
namespace HiQnetNetworkManager.Resources
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///StackLocation 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.Resources.StackLocation")]
    public class StackLocation_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static StackLocation_Accessor()
        {
            // The static constructor runs once per application domain, the first time any member
            // of this class is touched. A load failure there makes every member throw a
            // TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Resources.StackLocation");
        }

        public StackLocation_Accessor(PrivateObject a)
            :
                base(a)
        {
        }

        public StackLocation_Accessor()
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

        public static StackLocation_Accessor AttachShadow(object a)
        {
            return new StackLocation_Accessor(new PrivateObject(a, m_privateType));
        }

        [ShadowingAttribute("value__")]
        public int value__
        {
            get
            {
                // value__ is the field name the runtime gives an enum's underlying value. Because
                // an enum is a value type, an attached value is boxed, so SetField changes only
                // the copy held by the wrapper, not the caller's variable.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set
            {
                m_privateObject.SetField("value__", value);
            }
        }

        [ShadowingAttribute("First")]
        public static StackLocation First
        {
            get
            {
                // The static fields are read through m_privateType without any instance and cast
                // back to the StackLocation type the test project references.
                return ((StackLocation)(m_privateType.GetStaticField("First")));
            }
        }

        [ShadowingAttribute("Middle")]
        public static StackLocation Middle
        {
            get
            {
                return ((StackLocation)(m_privateType.GetStaticField("Middle")));
            }
        }

        [ShadowingAttribute("Last")]
        public static StackLocation Last
        {
            get
            {
                return ((StackLocation)(m_privateType.GetStaticField("Last")));
            }
        }

        [ShadowingAttribute("FirstAndLast")]
        public static StackLocation FirstAndLast
        {
            get
            {
                return ((StackLocation)(m_privateType.GetStaticField("FirstAndLast")));
            }
        }
    }
}
