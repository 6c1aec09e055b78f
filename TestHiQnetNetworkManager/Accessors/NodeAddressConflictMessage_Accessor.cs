/*
 * Exposes the non-public NodeID property of the shadowed NodeAddressConflictMessage type to tests.
 * The static constructor resolves the type once, and AttachShadow wraps a live instance with it.
 * NodeID then forwards reads and writes through that wrapper by reflection onto get_NodeID and
 * set_NodeID.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///NodeAddressConflictMessage Accessor for Unit Testing
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.NodeAddressConflictMessage")]
    public class NodeAddressConflictMessage_Accessor : BaseShadow
    {
        
        protected static PrivateType m_privateType;
        
        static NodeAddressConflictMessage_Accessor()
        {
            // If this assembly or type name cannot be resolved, every use of this class fails with
            // a TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.NodeAddressConflictMessage");
        }
        
        /// <summary>
        ///Initializes a new instance of the NodeAddressConflictMessage_Accessor class.
        ///</summary>
        public NodeAddressConflictMessage_Accessor(PrivateObject a) : 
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
        public static NodeAddressConflictMessage_Accessor AttachShadow(object a)
        {
            // Member lookups use the resolved type, not the runtime type of a.
            return new NodeAddressConflictMessage_Accessor(new PrivateObject(a, m_privateType));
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
                // Unboxing needs an exact ushort; a hidden property of another integer type would
                // make this cast throw.
                return ((ushort)(m_privateObject.Invoke("get_NodeID", parameterTypes_, arguments_)));
            }
            [ShadowingAttribute("set_NodeID@1")]
            set
            {
                System.Type[] parameterTypes_ = new System.Type[1];
                object[] arguments_ = new object[1];
                // ushort here must match the hidden setter's parameter; a value such as 65535 is
                // passed through boxed, with no range check in this accessor.
                parameterTypes_[0] = typeof(ushort);
                arguments_[0] = value;
                m_privateObject.Invoke("set_NodeID", parameterTypes_, arguments_);
            }
        }
    }
}
