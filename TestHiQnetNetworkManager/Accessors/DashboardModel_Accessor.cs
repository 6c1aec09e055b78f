/*
 * Lets tests reach the non-public members of HiQnetNetworkManager.DashboardModel through
 * reflection. A static PrivateType names the assembly and type, and AttachShadow wraps a live
 * model in a PrivateObject. Each property forwards to the model's matching get_ or set_ method by
 * name, with an explicit array of parameter types. Every call goes through the one PrivateObject
 * held by the BaseShadow base, so an accessor must be attached to an existing model before any
 * property is used.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;


    [ShadowingAttribute("HiQnetNetworkManager.DashboardModel")]
    public class DashboardModel_Accessor : BaseShadow, IDashboard_Accessor
    {

        #region Class Static Fields

        /// <summary>
        /// The type is found by its assembly-qualified name, so that name must match the referenced
        /// assembly for any member lookup here to work.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DashboardModel");
        #endregion


        #region Constructor
        /// <summary>
        /// The PrivateObject passed in becomes the base's wrapped instance, and every property
        /// below invokes through it.
        /// </summary>
        public DashboardModel_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        #endregion


        #region Properties
        /// <summary>
        /// Exposes the type handle so tests can reach the model type without an instance.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }


        [ShadowingAttribute("NumberDiscoveredDevices")]
        public int NumberDiscoveredDevices
        {
            [ShadowingAttribute("get_NumberDiscoveredDevices@0")]
            get
            {
                // An empty type array selects the parameterless getter overload.
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Invoke returns object, so the result is converted through int? and then cast to
                // int. A null return therefore throws InvalidOperationException instead of
                // yielding 0.
                return (int)(m_privateObject.Invoke("get_NumberDiscoveredDevices", types, args) as int?);
            }
            [ShadowingAttribute("set_NumberDiscoveredDevices@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                // The type array must say int so reflection matches the setter's signature, and
                // args carries the boxed value.
                types[0] = typeof(int);
                args[0] = value;
                m_privateObject.Invoke("set_NumberDiscoveredDevices", types, args);
            }
        }


        [ShadowingAttribute("DHCPServerIPAddress")]
        public IPAddress[] DHCPServerIPAddress
        {
            [ShadowingAttribute("get_DHCPServerIPAddress@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // A reference result is cast directly, so a null array from the model comes back
                // as null without an exception.
                return (IPAddress[])m_privateObject.Invoke("get_DHCPServerIPAddress", types, args);
            }
            [ShadowingAttribute("set_DHCPServerIPAddress@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(IPAddress[]);
                args[0] = value;
                m_privateObject.Invoke("set_DHCPServerIPAddress", types, args);
            }
        }


        [ShadowingAttribute("LocalHiQnetID")]
        public ushort LocalHiQnetID
        {
            [ShadowingAttribute("get_LocalHiQnetID@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Uses the same conversion as the device count: a null return throws instead of
                // giving 0.
                return (ushort)(m_privateObject.Invoke("get_LocalHiQnetID", types, args) as ushort?);
            }
            [ShadowingAttribute("set_LocalHiQnetID@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(ushort);
                args[0] = value;
                m_privateObject.Invoke("set_LocalHiQnetID", types, args);
            }
        }


        [ShadowingAttribute("LocalIPAddress")]
        public IPAddress LocalIPAddress
        {
            [ShadowingAttribute("get_LocalIPAddress@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // A null address from the model passes through as null.
                return (IPAddress)m_privateObject.Invoke("get_LocalIPAddress", types, args);
            }
            [ShadowingAttribute("set_LocalIPAddress@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(IPAddress);
                args[0] = value;
                m_privateObject.Invoke("set_LocalIPAddress", types, args);
            }
        }


        [ShadowingAttribute("LocalSubnetMask")]
        public IPAddress LocalSubnetMask
        {
            [ShadowingAttribute("get_LocalSubnetMask@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return (IPAddress)m_privateObject.Invoke("get_LocalSubnetMask", types, args);
            }
            [ShadowingAttribute("set_LocalSubnetMask@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(IPAddress);
                args[0] = value;
                m_privateObject.Invoke("set_LocalSubnetMask", types, args);
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// A test calls AttachShadow(model) with a real DashboardModel. The static PrivateType
        /// binds the new wrapper's member lookups to that type.
        /// </summary>
        public static DashboardModel_Accessor AttachShadow(object a)
        {
            return new DashboardModel_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion


    }
}
