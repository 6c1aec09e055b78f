/*
 * Gives tests read and write access to five properties of an object, using reflection against the
 * IDashboard interface type. Each getter invokes the property's get_ method on the wrapped object
 * with no arguments. Each setter invokes the set_ method with one argument whose Type entry is the
 * property type. All five are virtual, so a derived class can override any one of them alone. They
 * share the single PrivateObject set up by the constructor or AttachShadow, so a value set through
 * one property can be read back through the same object.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// IDashboard_Accessor
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated Code")]
    public class IDashboard_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IDashboard_Accessor
    {
        /// <summary>
        /// Store the type that we are shadowing to speed up reflection calls.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        /// <summary>
        /// Initialize the static accessor variables.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        static IDashboard_Impl()
        {
            // Resolves the interface type once for every instance of this class. A load failure
            // here turns each later use into a TypeInitializationException.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IDashboard");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IDashboard_Impl"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public IDashboard_Impl(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        /// <summary>
        /// Gets the shadowed type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Attaches the shadow accessor to the given instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public static IDashboard_Impl AttachShadow(object a)
        {
            // Wraps the object with the cached interface type, and each property below acts on it.
            return new IDashboard_Impl(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NumberDiscoveredDevices")]
        public virtual int NumberDiscoveredDevices
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_NumberDiscoveredDevices@0")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[0];
                object[] paramValues = new object[0];
                // Calls the get_NumberDiscoveredDevices method rather than reading a field, so any
                // code in the target's getter runs. The int is unboxed from the returned object.
                return ((int)(m_privateObject.Invoke("get_NumberDiscoveredDevices", paramTypes, paramValues)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_NumberDiscoveredDevices@1")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            set
            {
                global::System.Type[] paramTypes = new global::System.Type[1];
                object[] paramValues = new object[1];
                // The Type entry int must match the setter's parameter exactly for the lookup to
                // bind. The value is boxed into the array, so setting 3 reaches the target's
                // setter as 3.
                paramTypes[0] = typeof(int);
                paramValues[0] = value;
                m_privateObject.Invoke("set_NumberDiscoveredDevices", paramTypes, paramValues);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DHCPServerIPAddress")]
        public virtual global::System.Net.IPAddress[] DHCPServerIPAddress
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DHCPServerIPAddress@0")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[0];
                object[] paramValues = new object[0];
                // The array comes back exactly as the target returns it, and a null from the
                // target is returned as null.
                return ((global::System.Net.IPAddress[])(m_privateObject.Invoke("get_DHCPServerIPAddress", paramTypes, paramValues)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DHCPServerIPAddress@1")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            set
            {
                global::System.Type[] paramTypes = new global::System.Type[1];
                object[] paramValues = new object[1];
                // The whole IPAddress array sits in slot 0 as a single argument. It is not spread
                // into separate arguments, so the setter receives one array, however many
                // addresses it holds.
                paramTypes[0] = typeof(System.Net.IPAddress[]);
                paramValues[0] = value;
                m_privateObject.Invoke("set_DHCPServerIPAddress", paramTypes, paramValues);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalHiQnetID")]
        public virtual ushort LocalHiQnetID
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalHiQnetID@0")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[0];
                object[] paramValues = new object[0];
                // Unboxes to ushort, which matches the property type. Unboxing the same object as
                // int would throw InvalidCastException, even for a small value such as 1.
                return ((ushort)(m_privateObject.Invoke("get_LocalHiQnetID", paramTypes, paramValues)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalHiQnetID@1")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            set
            {
                global::System.Type[] paramTypes = new global::System.Type[1];
                object[] paramValues = new object[1];
                // The ushort type limits values to 0 through 65535 at the accessor. A test that
                // means 70000 must cast, and the unchecked cast wraps it to 4464 before it reaches
                // the target.
                paramTypes[0] = typeof(ushort);
                paramValues[0] = value;
                m_privateObject.Invoke("set_LocalHiQnetID", paramTypes, paramValues);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalIPAddress")]
        public virtual global::System.Net.IPAddress LocalIPAddress
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalIPAddress@0")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[0];
                object[] paramValues = new object[0];
                // Runs the target's getter and returns its IPAddress, or null if the target
                // returns null.
                return ((global::System.Net.IPAddress)(m_privateObject.Invoke("get_LocalIPAddress", paramTypes, paramValues)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalIPAddress@1")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            set
            {
                global::System.Type[] paramTypes = new global::System.Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(System.Net.IPAddress);
                paramValues[0] = value;
                // The IPAddress is passed as one argument typed exactly as the property, which
                // binds to the single-parameter set_LocalIPAddress.
                m_privateObject.Invoke("set_LocalIPAddress", paramTypes, paramValues);
            }
        }
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalSubnetMask")]
        public virtual global::System.Net.IPAddress LocalSubnetMask
        {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalSubnetMask@0")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                global::System.Type[] paramTypes = new global::System.Type[0];
                object[] paramValues = new object[0];
                // The mask is an IPAddress rather than a prefix length, so a 24-bit mask is read
                // back as 255.255.255.0.
                return ((global::System.Net.IPAddress)(m_privateObject.Invoke("get_LocalSubnetMask", paramTypes, paramValues)));
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalSubnetMask@1")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            set
            {
                global::System.Type[] paramTypes = new global::System.Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(System.Net.IPAddress);
                paramValues[0] = value;
                m_privateObject.Invoke("set_LocalSubnetMask", paramTypes, paramValues);
            }
        }
    }
}
