/*
 * Lets unit tests reach the non-public members of a DHCPInfo instance through reflection. A static
 * PrivateType names the target type and is resolved once for the whole class. AttachShadow or the
 * constructor wraps a live object in the PrivateObject kept by the BaseShadow base. Each shadowing
 * property or method then forwards to that object by member name, with an explicit array of
 * parameter types. Address, Subnet and Lease run the target's property getters, while the
 * underscore-named properties read and write its fields of those names directly.
 */
namespace HiQnetNetworkManager
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Windows.Threading;
    using TELTANEX.VALRIBEX.Networking;
    using Caliburn.Micro;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Accessor for the private members of DHCPInfo.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "Generated Code")]
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1502:AvoidExcessiveComplexity",
        Justification = "Generated Code")]
    [ShadowingAttribute("HiQnetNetworkManager.DHCPInfo")]
    public class DHCPInfo_Accessor : BaseShadow, System.IComparable<DHCPInfo>
    {
        
        /// <summary>
        /// Store the type that we are shadowing to speed up reflection calls.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initialize the static accessor variables.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        static DHCPInfo_Accessor()
        {
            // Resolves the target type from an assembly display name and a full type name once,
            // before the class is first used. If the assembly cannot be loaded or the name does
            // not match, the exception escapes this static constructor, and every later use of the
            // accessor fails with a TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPInfo");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DHCPInfo_Accessor"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public DHCPInfo_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        /// <summary>
        /// Gets the shadowed type.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static PrivateType ShadowedType {
            
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                // Returns the same cached PrivateType on every call, so tests can use it for
                // static lookups on the target without wrapping an instance.
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches the shadow accessor to the given instance.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static DHCPInfo_Accessor AttachShadow(object a) {
            // Wraps an existing object so that later calls on this accessor reach that very
            // instance. The cached PrivateType tells PrivateObject which type to search for
            // members.
            return new DHCPInfo_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// The shadowing name ties this property to the target's property of the same name. The
        /// suffix after the at sign in each accessor-method name matches its parameter count, so
        /// get_Address@0 takes none and CompareTo@1 takes one.
        /// </summary>
        [ShadowingAttribute("Address")]
        public System.Net.IPAddress Address {
                    
            [ShadowingAttribute("get_Address@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                // Empty arrays select the parameterless get_Address. The Type array lets
                // PrivateObject bind to an exact signature instead of inferring one from argument
                // values.
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((System.Net.IPAddress)(m_privateObject.Invoke("get_Address", paramTypes, paramValues)));
            }
            // No Public Setter
        }

        [ShadowingAttribute("Subnet")]
        public System.Net.IPAddress Subnet {
                    
            [ShadowingAttribute("get_Subnet@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // The result is cast back from object, so a null from the target comes back as
                // null.
                return ((System.Net.IPAddress)(m_privateObject.Invoke("get_Subnet", paramTypes, paramValues)));
            }
            // No Public Setter
            }

        [ShadowingAttribute("Lease")]
        public System.TimeSpan Lease {
                    
            [ShadowingAttribute("get_Lease@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // TimeSpan comes back boxed and is unboxed by this cast, so the caller gets a copy
                // and changing it does not touch the target's stored lease.
                return ((System.TimeSpan)(m_privateObject.Invoke("get_Lease", paramTypes, paramValues)));
            }
            // No Public Setter
            }
        
        /// <summary>
        /// Lets the accessor stand in wherever an IComparable&lt;DHCPInfo&gt; is expected. The
        /// argument is already a real DHCPInfo and is passed unchanged, and the sign of the result
        /// is whatever the target's CompareTo returns.
        /// </summary>
        [ShadowingAttribute("CompareTo@1")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public int CompareTo(DHCPInfo other) {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(DHCPInfo);
            paramValues[0] = other;
            return ((int)(m_privateObject.Invoke("CompareTo", paramTypes, paramValues)));
        }

        [ShadowingAttribute("Equals@1")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public override bool Equals(object obj) {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(object);
            // Unwraps accessor arguments so that the target compares against the real object.
            // Another DHCPInfo_Accessor sends its Target, a plain DHCPInfo or any other object is
            // sent unchanged, and null stays null.
            paramValues[0] = (obj == null?null:(obj is BaseShadow ? ((BaseShadow)obj).Target : obj));
            return ((bool)(m_privateObject.Invoke("Equals", paramTypes, paramValues)));
        }

        [ShadowingAttribute("GetHashCode@0")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public override int GetHashCode() {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // Returns the target's own hash, in step with Equals above, which also defers to the
            // target.
            return ((int)(m_privateObject.Invoke("GetHashCode", paramTypes, paramValues)));
        }

        [ShadowingAttribute("ToString@0")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public override string ToString() {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // The text is produced entirely by the target's ToString.
            return ((string)(m_privateObject.Invoke("ToString", paramTypes, paramValues)));
        }

        [ShadowingAttribute("_address")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Net.IPAddress _address {
        
            get {
                // Reads the private field directly, without running the Address getter. The setter
                // writes it the same way, so a test can set the value without going through any
                // constructor or method of the target.
                return ((System.Net.IPAddress)(m_privateObject.GetField("_address")));
            }
        
            set {
                m_privateObject.SetField("_address", value);
            }
        }        
        [ShadowingAttribute("_subnet")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Net.IPAddress _subnet {
        
            get {
                return ((System.Net.IPAddress)(m_privateObject.GetField("_subnet")));
            }
        
            set {
                m_privateObject.SetField("_subnet", value);
            }
        }        
        [ShadowingAttribute("_lease")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.TimeSpan _lease {
        
            get {
                // TimeSpan is boxed by SetField and unboxed here, so a write must supply a whole
                // TimeSpan. Part of the stored value cannot be edited in place through this
                // property.
                return ((System.TimeSpan)(m_privateObject.GetField("_lease")));
            }
        
            set {
                m_privateObject.SetField("_lease", value);
            }
        }    
    }
}
