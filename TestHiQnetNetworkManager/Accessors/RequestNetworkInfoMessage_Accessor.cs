/*
 * Provides tests with typed access to the hidden properties of the shadowed
 * RequestNetworkInfoMessage type. The static constructor resolves the type once, and AttachShadow
 * combines it with a live instance in a PrivateObject. Each property accessor invokes the matching
 * get_ or set_ method on that instance by reflection, converting results back with casts.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///RequestNetworkInfoMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.RequestNetworkInfoMessage")]
    public class RequestNetworkInfoMessage_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Static, so the type is resolved once and reused for every message this accessor wraps.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static RequestNetworkInfoMessage_Accessor()
        {
            // Throws during type initialization if the named assembly or type cannot be loaded,
            // which makes every member of this class unusable.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.RequestNetworkInfoMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the RequestNetworkInfoMessage_Accessor class.
        ///</summary>
        public RequestNetworkInfoMessage_Accessor(PrivateObject a) : 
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
        public static RequestNetworkInfoMessage_Accessor AttachShadow(object a)
        {
            // Needs m_privateType, which the static constructor has already set by the time this
            // static method runs.
            return new RequestNetworkInfoMessage_Accessor(new PrivateObject(a, m_privateType));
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
                // A boxed value other than ushort makes this unboxing cast throw
                // InvalidCastException.
                return ((ushort)(m_privateObject.Invoke("get_NodeID", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NodeID@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // The setter is found by name and this exact parameter type.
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
                // The getter is invoked with no arguments; its result is cast to GUID_BLOCK_TYPE
                // and fails at run time if the hidden property has a different type.
                return ((Foundation.Interfaces.GUID_BLOCK_TYPE)(m_privateObject.Invoke("get_Guid", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Guid@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // The value is passed as the single argument, matched against
                // typeof(GUID_BLOCK_TYPE).
                parameterTypes_[0] = typeof(Foundation.Interfaces.GUID_BLOCK_TYPE);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Guid", parameterTypes_, arguments_);
            }
        }
    }
}
