#pragma warning disable 1591

namespace HiQnetNetworkManager {
    
    
    /// <summary>
    ///PulseMessage_Accessor 
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.PulseMessage")]
    public class PulseMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Shared PrivateType for PulseMessage. This accessor exposes no members of its own, so it
        /// is used for attaching and for ShadowedType.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static PulseMessage_Accessor() {
            // The name and version string must match the built assembly, or the static constructor
            // throws on first use.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "H" +
                    "iQnetNetworkManager.PulseMessage");
        }
        
        public PulseMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// With no shadowed properties, tests reach PulseMessage members through this type or
        /// through the PrivateObject directly.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches a shadow instance instance to the object referenced. Because the 
        /// underlying type may be internal, we capture it as a System.Object instead 
        /// of casting to the System.Object; the .NET framework will correctly invoke 
        /// methods based on dynamic type.
        ///</summary>
        public static PulseMessage_Accessor AttachShadow(object a) {
            // Wraps the instance so tests can pass it where a PulseMessage accessor is expected.
            return new PulseMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
    }
}
#pragma warning restore 1591
