#pragma warning disable 1591

namespace HiQnetNetworkManager
{
    
    
    /// <summary>
    ///DHCPOption 的 Accessor
    ///</summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.DHCPOption")]
    public class DHCPOption_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        /// <summary>
        /// Holds the reflected DHCPOption type for every instance of this shadow and for
        /// AttachShadow. It is declared separately in each accessor class, so DHCPMessage_Accessor
        /// keeps its own copy rather than sharing this one. It is filled only by the static
        /// constructor below.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// Runs once, before the first use of any member of this class, so m_privateType is never
        /// null when an instance member runs. If the named assembly or type cannot be resolved, the
        /// exception surfaces as a TypeInitializationException on every later use of the class.
        /// </summary>
        static DHCPOption_Accessor()
        {
            // The type is located by the assembly's full display name plus the namespace-qualified
            // type name. The version and public key token fields in that string must match the
            // assembly the test loads, or the lookup fails.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPOption");
        }
        
        /// <summary>
        /// Wraps a PrivateObject the caller already built. BaseShadow keeps it as m_privateObject,
        /// the object every property, method and field shadow below invokes against.
        /// </summary>
        public DHCPOption_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Creates a brand-new target instance from the resolved type, passing null as the argument
        /// list so no constructor arguments are supplied. The shadow then owns that fresh object.
        /// </summary>
        public DHCPOption_Accessor() : 
                base(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, null))
        {
        }
        
        /// <summary>
        /// Gives tests the same PrivateType this shadow uses, for example to read static members or
        /// build further PrivateObjects without creating a shadow.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds a shadow to an object that already exists, such as one returned by another shadow,
        /// using the cached PrivateType. The object must be an instance of the shadowed type, since
        /// its members are looked up through that type.
        /// </summary>
        public static DHCPOption_Accessor AttachShadow(object a)
        {
            return new DHCPOption_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// The shadowing name pairs with the accessor names below, where the number after "@" is
        /// the parameter count: 0 for the getter, 1 for the setter. Reading or writing this
        /// property runs the target's own property code rather than touching its field.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("option")]
        public byte option
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_option@0")]
            get
            {
                // An empty type array, rather than null, asks for the overload of get_option that
                // takes no parameters. The empty argument array matches that signature.
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Invoke returns the result boxed as object. The cast unboxes it, which succeeds
                // only when the boxed value is exactly a byte; a value of any other numeric type
                // would throw InvalidCastException.
                return ((byte)(m_privateObject.Invoke("get_option", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_option@1")]
            set
            {
                // The setter needs one parameter slot, so both arrays have length 1.
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // Declaring typeof(byte) selects the set_option overload with a byte parameter.
                // The declared type and the boxed argument must agree.
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                // The return value is ignored because property setters return nothing.
                m_privateObject.Invoke("set_option", argTypes, args);
            }
        }
        
        /// <summary>
        /// Same forwarding pattern as option. The _length shadow further down reaches the
        /// underlying field directly, so a test can compare what the property reports with what is
        /// stored.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("length")]
        public byte length
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_length@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Unboxes to byte, so the target getter must return exactly a byte.
                return ((byte)(m_privateObject.Invoke("get_length", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_length@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // typeof(byte) picks the byte overload of set_length; the value is boxed into args
                // in the next step.
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_length", argTypes, args);
            }
        }
        
        /// <summary>
        /// Array-typed property. Unlike the byte properties, a null result casts to a null byte[]
        /// here without throwing.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value")]
        public byte[] value
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_value@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // The cast on a reference type only checks the runtime type. A null returned by
                // get_value passes through as null.
                return ((byte[])(m_privateObject.Invoke("get_value", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_value@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // The parameter type is typeof(byte[]), so set_value is matched by its array
                // signature; a null value is still passed as an argument, with its type fixed by
                // this array.
                argTypes[0] = typeof(byte[]);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_value", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FromByteArray@2")]
        public void FromByteArray(byte[] msg, int j)
        {
            System.Type[] argTypes = new System.Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(byte[]);
            argTypes[1] = typeof(int);
            args[0] = ((object)(msg));
            args[1] = ((object)(j));
            // The method returns nothing, so any effect is visible only through the shadowed
            // object's state afterwards, for example via option, length and value.
            m_privateObject.Invoke("FromByteArray", argTypes, args);
        }
        
        /// <summary>
        /// Overrides object.ToString so printing the shadow shows the target's own string instead
        /// of the shadow's type name.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToString@0")]
        public override string ToString()
        {
            System.Type[] argTypes = new System.Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("ToString", argTypes, args)));
        }
        
        /// <summary>
        /// Field shadow: reads and writes the private _option field by name, skipping any logic in
        /// the target's option property. Field shadows carry no "@" count because fields have no
        /// parameters.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_option")]
        public byte _option
        {
            get
            {
                // GetField returns the field boxed, and the unbox requires the field to be
                // declared as byte.
                return ((byte)(m_privateObject.GetField("_option")));
            }
            set
            {
                // SetField stores the value straight into the field. Nothing in the target's
                // property code runs, so any checks or derived values it maintains are not
                // updated.
                m_privateObject.SetField("_option", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_length")]
        public byte _length
        {
            get
            {
                // Unboxes the raw field; this must match the field's declared byte type.
                return ((byte)(m_privateObject.GetField("_length")));
            }
            set
            {
                m_privateObject.SetField("_length", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_value")]
        public byte[] _value
        {
            get
            {
                // Reads the array field as object first so a null field can be returned as null
                // explicitly.
                object obj = m_privateObject.GetField("_value");
                if ((obj == null))
                {
                    return null;
                }
                return ((byte[])(obj));
            }
            set
            {
                // Replaces the array reference held in the field.
                m_privateObject.SetField("_value", value);
            }
        }
    }
    
    /// <summary>
    ///DHCPMessage 的 Accessor
    ///</summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.DHCPMessage")]
    public class DHCPMessage_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
    {
        /// <summary>
        /// Cached DHCPMessage type, separate from the DHCPOption accessor's field of the same name,
        /// and set once in the static constructor.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        
        /// <summary>
        /// Runs once before first use; a failure to resolve the type is rethrown as
        /// TypeInitializationException on later access.
        /// </summary>
        static DHCPMessage_Accessor()
        {
            // Resolution uses the same assembly display name as the DHCPOption accessor, so both
            // shadows depend on the same assembly being loadable.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPMessage");
        }
        
        /// <summary>
        /// Wraps an existing PrivateObject, which becomes m_privateObject for every member below.
        /// </summary>
        public DHCPMessage_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// Builds a new DHCPMessage with no constructor arguments and shadows it.
        /// </summary>
        public DHCPMessage_Accessor() : 
                base(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(m_privateType.ReferencedType, null))
        {
        }
        
        /// <summary>
        /// Exposes the cached PrivateType for static access or for building further PrivateObjects.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Attaches to an existing DHCPMessage instance through the cached type.
        /// </summary>
        public static DHCPMessage_Accessor AttachShadow(object a)
        {
            return new DHCPMessage_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Forwards to the target's op property methods. The paired _op field shadow below reads
        /// the field without running them.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("op")]
        public byte op
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_op@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Unboxing requires the getter to return exactly a byte.
                return ((byte)(m_privateObject.Invoke("get_op", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_op@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // typeof(byte) selects the byte overload of set_op.
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_op", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("htype")]
        public byte htype
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_htype@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Each byte property here follows the op pattern; the cast demands an exact byte
                // result.
                return ((byte)(m_privateObject.Invoke("get_htype", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_htype@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_htype", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("hlen")]
        public byte hlen
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_hlen@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Exact-type unbox from the boxed return of get_hlen.
                return ((byte)(m_privateObject.Invoke("get_hlen", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_hlen@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_hlen", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("hops")]
        public byte hops
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_hops@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Exact-type unbox from the boxed return of get_hops.
                return ((byte)(m_privateObject.Invoke("get_hops", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_hops@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(byte);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_hops", argTypes, args);
            }
        }
        
        /// <summary>
        /// Four-byte unsigned property. Its getter and setter use uint throughout, so a target
        /// declared with int would fail both the unbox and the overload lookup.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("xid")]
        public uint xid
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_xid@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Unboxing to uint fails if the boxed value is any other type, including int, even
                // when the number would fit.
                return ((uint)(m_privateObject.Invoke("get_xid", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_xid@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // typeof(uint) must match set_xid's parameter type exactly for the method to be
                // found.
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_xid", argTypes, args);
            }
        }
        
        /// <summary>
        /// Two-byte unsigned property; ushort is used on both the read and the write side.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("secs")]
        public ushort secs
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_secs@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // The boxed result must be a ushort; a byte or int would not unbox here.
                return ((ushort)(m_privateObject.Invoke("get_secs", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_secs@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // typeof(ushort) picks the ushort overload of set_secs.
                argTypes[0] = typeof(ushort);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_secs", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("flags")]
        public ushort flags
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_flags@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Same exact ushort unbox as secs.
                return ((ushort)(m_privateObject.Invoke("get_flags", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_flags@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(ushort);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_flags", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ciaddr")]
        public uint ciaddr
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_ciaddr@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // The ciaddr, yiaddr, siaddr and giaddr properties share the uint pattern used by
                // xid; each getter unboxes to uint.
                return ((uint)(m_privateObject.Invoke("get_ciaddr", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_ciaddr@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // typeof(uint) selects the uint setter.
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_ciaddr", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("yiaddr")]
        public uint yiaddr
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_yiaddr@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                return ((uint)(m_privateObject.Invoke("get_yiaddr", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_yiaddr@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_yiaddr", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("siaddr")]
        public uint siaddr
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_siaddr@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                return ((uint)(m_privateObject.Invoke("get_siaddr", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_siaddr@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_siaddr", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("giaddr")]
        public uint giaddr
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_giaddr@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                return ((uint)(m_privateObject.Invoke("get_giaddr", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_giaddr@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_giaddr", argTypes, args);
            }
        }
        
        /// <summary>
        /// Array property. chaddr, sname and file all forward byte[] values the same way as
        /// DHCPOption.value, with null passing through the getter's cast.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("chaddr")]
        public byte[] chaddr
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_chaddr@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                return ((byte[])(m_privateObject.Invoke("get_chaddr", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_chaddr@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // The setter is matched by its byte[] signature.
                argTypes[0] = typeof(byte[]);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_chaddr", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("sname")]
        public byte[] sname
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_sname@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Reference cast only; a null from get_sname comes back as null.
                return ((byte[])(m_privateObject.Invoke("get_sname", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_sname@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(byte[]);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_sname", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("file")]
        public byte[] file
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_file@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // Reference cast only; a null from get_file comes back as null.
                return ((byte[])(m_privateObject.Invoke("get_file", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_file@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(byte[]);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_file", argTypes, args);
            }
        }
        
        /// <summary>
        /// uint property forwarded like xid; both directions use uint.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("magic")]
        public uint magic
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_magic@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // The boxed result must be exactly a uint.
                return ((uint)(m_privateObject.Invoke("get_magic", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_magic@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                argTypes[0] = typeof(uint);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_magic", argTypes, args);
            }
        }
        
        /// <summary>
        /// The elements are the real DHCPOption objects, not shadows. To inspect an element's
        /// private state, wrap it with DHCPOption_Accessor.AttachShadow.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("options")]
        public DHCPOption[] options
        {
            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_options@0")]
            get
            {
                System.Type[] argTypes = new System.Type[0];
                object[] args = new object[0];
                // The cast checks that the returned array is a DHCPOption[]; a null array is
                // passed through unchanged.
                return ((DHCPOption[])(m_privateObject.Invoke("get_options", argTypes, args)));
            }

            [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_options@1")]
            set
            {
                System.Type[] argTypes = new System.Type[1];
                object[] args = new object[1];
                // The setter is located by its DHCPOption[] parameter type.
                argTypes[0] = typeof(DHCPOption[]);
                args[0] = ((object)(value));
                m_privateObject.Invoke("set_options", argTypes, args);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FromByteArray@1")]
        public void FromByteArray(byte[] msg)
        {
            System.Type[] argTypes = new System.Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(byte[]);
            args[0] = ((object)(msg));
            // Returns nothing, so results are seen only through the message's properties or fields
            // afterwards.
            m_privateObject.Invoke("FromByteArray", argTypes, args);
        }
        
        /// <summary>
        /// Parameterless; the byte[] cast accepts null.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToByteArray@0")]
        public byte[] ToByteArray()
        {
            System.Type[] argTypes = new System.Type[0];
            object[] args = new object[0];
            return ((byte[])(m_privateObject.Invoke("ToByteArray", argTypes, args)));
        }
        
        /// <summary>
        /// Three parameters, matched in order as uint, byte[], int. p must be a uint, or the
        /// overload will not be found.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Int32ToArray@3")]
        public void Int32ToArray(uint p, byte[] msg, int c)
        {
            System.Type[] argTypes = new System.Type[3];
            object[] args = new object[3];
            argTypes[0] = typeof(uint);
            argTypes[1] = typeof(byte[]);
            argTypes[2] = typeof(int);
            args[0] = ((object)(p));
            args[1] = ((object)(msg));
            args[2] = ((object)(c));
            // No return value is read, so whatever the target does is seen only through msg or the
            // object's state.
            m_privateObject.Invoke("Int32ToArray", argTypes, args);
        }
        
        /// <summary>
        /// Same shape as Int32ToArray but with a ushort first parameter; the types decide which
        /// target method runs.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Int16ToArray@3")]
        public void Int16ToArray(ushort p, byte[] msg, int c)
        {
            System.Type[] argTypes = new System.Type[3];
            object[] args = new object[3];
            argTypes[0] = typeof(ushort);
            argTypes[1] = typeof(byte[]);
            argTypes[2] = typeof(int);
            args[0] = ((object)(p));
            args[1] = ((object)(msg));
            args[2] = ((object)(c));
            m_privateObject.Invoke("Int16ToArray", argTypes, args);
        }
        
        /// <summary>
        /// Forwards msg as the single byte[] argument; any outcome appears in the object's state,
        /// for example through options or _options.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FillOptions@1")]
        public void FillOptions(byte[] msg)
        {
            System.Type[] argTypes = new System.Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(byte[]);
            args[0] = ((object)(msg));
            m_privateObject.Invoke("FillOptions", argTypes, args);
        }
        
        /// <summary>
        /// The int result is unboxed, so the target must return exactly an int.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CountOptions@1")]
        public int CountOptions(byte[] msg)
        {
            System.Type[] argTypes = new System.Type[1];
            object[] args = new object[1];
            argTypes[0] = typeof(byte[]);
            args[0] = ((object)(msg));
            return ((int)(m_privateObject.Invoke("CountOptions", argTypes, args)));
        }
        
        /// <summary>
        /// Arguments are forwarded in declaration order: the array, then the int start index. The
        /// result is unboxed as uint.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MakeUintFrom4bytes@2")]
        public uint MakeUintFrom4bytes(byte[] msg, int start)
        {
            System.Type[] argTypes = new System.Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(byte[]);
            argTypes[1] = typeof(int);
            args[0] = ((object)(msg));
            args[1] = ((object)(start));
            return ((uint)(m_privateObject.Invoke("MakeUintFrom4bytes", argTypes, args)));
        }
        
        /// <summary>
        /// Despite the Uint in its name, the result is unboxed as ushort, so the target method must
        /// return a ushort.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MakeUintFrom2bytes@2")]
        public ushort MakeUintFrom2bytes(byte[] msg, int start)
        {
            System.Type[] argTypes = new System.Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(byte[]);
            argTypes[1] = typeof(int);
            args[0] = ((object)(msg));
            args[1] = ((object)(start));
            return ((ushort)(m_privateObject.Invoke("MakeUintFrom2bytes", argTypes, args)));
        }
        
        /// <summary>
        /// The array parameter is named sname here, but any byte[] can be passed. The result is
        /// unboxed as int.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("strnlen@2")]
        public int strnlen(byte[] sname, int max)
        {
            System.Type[] argTypes = new System.Type[2];
            object[] args = new object[2];
            argTypes[0] = typeof(byte[]);
            argTypes[1] = typeof(int);
            args[0] = ((object)(sname));
            args[1] = ((object)(max));
            return ((int)(m_privateObject.Invoke("strnlen", argTypes, args)));
        }
        
        /// <summary>
        /// Overrides object.ToString to show the target message's own string.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ToString@0")]
        public override string ToString()
        {
            System.Type[] argTypes = new System.Type[0];
            object[] args = new object[0];
            return ((string)(m_privateObject.Invoke("ToString", argTypes, args)));
        }
        
        /// <summary>
        /// Field shadow for _op. It bypasses the op property, and the GetField result is unboxed as
        /// byte.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_op")]
        public byte _op
        {
            get
            {
                return ((byte)(m_privateObject.GetField("_op")));
            }
            set
            {
                // Writes the field directly; property-side logic in the target does not run.
                m_privateObject.SetField("_op", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_htype")]
        public byte _htype
        {
            get
            {
                // The field must be declared byte for this unbox to succeed.
                return ((byte)(m_privateObject.GetField("_htype")));
            }
            set
            {
                m_privateObject.SetField("_htype", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_hlen")]
        public byte _hlen
        {
            get
            {
                // The field must be declared byte for this unbox to succeed.
                return ((byte)(m_privateObject.GetField("_hlen")));
            }
            set
            {
                m_privateObject.SetField("_hlen", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_hops")]
        public byte _hops
        {
            get
            {
                // The field must be declared byte for this unbox to succeed.
                return ((byte)(m_privateObject.GetField("_hops")));
            }
            set
            {
                m_privateObject.SetField("_hops", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_xid")]
        public uint _xid
        {
            get
            {
                // The unbox requires the private field to be a uint.
                return ((uint)(m_privateObject.GetField("_xid")));
            }
            set
            {
                m_privateObject.SetField("_xid", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_secs")]
        public ushort _secs
        {
            get
            {
                // The unbox requires the private field to be a ushort.
                return ((ushort)(m_privateObject.GetField("_secs")));
            }
            set
            {
                m_privateObject.SetField("_secs", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_flags")]
        public ushort _flags
        {
            get
            {
                // The unbox requires the private field to be a ushort.
                return ((ushort)(m_privateObject.GetField("_flags")));
            }
            set
            {
                m_privateObject.SetField("_flags", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_ciaddr")]
        public uint _ciaddr
        {
            get
            {
                // The ciaddr through giaddr fields unbox as uint, matching their property shadows.
                return ((uint)(m_privateObject.GetField("_ciaddr")));
            }
            set
            {
                m_privateObject.SetField("_ciaddr", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_yiaddr")]
        public uint _yiaddr
        {
            get
            {
                return ((uint)(m_privateObject.GetField("_yiaddr")));
            }
            set
            {
                m_privateObject.SetField("_yiaddr", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_siaddr")]
        public uint _siaddr
        {
            get
            {
                return ((uint)(m_privateObject.GetField("_siaddr")));
            }
            set
            {
                m_privateObject.SetField("_siaddr", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_giaddr")]
        public uint _giaddr
        {
            get
            {
                return ((uint)(m_privateObject.GetField("_giaddr")));
            }
            set
            {
                m_privateObject.SetField("_giaddr", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_chaddr")]
        public byte[] _chaddr
        {
            get
            {
                // Reads the array field as object so that a null field returns null explicitly.
                object obj = m_privateObject.GetField("_chaddr");
                if ((obj == null))
                {
                    return null;
                }
                return ((byte[])(obj));
            }
            set
            {
                m_privateObject.SetField("_chaddr", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_sname")]
        public byte[] _sname
        {
            get
            {
                // A null array field returns null explicitly.
                object obj = m_privateObject.GetField("_sname");
                if ((obj == null))
                {
                    return null;
                }
                return ((byte[])(obj));
            }
            set
            {
                m_privateObject.SetField("_sname", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_file")]
        public byte[] _file
        {
            get
            {
                // A null array field returns null explicitly.
                object obj = m_privateObject.GetField("_file");
                if ((obj == null))
                {
                    return null;
                }
                return ((byte[])(obj));
            }
            set
            {
                m_privateObject.SetField("_file", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_magic")]
        public uint _magic
        {
            get
            {
                // Unboxed as uint, so the field must be declared uint.
                return ((uint)(m_privateObject.GetField("_magic")));
            }
            set
            {
                m_privateObject.SetField("_magic", value);
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_options")]
        public DHCPOption[] _options
        {
            get
            {
                // The array holds real DHCPOption instances; wrap one with
                // DHCPOption_Accessor.AttachShadow to reach its private members.
                object obj = m_privateObject.GetField("_options");
                if ((obj == null))
                {
                    return null;
                }
                return ((DHCPOption[])(obj));
            }
            set
            {
                // Replaces the whole options array reference without running any target logic.
                m_privateObject.SetField("_options", value);
            }
        }
        
        /// <summary>
        /// Read-only static shadow. It goes through m_privateType rather than an instance, so no
        /// DHCPMessage object is needed. The value is unboxed as int.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OP")]
        public static int OP
        {
            get
            {
                // GetStaticField returns the value boxed, so the static must be declared int for
                // the cast to succeed.
                return ((int)(m_privateType.GetStaticField("OP")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HTYPE")]
        public static int HTYPE
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("HTYPE")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HLEN")]
        public static int HLEN
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("HLEN")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HOPS")]
        public static int HOPS
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("HOPS")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("XID")]
        public static int XID
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("XID")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SECS")]
        public static int SECS
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("SECS")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FLAGS")]
        public static int FLAGS
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("FLAGS")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CIADDR")]
        public static int CIADDR
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("CIADDR")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("YIADDR")]
        public static int YIADDR
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("YIADDR")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SIADDR")]
        public static int SIADDR
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("SIADDR")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GIADDR")]
        public static int GIADDR
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("GIADDR")));
            }
        }
        
        /// <summary>
        /// Paired with CHADDR; the size and the matching field name come from the target's own
        /// statics, and both are read as int.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CHADDR_SIZE")]
        public static int CHADDR_SIZE
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("CHADDR_SIZE")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CHADDR")]
        public static int CHADDR
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("CHADDR")));
            }
        }
        
        /// <summary>
        /// Read as int from the target's static SNAME_SIZE.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SNAME_SIZE")]
        public static int SNAME_SIZE
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("SNAME_SIZE")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SNAME")]
        public static int SNAME
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("SNAME")));
            }
        }
        
        /// <summary>
        /// Read as int from the target's static FNAME_SIZE.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FNAME_SIZE")]
        public static int FNAME_SIZE
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("FNAME_SIZE")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FNAME")]
        public static int FNAME
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("FNAME")));
            }
        }
        
        /// <summary>
        /// Although magic is a uint property, this static is unboxed as int, so it must be declared
        /// int on the target.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MAGIC")]
        public static int MAGIC
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("MAGIC")));
            }
        }
        
        /// <summary>
        /// The last static shadow; like the others it has no setter, so tests can only read it.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OPTIONS_START")]
        public static int OPTIONS_START
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("OPTIONS_START")));
            }
        }
    }
}

#pragma warning restore 1591
