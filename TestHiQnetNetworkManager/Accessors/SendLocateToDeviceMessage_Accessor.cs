/*
 * Exposes three members of the SendLocateToDeviceMessage type to tests through reflection:
 * SerialNumber as a Guid, and HiQnetID and LocateTimeMS as ushort values. The static constructor
 * resolves the type once by name. A wrapped instance, held by BaseShadow as m_privateObject,
 * receives every get_ and set_ call by method name together with an explicit parameter-type list,
 * and each result is unboxed to the declared type. Nothing is stored in the accessor, so every
 * read shows the target's current state.
 */
#pragma warning disable 1591

namespace HiQnetNetworkManager {
    
    
    /// <summary>
    ///SendLocateToDeviceMessage_Accessor 
    ///</summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.SendLocateToDeviceMessage")]
    public class SendLocateToDeviceMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Static and shared, so every accessor instance of this class resolves members against one
        /// PrivateType.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        static SendLocateToDeviceMessage_Accessor() {
            // If the target type is missing or renamed, this throws, and the runtime then rejects
            // every later use of this class with a TypeInitializationException.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "H" +
                    "iQnetNetworkManager.SendLocateToDeviceMessage");
        }
        
        /// <summary>
        /// Expects a PrivateObject that wraps an instance of the shadowed type, since the
        /// properties call members by that type's names.
        /// </summary>
        public SendLocateToDeviceMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        public static SendLocateToDeviceMessage_Accessor AttachShadow(object a) {
            // The returned accessor refers to a itself, so its setters change a's state.
            return new SendLocateToDeviceMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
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
                // Unboxes a Guid. A value type cannot be null, so this getter never returns null.
                return ((global::System.Guid)(m_privateObject.Invoke("get_SerialNumber", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SerialNumber@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(global::System.Guid);
                b[0] = ((global::System.Guid)(value));
                // Each setter array holds one element: the Guid's type in a and the boxed Guid in
                // b, matched by index.
                m_privateObject.Invoke("set_SerialNumber", a, b);
            }
        }
        
        /// <summary>
        ///HiQnetID
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetID")]
        public ushort HiQnetID {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_HiQnetID@0")]
            get {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                // The unboxing cast needs the target to return exactly a ushort.
                return ((ushort)(m_privateObject.Invoke("get_HiQnetID", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_HiQnetID@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(ushort);
                b[0] = ((ushort)(value));
                m_privateObject.Invoke("set_HiQnetID", a, b);
            }
        }
        
        /// <summary>
        ///LocateTimeMS
        ///</summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocateTimeMS")]
        public ushort LocateTimeMS {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocateTimeMS@0")]
            get {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                // ushort holds 0 to 65535. A caller with an int of 70000 must narrow it before
                // assigning, and an unchecked cast wraps it to 4464.
                return ((ushort)(m_privateObject.Invoke("get_LocateTimeMS", a, b)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocateTimeMS@1")]
            set {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(ushort);
                // The explicit cast only makes the boxed type ushort to match typeof(ushort) in
                // a[0]; value already has that type.
                b[0] = ((ushort)(value));
                m_privateObject.Invoke("set_LocateTimeMS", a, b);
            }
        }
    }
}
#pragma warning restore 1591
