/*
 * Gives tests typed read and write access to the non-public DhcpInfos property of the shadowed
 * message type. The static constructor resolves that type once, AttachShadow wraps a live instance
 * in a PrivateObject, and the property forwards each get or set to that wrapper by reflection.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///DHCPServerMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.DHCPServerMessage")]
    public class DHCPServerMessage_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static DHCPServerMessage_Accessor()
        {
            // Found by assembly display name and full type name; a mismatch with the loaded
            // assembly shows up as a TypeInitializationException on first use of this class.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPServerMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the DHCPServerMessage_Accessor class.
        ///</summary>
        public DHCPServerMessage_Accessor(PrivateObject a) : 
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
        public static DHCPServerMessage_Accessor AttachShadow(object a)
        {
            // Uses the resolved type rather than the runtime type of a, so member lookups go to
            // the shadowed type even if a is a subclass.
            return new DHCPServerMessage_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///DhcpInfos
        ///</summary>
        [ShadowingAttribute("DhcpInfos")]
        public DHCPInfo[] DhcpInfos
        {
            [ShadowingAttribute("get_DhcpInfos@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // Reaches the hidden getter as get_DhcpInfos; the empty type array selects its
                // parameterless overload.
                return ((DHCPInfo[])(m_privateObject.Invoke("get_DhcpInfos", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_DhcpInfos@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                parameterTypes_[0] = typeof(DHCPInfo[]);
                arguments_[0] = value;
                m_privateObject.Invoke("set_DhcpInfos", parameterTypes_, arguments_);
            }
        }
    }
}
