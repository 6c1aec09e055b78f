/*
 * Exposes the non-public properties of the shadowed DiscoInfoMessage type to tests as ordinary
 * typed properties. The static constructor resolves the type once; AttachShadow pairs a live
 * instance with it in a PrivateObject. Every property then turns a get or set into a reflective
 * call on the matching get_ or set_ method, boxing arguments and casting results back. Type
 * mismatches therefore surface only at run time, as failed lookups or invalid casts.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///DiscoInfoMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.DiscoInfoMessage")]
    public class DiscoInfoMessage_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared by all instances of this accessor and by AttachShadow; the static constructor
        /// sets it before either can run.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static DiscoInfoMessage_Accessor()
        {
            // Resolved by assembly display name and full type name, so renaming or moving the
            // shadowed type breaks this class only when a test first touches it, with a
            // TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DiscoInfoMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the DiscoInfoMessage_Accessor class.
        ///</summary>
        public DiscoInfoMessage_Accessor(PrivateObject a) : 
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
        public static DiscoInfoMessage_Accessor AttachShadow(object a)
        {
            // Pairs the caller's object with the resolved type, so member lookups target the
            // shadowed type's declarations rather than the runtime type of a.
            return new DiscoInfoMessage_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///Node
        ///</summary>
        [ShadowingAttribute("Node")]
        public ushort Node
        {
            // The number after @ in each accessor's tag equals the length of the parameter-type
            // array its body passes to Invoke.
            [ShadowingAttribute("get_Node@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // Unboxing demands an exact ushort: if the hidden property returned, say, an int,
                // this cast would throw InvalidCastException instead of converting.
                return ((ushort)(m_privateObject.Invoke("get_Node", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Node@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // value is boxed into arguments_, and typeof(ushort) must equal the setter's
                // declared parameter type for the lookup to succeed.
                parameterTypes_[0] = typeof(ushort);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Node", parameterTypes_, arguments_);
            }
        }
        
        /// <summary>
        ///Cost
        ///</summary>
        [ShadowingAttribute("Cost")]
        public byte Cost
        {
            [ShadowingAttribute("get_Cost@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // Exact-type unboxing again: the hidden getter must return a byte, not a wider
                // integer.
                return ((byte)(m_privateObject.Invoke("get_Cost", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_Cost@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // Passing byte here means a hidden setter taking int would not be matched, even
                // though any byte fits in an int.
                parameterTypes_[0] = typeof(byte);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Cost", parameterTypes_, arguments_);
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
                // Whatever the hidden getter returns is cast to GUID_BLOCK_TYPE; a value of
                // another type throws InvalidCastException.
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
        ///MaxMessageSize
        ///</summary>
        [ShadowingAttribute("MaxMessageSize")]
        public uint MaxMessageSize
        {
            [ShadowingAttribute("get_MaxMessageSize@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                // A uint result must arrive boxed as uint; a stored value of 4096, for example,
                // comes back as 4096u and would fail if boxed as int.
                return ((uint)(m_privateObject.Invoke("get_MaxMessageSize", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_MaxMessageSize@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                parameterTypes_[0] = typeof(uint);
                arguments_[0] = value;
                m_privateObject.Invoke("set_MaxMessageSize", parameterTypes_, arguments_);
            }
        }
        
        /// <summary>
        ///NetworkID
        ///</summary>
        [ShadowingAttribute("NetworkID")]
        public byte NetworkID
        {
            // Identical in shape to Cost, but forwards to get_NetworkID and set_NetworkID; both
            // properties are byte-typed, so values 0 to 255 round-trip.
            [ShadowingAttribute("get_NetworkID@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                return ((byte)(m_privateObject.Invoke("get_NetworkID", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NetworkID@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                parameterTypes_[0] = typeof(byte);
                arguments_[0] = value;
                m_privateObject.Invoke("set_NetworkID", parameterTypes_, arguments_);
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
                // The lookup matches a set_Src declared with exactly IQNetAddress as its parameter
                // type.
                parameterTypes_[0] = typeof(IQNetAddress);
                arguments_[0] = value;
                m_privateObject.Invoke("set_Src", parameterTypes_, arguments_);
            }
        }
        
        /// <summary>
        ///NetInfo
        ///</summary>
        [ShadowingAttribute("NetInfo")]
        public Foundation.Interfaces.INetInfo NetInfo
        {
            [ShadowingAttribute("get_NetInfo@0")]
            get
            {
                System.Type[] parameterTypes_ = new System.Type[0];
                object[] arguments_ = new object[0];
                return ((Foundation.Interfaces.INetInfo)(m_privateObject.Invoke("get_NetInfo", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NetInfo@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // The lookup uses INetInfo itself as the parameter type, so it matches a setter
                // declared with that type, not with a concrete one.
                parameterTypes_[0] = typeof(Foundation.Interfaces.INetInfo);
                arguments_[0] = value;
                m_privateObject.Invoke("set_NetInfo", parameterTypes_, arguments_);
            }
        }
    }
}
