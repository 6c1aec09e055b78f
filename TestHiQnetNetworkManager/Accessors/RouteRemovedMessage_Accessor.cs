/*
 * Lets tests read and write hidden properties of the shadowed RouteRemovedMessage type. The type
 * is looked up once by name when the class is first used, and AttachShadow binds a live instance
 * to it. Each property access is forwarded as a reflective call to the matching get_ or set_
 * method.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///RouteRemovedMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.RouteRemovedMessage")]
    public class RouteRemovedMessage_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared across instances; read by ShadowedType and AttachShadow after the static
        /// constructor sets it.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static RouteRemovedMessage_Accessor()
        {
            // Resolution is by assembly display name plus full type name, so both must match the
            // loaded assembly or class initialization fails.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.RouteRemovedMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the RouteRemovedMessage_Accessor class.
        ///</summary>
        public RouteRemovedMessage_Accessor(PrivateObject a) : 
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
        public static RouteRemovedMessage_Accessor AttachShadow(object a)
        {
            // Wraps a with the shadowed type so lookups ignore the runtime type of a; the new
            // accessor holds nothing else.
            return new RouteRemovedMessage_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///NodeID
        ///</summary>
        [ShadowingAttribute("NodeID")]
        public ushort NodeID
        {
            [ShadowingAttribute("get_NodeID@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // Unboxes to ushort; the hidden getter must return exactly that type, for instance
                // 12 boxed as ushort, not as int.
                return ((ushort)(m_privateObject.Invoke("get_NodeID", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NodeID@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // The declared parameter type must be ushort for set_NodeID to be found.
                parameterTypes_[0] = typeof(ushort);
                arguments_[0] = value;
                m_privateObject.Invoke("set_NodeID", parameterTypes_, arguments_);
            }
        }
        
        /// <summary>
        ///Guid
        ///</summary>
        [ShadowingAttribute("Guid")]
        public Foundation.Interfaces.GUID_BLOCK_TYPE Guid
        {
            [ShadowingAttribute("get_Guid@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // No parameters are passed; the returned object must be a GUID_BLOCK_TYPE for the
                // cast to succeed.
                return ((Foundation.Interfaces.GUID_BLOCK_TYPE)(m_privateObject.Invoke("get_Guid", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Guid@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // Matches a set_Guid whose single parameter is exactly GUID_BLOCK_TYPE.
                parameterTypes_[0] = typeof(Foundation.Interfaces.GUID_BLOCK_TYPE);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Guid", parameterTypes_, arguments_);
            }
        }
    }
}
