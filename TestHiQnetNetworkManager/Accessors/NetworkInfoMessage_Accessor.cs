/*
 * Gives tests read and write access to the hidden properties of the shadowed NetworkInfoMessage
 * type, including an array-typed one. The type is resolved once when the accessor class is first
 * used. AttachShadow then pairs a live instance with it, and each property call becomes a
 * reflective Invoke of the matching get_ or set_ method on that instance. A test therefore needs a
 * real NetworkInfoMessage before reading or writing any value.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///NetworkInfoMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.NetworkInfoMessage")]
    public class NetworkInfoMessage_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Written only by the static constructor and read by ShadowedType and AttachShadow.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NetworkInfoMessage_Accessor()
        {
            // Resolves the type by its assembly display name, so the test assembly must be able to
            // load that exact assembly for this accessor to initialize.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.NetworkInfoMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the NetworkInfoMessage_Accessor class.
        ///</summary>
        public NetworkInfoMessage_Accessor(PrivateObject a) : 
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
        public static NetworkInfoMessage_Accessor AttachShadow(object a)
        {
            // The returned accessor holds no state of its own beyond the PrivateObject passed to
            // the base class.
            return new NetworkInfoMessage_Accessor(new PrivateObject(a, m_privateType));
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
                // The getter takes no parameters, hence the two empty arrays; the result is cast
                // to GUID_BLOCK_TYPE.
                return ((Foundation.Interfaces.GUID_BLOCK_TYPE)(m_privateObject.Invoke("get_Guid", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Guid@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                parameterTypes_[0] = typeof(Foundation.Interfaces.GUID_BLOCK_TYPE);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Guid", parameterTypes_, arguments_);
            }
        }
        
        /// <summary>
        ///NetworkInfoData
        ///</summary>
        [ShadowingAttribute("NetworkInfoData")]
        public TELTANEX.VALRIBEX.Networking.NetworkInfoInterfaceData[] NetworkInfoData
        {
            [ShadowingAttribute("get_NetworkInfoData@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // An array cast checks the element type at run time; an array of an unrelated
                // element type throws InvalidCastException.
                return ((TELTANEX.VALRIBEX.Networking.NetworkInfoInterfaceData[])(m_privateObject.Invoke("get_NetworkInfoData", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NetworkInfoData@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // Uses the array type itself as the parameter type, matching a setter declared to
                // take that array.
                parameterTypes_[0] = typeof(TELTANEX.VALRIBEX.Networking.NetworkInfoInterfaceData[]);
                arguments_[0] = value;
                m_privateObject.Invoke("set_NetworkInfoData", parameterTypes_, arguments_);
            }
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
                return ((IQNetAddress)(m_privateObject.Invoke("get_Src", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Src@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // Looks up set_Src by its single IQNetAddress parameter and passes value as the
                // only argument.
                parameterTypes_[0] = typeof(IQNetAddress);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Src", parameterTypes_, arguments_);
            }
        }
    }
}
