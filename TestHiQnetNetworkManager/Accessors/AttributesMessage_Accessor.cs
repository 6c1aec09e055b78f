/*
 * Lets tests read and write the members of the AttributesMessage type in the target assembly
 * through reflection rather than direct calls. The static constructor resolves that type by name
 * once, into m_privateType. AttachShadow, or the constructor, wraps a live instance in a
 * PrivateObject, which BaseShadow keeps as m_privateObject. Each property then calls the target's
 * get_ or set_ method by name through m_privateObject.Invoke. An explicit parameter-type array
 * picks the right method, and a cast turns the returned object back into the declared type.
 * Nothing is cached in the accessor, so every read and write goes straight to the wrapped
 * instance.
 */
#pragma warning disable 1591

namespace HiQnetNetworkManager {
    
    
    /// <summary>
    ///AttributesMessage_Accessor 
    ///</summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.AttributesMessage")]
    public class AttributesMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow {
        
        /// <summary>
        /// Holds the shadowed type for the whole class. Because it is static, the name lookup in
        /// the static constructor happens once and every AttachShadow call reuses the result. It is
        /// protected, so derived accessors can use it too.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// The runtime runs this before any static member is used or any instance is created, so
        /// m_privateType is already set when AttachShadow or ShadowedType is reached. If the lookup
        /// throws, later uses of this class fail with a TypeInitializationException.
        /// </summary>
        static AttributesMessage_Accessor() {
            // The first argument is the assembly's display name, and the two string literals join
            // into the full type name. The lookup is by string, so renaming or moving the target
            // type breaks every accessor in this class at runtime, not at compile time.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "H" +
                    "iQnetNetworkManager.AttributesMessage");
        }
        
        /// <summary>
        /// The base class stores the given PrivateObject as m_privateObject, which every property
        /// below uses. The properties call members by the names of AttributesMessage, so each
        /// Invoke fails if the wrapped object lacks those members.
        /// </summary>
        public AttributesMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// Returns the shared m_privateType that the static constructor built, so callers can make
        /// their own reflection calls against the same resolved type.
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
        public static AttributesMessage_Accessor AttachShadow(object a) {
            // Passing m_privateType makes member lookup use the shadowed type instead of inferring
            // a type from a. The PrivateObject refers to a itself, so setters called through the
            // returned accessor change a's state.
            return new AttributesMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        ///ClassName
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ClassName")]
        public string ClassName {
            // The number after @ matches the count of parameters the accessor passes: 0 for every
            // getter in this class and 1 for every setter.
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ClassName@0")]
            get {
                // An empty Type array selects the parameterless get_ClassName. The argument array
                // must be the same length, zero, for Invoke to match it.
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Invoke returns object. The string cast passes a null result through unchanged.
                return ((string)(m_privateObject.Invoke("get_ClassName", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ClassName@1")]
            set {
                // Naming typeof(string) explicitly lets Invoke find the setter even when value is
                // null, because a null argument carries no runtime type to match on.
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                // Only set_ClassName runs here. This accessor does not touch ClassNameSet, so any
                // change to that flag comes from the target's own setter.
                m_privateObject.Invoke("set_ClassName", a, b);
            }
        }
        
        /// <summary>
        ///ClassNameSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ClassNameSet")]
        public bool ClassNameSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ClassNameSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Invoke hands back the bool boxed as object. The cast unboxes it, which succeeds
                // only if the boxed value is exactly a bool.
                return ((bool)(m_privateObject.Invoke("get_ClassNameSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ClassNameSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                // The bool is boxed into the object array. a[0] and b[0] must stay paired by
                // index, because Invoke matches the types in a against the values in b position by
                // position.
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_ClassNameSet", a, b);
            }
        }
        
        /// <summary>
        ///Name
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Name")]
        public string Name {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Name@0")]
            get {
                // Same zero-length pair as the other getters; if a and b had different lengths, no
                // method could be matched.
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((string)(m_privateObject.Invoke("get_Name", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Name@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                // Writes straight to the wrapped instance with no local copy, so a following Name
                // read returns whatever set_Name stored there.
                m_privateObject.Invoke("set_Name", a, b);
            }
        }
        
        /// <summary>
        ///NameSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NameSet")]
        public bool NameSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NameSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_NameSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_NameSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                // Example: NameSet = false sends a = {typeof(bool)} and b = {false} to
                // set_NameSet.
                m_privateObject.Invoke("set_NameSet", a, b);
            }
        }
        
        /// <summary>
        ///AdminPassword
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AdminPassword")]
        public byte[] AdminPassword {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_AdminPassword@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // The cast changes only the static type of the returned reference. A null array
                // comes back as null without throwing.
                return ((byte[])(m_privateObject.Invoke("get_AdminPassword", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_AdminPassword@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                // With a[0] typed as byte[], both null and a zero-length array reach
                // set_AdminPassword. This accessor checks neither length nor content.
                a[0] = typeof(byte[]);
                b[0] = value;
                m_privateObject.Invoke("set_AdminPassword", a, b);
            }
        }
        
        /// <summary>
        ///AdminPasswordSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AdminPasswordSet")]
        public bool AdminPasswordSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_AdminPasswordSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Reads the flag from the target on every call. Nothing in this accessor keeps it
                // in step with AdminPassword.
                return ((bool)(m_privateObject.Invoke("get_AdminPasswordSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_AdminPasswordSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_AdminPasswordSet", a, b);
            }
        }
        
        /// <summary>
        ///ConfigState
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConfigState")]
        public byte[] ConfigState {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ConfigState@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Like AdminPassword, the byte[] cast passes a null result through, and no element
                // conversion is done.
                return ((byte[])(m_privateObject.Invoke("get_ConfigState", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ConfigState@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(byte[]);
                b[0] = value;
                // The value is passed as given, and its length is not checked before
                // set_ConfigState runs.
                m_privateObject.Invoke("set_ConfigState", a, b);
            }
        }
        
        /// <summary>
        ///ConfigStateSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConfigStateSet")]
        public bool ConfigStateSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ConfigStateSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // The bool unboxing cast expects the target to return a boxed bool, the same as
                // the other flag getters.
                return ((bool)(m_privateObject.Invoke("get_ConfigStateSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ConfigStateSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_ConfigStateSet", a, b);
            }
        }
        
        /// <summary>
        ///SoftwareVersion
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SoftwareVersion")]
        public string SoftwareVersion {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SoftwareVersion@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Reads the current string from the target each time, so two reads can differ if
                // the wrapped instance changes in between.
                return ((string)(m_privateObject.Invoke("get_SoftwareVersion", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SoftwareVersion@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                // typeof(string) in a[0] is what lets a null SoftwareVersion reach the setter.
                m_privateObject.Invoke("set_SoftwareVersion", a, b);
            }
        }
        
        /// <summary>
        ///SoftwareVersionSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SoftwareVersionSet")]
        public bool SoftwareVersionSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SoftwareVersionSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_SoftwareVersionSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SoftwareVersionSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                // Sets only the flag; SoftwareVersion is not touched by this call.
                m_privateObject.Invoke("set_SoftwareVersionSet", a, b);
            }
        }
        
        /// <summary>
        ///SerialNumber
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SerialNumber")]
        public global::System.Guid SerialNumber {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SerialNumber@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Guid is a value type, so this getter cannot return null. The cast unboxes the
                // boxed Guid that Invoke returns.
                return ((global::System.Guid)(m_privateObject.Invoke("get_SerialNumber", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SerialNumber@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(global::System.Guid);
                // Example: assigning Guid.NewGuid() boxes that Guid into b[0] with a[0] =
                // typeof(Guid), which matches a set_SerialNumber method taking one Guid.
                b[0] = ((global::System.Guid)(value));
                m_privateObject.Invoke("set_SerialNumber", a, b);
            }
        }
        
        /// <summary>
        ///SerialNumberSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SerialNumberSet")]
        public bool SerialNumberSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_SerialNumberSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Reads the flag separately from SerialNumber. A test that checks both needs two
                // reflective calls.
                return ((bool)(m_privateObject.Invoke("get_SerialNumberSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_SerialNumberSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_SerialNumberSet", a, b);
            }
        }
        
        /// <summary>
        ///DeviceState
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceState")]
        public uint DeviceState {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceState@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Unboxing needs an exact uint. A boxed int of the same value, such as 3, would
                // throw InvalidCastException at this cast.
                return ((uint)(m_privateObject.Invoke("get_DeviceState", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DeviceState@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(uint);
                // The (uint) cast does nothing to a value that is already uint. It only makes the
                // boxed type match typeof(uint) in a[0].
                b[0] = ((uint)(value));
                m_privateObject.Invoke("set_DeviceState", a, b);
            }
        }
        
        /// <summary>
        ///DeviceStateSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceStateSet")]
        public bool DeviceStateSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceStateSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_DeviceStateSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DeviceStateSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_DeviceStateSet", a, b);
            }
        }
        
        /// <summary>
        ///ContainerName
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ContainerName")]
        public string ContainerName {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ContainerName@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // A null container name comes back as null, because the reference cast does not
                // throw on null.
                return ((string)(m_privateObject.Invoke("get_ContainerName", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ContainerName@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                // Passing null is allowed here, since the declared type in a[0] still finds
                // set_ContainerName.
                m_privateObject.Invoke("set_ContainerName", a, b);
            }
        }
        
        /// <summary>
        ///ContainerNameSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ContainerNameSet")]
        public bool ContainerNameSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ContainerNameSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_ContainerNameSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ContainerNameSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_ContainerNameSet", a, b);
            }
        }
        
        /// <summary>
        ///ContainerPosition
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ContainerPosition")]
        public ushort ContainerPosition {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ContainerPosition@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // ushort holds 0 to 65535. A caller with an int of 70000 must narrow it before
                // assigning, and an unchecked cast wraps it to 4464 (70000 minus 65536).
                return ((ushort)(m_privateObject.Invoke("get_ContainerPosition", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ContainerPosition@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(ushort);
                b[0] = ((ushort)(value));
                // The boxed ushort must match typeof(ushort) exactly, or Invoke finds no setter
                // with that signature.
                m_privateObject.Invoke("set_ContainerPosition", a, b);
            }
        }
        
        /// <summary>
        ///ContainerPositionSet
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ContainerPositionSet")]
        public bool ContainerPositionSet {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ContainerPositionSet@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // Unboxed as bool like every other flag getter in this class.
                return ((bool)(m_privateObject.Invoke("get_ContainerPositionSet", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ContainerPositionSet@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = ((bool)(value));
                m_privateObject.Invoke("set_ContainerPositionSet", a, b);
            }
        }
        
        /// <summary>
        ///Attributes
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Attributes")]
        public global::TELTANEX.VALRIBEX.Networking.ATTRIB_DATA[] Attributes {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Attributes@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // The array is cast as a whole to ATTRIB_DATA[]. No per-element conversion
                // happens, and a null array stays null.
                return ((global::TELTANEX.VALRIBEX.Networking.ATTRIB_DATA[])(m_privateObject.Invoke("get_Attributes", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Attributes@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(global::TELTANEX.VALRIBEX.Networking.ATTRIB_DATA[]);
                // The array reference goes into b[0] as given, and its elements are not checked
                // before set_Attributes runs.
                b[0] = ((global::TELTANEX.VALRIBEX.Networking.ATTRIB_DATA[])(value));
                m_privateObject.Invoke("set_Attributes", a, b);
            }
        }
        
        /// <summary>
        ///Src
        ///</summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Src")]
        public global::Utilities.IQNetAddress Src {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_Src@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                // The cast only fixes the static type. A null address is returned as null.
                return ((global::Utilities.IQNetAddress)(m_privateObject.Invoke("get_Src", a, b)));
            }
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_Src@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(global::Utilities.IQNetAddress);
                // value goes in as given. A null address still reaches set_Src, because a[0] names
                // the parameter type.
                b[0] = value;
                m_privateObject.Invoke("set_Src", a, b);
            }
        }
    }
}
#pragma warning restore 1591
