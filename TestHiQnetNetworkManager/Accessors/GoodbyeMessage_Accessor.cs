/*
 * Gives tests typed access to the non-public Src property of the shadowed GoodbyeMessage type.
 * AttachShadow wraps a live instance together with the type resolved once by the static
 * constructor. Src then forwards each read or write through that wrapper to the hidden get_Src or
 * set_Src method by reflection.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///GoodbyeMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.GoodbyeMessage")]
    public class GoodbyeMessage_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static GoodbyeMessage_Accessor()
        {
            // A mismatch between this assembly and type name and what is actually loaded surfaces
            // as a TypeInitializationException on first use of the accessor.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.GoodbyeMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the GoodbyeMessage_Accessor class.
        ///</summary>
        public GoodbyeMessage_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        ///Gets the type of the shadowed class.
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        ///AttachShadow
        ///</summary>
        public static GoodbyeMessage_Accessor AttachShadow(object a)
        {
            return new GoodbyeMessage_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///Src
        ///</summary>
        [ShadowingAttribute("Src")]
        public IQNetAddress Src
        {
            [ShadowingAttribute("get_Src@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // An empty argument list selects the parameterless get_Src; the returned object is
                // cast back to IQNetAddress.
                return ((IQNetAddress)(m_privateObject.Invoke("get_Src", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Src@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // Must be the setter's exact declared parameter type, or no method is found.
                parameterTypes_[0] = typeof(IQNetAddress);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Src", parameterTypes_, arguments_);
            }
        }
    }
}
