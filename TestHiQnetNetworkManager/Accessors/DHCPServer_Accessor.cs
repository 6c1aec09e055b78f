/*
 * Exposes the non-public members of DHCPServer to unit tests. Each shadowing member forwards
 * either to one wrapped instance or, for static members, to the cached PrivateType. Starting and
 * stopping detection, querying the network, the timer tick, the receive callback and list updates
 * go through m_privateObject.Invoke with an explicit Type array. ReportUDPError,
 * MakeDiscoverMessage and AreEqualDHCPInfos go through InvokeStatic and need no instance. Field
 * properties read the server's private state directly, and all except _events and the static
 * constants can also write it, so a test can set up a timer, socket, endpoint or table before
 * driving a method.
 */
namespace HiQnetNetworkManager
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Windows.Threading;
    using TELTANEX.VALRIBEX.Networking;
    using Caliburn.Micro;
    using Microsoft.VisualStudio.TestTools.UnitTesting;


    /// <summary>
    /// Accessor for the private members of DHCPServer.
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "Generated Code")]
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1502:AvoidExcessiveComplexity",
        Justification = "Generated Code")]
    [ShadowingAttribute("HiQnetNetworkManager.DHCPServer")]
    public class DHCPServer_Accessor : BaseShadow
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
        static DHCPServer_Accessor()
        {
            // Resolved once, before first use. The static members below depend on this PrivateType
            // alone, so they work without any DHCPServer instance. A load failure here makes every
            // member of the accessor throw TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPServer");
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DHCPServer_Accessor"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public DHCPServer_Accessor(PrivateObject a) : 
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
                // Returned so that tests can reach other static members of the server directly
                // through PrivateType.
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
        public static DHCPServer_Accessor AttachShadow(object a) {
            // The argument should be the server whose private state a test will drive, because
            // every instance member below acts on that one object.
            return new DHCPServer_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// The array is cast straight from the returned object. Its elements are real DHCPInfo
        /// objects, not DHCPInfo_Accessor wrappers, and each one needs
        /// DHCPInfo_Accessor.AttachShadow before its private members can be reached.
        /// </summary>
        [ShadowingAttribute("DhcpInfos")]
        public DHCPInfo[] DhcpInfos {
                    
            [ShadowingAttribute("get_DhcpInfos@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((DHCPInfo[])(m_privateObject.Invoke("get_DhcpInfos", paramTypes, paramValues)));
            }
            // No Public Setter
            }

        /// <summary>
        /// Runs the target's NetInfo getter and returns its result cast to the declared
        /// network-info type. A null from the target comes back as null.
        /// </summary>
        [ShadowingAttribute("NetInfo")]
        public TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo NetInfo {
                    
            [ShadowingAttribute("get_NetInfo@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo)(m_privateObject.Invoke("get_NetInfo", paramTypes, paramValues)));
            }
            // No Public Setter
            }

        [ShadowingAttribute("PhyAddress")]
        public System.Net.NetworkInformation.PhysicalAddress PhyAddress {
                    
            [ShadowingAttribute("get_PhyAddress@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((System.Net.NetworkInformation.PhysicalAddress)(m_privateObject.Invoke("get_PhyAddress", paramTypes, paramValues)));
            }
            // No Public Setter
            }

        /// <summary>
        /// This property shares its name with the DHCPInfo type. The getter runs get_DHCPInfo and
        /// returns the IPAddress-keyed dictionary exactly as the target hands it back, unlike
        /// _dhcpInfo below, which reads the field itself.
        /// </summary>
        [ShadowingAttribute("DHCPInfo")]
        public System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo> DHCPInfo {
            [ShadowingAttribute("get_DHCPInfo@0")]
            [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
            get {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                return ((System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo>)(m_privateObject.Invoke("get_DHCPInfo", paramTypes, paramValues)));
            }
            // No Public Setter
        }
        
        /// <summary>
        /// Runs on the wrapped instance. The bool is the target's own return value, unboxed by the
        /// cast, and an exception thrown inside the target propagates out of this call instead of
        /// producing a value.
        /// </summary>
        [ShadowingAttribute("StartDetectingDHCPServers@0")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public bool StartDetectingDHCPServers() {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((bool)(m_privateObject.Invoke("StartDetectingDHCPServers", paramTypes, paramValues)));
        }

        /// <summary>
        /// Static, so it goes through m_privateType.InvokeStatic and can be called before any
        /// accessor instance exists. The Type entry is fixed to System.Exception, so the overload
        /// taking Exception is matched even when a subclass such as a SocketException is passed.
        /// </summary>
        [ShadowingAttribute("ReportUDPError@1")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static bool ReportUDPError(System.Exception ex) {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(System.Exception);
            paramValues[0] = ex;
            return ((bool)(m_privateType.InvokeStatic("ReportUDPError", paramTypes, paramValues)));
        }

        /// <summary>
        /// The int result is passed through unchanged from the target's method of the same name.
        /// </summary>
        [ShadowingAttribute("QueryNWForDHCPServers@0")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public int QueryNWForDHCPServers() {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((int)(m_privateObject.Invoke("QueryNWForDHCPServers", paramTypes, paramValues)));
        }

        [ShadowingAttribute("StopDetectingDHCPServers@0")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public void StopDetectingDHCPServers() {
            // The call has no result to cast, so the value returned by Invoke is discarded.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("StopDetectingDHCPServers", paramTypes, paramValues);
        }

        /// <summary>
        /// Calls the target's static method with ipAddress, macaddr and xid. The three Type entries
        /// fix the overload as IPAddress, PhysicalAddress, uint. Because the accessor parameter is
        /// uint, a literal such as 7 converts at the call site and reaches the target as a boxed
        /// uint 7, which matches that entry.
        /// </summary>
        [ShadowingAttribute("MakeDiscoverMessage@3")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static byte[] MakeDiscoverMessage(System.Net.IPAddress ipAddress, System.Net.NetworkInformation.PhysicalAddress macaddr, uint xid) {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(System.Net.IPAddress);
            paramValues[0] = ipAddress;
            paramTypes[1] = typeof(System.Net.NetworkInformation.PhysicalAddress);
            paramValues[1] = macaddr;
            paramTypes[2] = typeof(uint);
            paramValues[2] = xid;
            return ((byte[])(m_privateType.InvokeStatic("MakeDiscoverMessage", paramTypes, paramValues)));
        }

        [ShadowingAttribute("_findDHCPServers_Tick@2")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public void _findDHCPServers_Tick(object sender, System.EventArgs e) {
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(object);
            // Unwraps an accessor passed as sender so that the handler sees the real object; null
            // or a plain object passes through unchanged. Calling this runs the tick handler's
            // body directly on the test thread, without waiting for the _findDHCPServers timer to
            // fire.
            paramValues[0] = (sender == null?null:(sender is BaseShadow ? ((BaseShadow)sender).Target : sender));
            paramTypes[1] = typeof(System.EventArgs);
            paramValues[1] = e;
            m_privateObject.Invoke("_findDHCPServers_Tick", paramTypes, paramValues);
        }

        [ShadowingAttribute("OnReceiveCompleted@1")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public void OnReceiveCompleted(System.IAsyncResult iar) {
            // Invokes the target's receive callback synchronously on the calling thread, with
            // whatever IAsyncResult the test supplies.
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(System.IAsyncResult);
            paramValues[0] = iar;
            m_privateObject.Invoke("OnReceiveCompleted", paramTypes, paramValues);
        }

        [ShadowingAttribute("UpdateDHCPServerList@3")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public void UpdateDHCPServerList(System.Net.IPAddress address, System.Net.IPAddress subnet, System.TimeSpan lease) {
            // address and subnet share the type IPAddress, so overload matching cannot catch a
            // swapped pair. Passing them in the wrong order still binds, and the target receives
            // them reversed.
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(System.Net.IPAddress);
            paramValues[0] = address;
            paramTypes[1] = typeof(System.Net.IPAddress);
            paramValues[1] = subnet;
            paramTypes[2] = typeof(System.TimeSpan);
            paramValues[2] = lease;
            m_privateObject.Invoke("UpdateDHCPServerList", paramTypes, paramValues);
        }

        [ShadowingAttribute("AreEqualDHCPInfos@2")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static bool AreEqualDHCPInfos(DHCPInfo[] prevDHCPInfos, DHCPInfo[] currentDHCPInfos) {
            // Both arrays are forwarded exactly as given, including null, so how a null or empty
            // array compares is decided inside the target's static method.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(DHCPInfo[]);
            paramValues[0] = prevDHCPInfos;
            paramTypes[1] = typeof(DHCPInfo[]);
            paramValues[1] = currentDHCPInfos;
            return ((bool)(m_privateType.InvokeStatic("AreEqualDHCPInfos", paramTypes, paramValues)));
        }

        [ShadowingAttribute("_findDHCPServers")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Windows.Threading.DispatcherTimer _findDHCPServers {
        
            get {
                // Returns the server's DispatcherTimer object itself, so a test can check its
                // settings or swap in its own timer through the setter.
                return ((System.Windows.Threading.DispatcherTimer)(m_privateObject.GetField("_findDHCPServers")));
            }
        
            set {
                m_privateObject.SetField("_findDHCPServers", value);
            }
        }
        
        [ShadowingAttribute("_udpClient")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Net.Sockets.UdpClient _udpClient {
        
            get {
                // The setter only replaces the field, so the UdpClient that was there before is
                // not closed or disposed by this accessor.
                return ((System.Net.Sockets.UdpClient)(m_privateObject.GetField("_udpClient")));
            }
        
            set {
                m_privateObject.SetField("_udpClient", value);
            }
        }        
        [ShadowingAttribute("_localEP")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Net.IPEndPoint _localEP {
        
            get {
                // Reads and writes the server's local endpoint field with no checks, so null can
                // be stored through the setter.
                return ((System.Net.IPEndPoint)(m_privateObject.GetField("_localEP")));
            }
        
            set {
                m_privateObject.SetField("_localEP", value);
            }
        }
        
        [ShadowingAttribute("_discover")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public byte[] _discover {
            get {
                // A null field comes back as null, because casting null to byte[] succeeds.
                // Otherwise the server's own array is returned, so changing its bytes changes what
                // the server holds.
                object fieldValue = m_privateObject.GetField("_discover");
                if (fieldValue is byte[])
                   fieldValue = (byte[])fieldValue;
                return ((byte[])fieldValue);
            }
        
            set {
                m_privateObject.SetField("_discover", value);
            }
        }        
        [ShadowingAttribute("_events")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public Caliburn.Micro.IEventAggregator _events {
        
            get {
                // This property has a getter only, so the Caliburn.Micro IEventAggregator the
                // server holds can be read but not replaced through this class.
                return ((Caliburn.Micro.IEventAggregator)(m_privateObject.GetField("_events")));
            }        }        
    [ShadowingAttribute("_dhcpInfo")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo> _dhcpInfo {
        
            get {
                // Reads the table field directly rather than through the DHCPInfo getter. For this
                // reference type, reflection returns the server's own dictionary, so entries a
                // test adds or removes change the server's state.
                object fieldValue = m_privateObject.GetField("_dhcpInfo");
                {
                    Type fieldType = typeof(System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo>);
                    if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                        fieldValue = fieldType.GetMethod("AttachShadow").Invoke(null, new object[] {fieldValue});;
                }
                return ((System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo>)(System.Collections.Generic.Dictionary<System.Net.IPAddress, DHCPInfo>)(fieldValue));
            }
        
            set {
                m_privateObject.SetField("_dhcpInfo", value);
            }
        }
        
        [ShadowingAttribute("_netInfo")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo _netInfo {
        
            get {
                // Gives the network-info field as stored. The setter lets a test place its own
                // object there before calling a method of the server.
                return ((TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo)(m_privateObject.GetField("_netInfo")));
            }
        
            set {
                m_privateObject.SetField("_netInfo", value);
            }
        }
        
        [ShadowingAttribute("BOOTP_CLIENT_PORT")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int BOOTP_CLIENT_PORT {
        
            get {
                // Static fields are read through the PrivateType alone, so these constants can be
                // checked without creating a server. Each value is unboxed to the type declared
                // here, which must match the field's stored type exactly or the cast throws
                // InvalidCastException.
                return ((int)(m_privateType.GetStaticField("BOOTP_CLIENT_PORT")));
            }        }        
    [ShadowingAttribute("BOOTP_SERVER_PORT")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int BOOTP_SERVER_PORT {
        
            get {
                return ((int)(m_privateType.GetStaticField("BOOTP_SERVER_PORT")));
            }        }        
    [ShadowingAttribute("BOOTP_REQUEST")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int BOOTP_REQUEST {
        
            get {
                return ((int)(m_privateType.GetStaticField("BOOTP_REQUEST")));
            }        }        
    [ShadowingAttribute("ETHERNET_TYPE")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int ETHERNET_TYPE {
        
            get {
                return ((int)(m_privateType.GetStaticField("ETHERNET_TYPE")));
            }        }        
    [ShadowingAttribute("MACADDR_LEN")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int MACADDR_LEN {
        
            get {
                return ((int)(m_privateType.GetStaticField("MACADDR_LEN")));
            }        }        
    [ShadowingAttribute("MAGIC_VALUE")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static uint MAGIC_VALUE {
        
            get {
                // Declared uint, unlike the int constants around it. Unboxing a stored uint as int
                // would throw, so this declared type must follow the field's own type.
                return ((uint)(m_privateType.GetStaticField("MAGIC_VALUE")));
            }        }        
    [ShadowingAttribute("MAKE_USER_WAIT_DHCP")]
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling",
            Justification = "Generated Code")]
        public static int MAKE_USER_WAIT_DHCP {
        
            get {
                // Read the same way as the other constants. None of them has a setter here.
                return ((int)(m_privateType.GetStaticField("MAKE_USER_WAIT_DHCP")));
            }        }    
    }
}
