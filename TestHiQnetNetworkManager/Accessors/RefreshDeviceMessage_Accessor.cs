/*
 * Lets tests read and write three members of the RefreshDeviceMessage type through reflection. The
 * static constructor resolves the type by assembly and type name into m_privateType. AttachShadow,
 * or the constructor, wraps a live instance in a PrivateObject. Each property then calls the
 * target's get_ or set_ method through m_privateObject.Invoke, with an explicit parameter-type
 * array choosing the method and a cast restoring the declared type.
 */
#pragma warning disable 1591

namespace HiQnetNetworkManager {
    
    
    /// <summary>
    ///RefreshDeviceMessage_Accessor 
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.RefreshDeviceMessage")]
    public class RefreshDeviceMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Static, so one resolved type serves every accessor instance and every AttachShadow call.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static RefreshDeviceMessage_Accessor() {
            // The lookup is by string, so renaming the target type or its assembly fails only at
            // runtime, as a TypeInitializationException on first use of this class.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "H" +
                    "iQnetNetworkManager.RefreshDeviceMessage");
        }
        
        /// <summary>
        /// The PrivateObject passed in becomes m_privateObject in the base class, the target of
        /// every property call below.
        /// </summary>
        public RefreshDeviceMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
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
        public static RefreshDeviceMessage_Accessor AttachShadow(object a) {
            // Binding with m_privateType makes member lookup use the shadowed type. The static
            // constructor has already run by this point, so the field is set.
            return new RefreshDeviceMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///NodeID
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NodeID")]
        public ushort NodeID {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NodeID@0")]
            get {
                // Empty Type and argument arrays pick the parameterless get_NodeID; the two
                // lengths must agree.
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                // The unboxing cast succeeds only if the returned object is exactly a ushort.
                return ((ushort)(m_privateObject.Invoke("get_NodeID", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_NodeID@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(ushort);
                // Example: NodeID = 12 boxes (ushort)12 into b[0] alongside typeof(ushort) in
                // a[0]. Index 0 of both arrays must describe the same parameter.
                b[0] = ((ushort)(value));
                m_privateObject.Invoke("set_NodeID", a, b);
            }
        }
        
        /// <summary>
        ///SerialNumber
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SerialNumber")]
        public global::System.Guid SerialNumber {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SerialNumber@0")]
            get {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                // Guid is a value type, so this read never yields null.
                return ((global::System.Guid)(m_privateObject.Invoke("get_SerialNumber", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SerialNumber@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(global::System.Guid);
                b[0] = ((global::System.Guid)(value));
                m_privateObject.Invoke("set_SerialNumber", a, b);
            }
        }
        
        /// <summary>
        ///IsRandomID
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IsRandomID")]
        public bool IsRandomID {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_IsRandomID@0")]
            get {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsRandomID", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_IsRandomID@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                // Only set_IsRandomID is called here. NodeID and SerialNumber change only if the
                // target's own setter changes them.
                m_privateObject.Invoke("set_IsRandomID", a, b);
            }
        }
    }
}
#pragma warning restore 1591
