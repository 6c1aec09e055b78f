/*
 * Reaches non-public members of the HiQnetNetworkManager assembly from tests, using the MSTest
 * reflection helpers PrivateType and PrivateObject. Each accessor class holds one static
 * PrivateType that names the shadowed type by assembly name and type name. Each instance wraps a
 * PrivateObject bound to a real target, so every shadowed method, field or enum member becomes a
 * by-name Invoke, GetField/SetField or GetStaticField call. Instances come from AttachShadow on an
 * existing object or, for the enum accessor, from a parameterless constructor. Every lookup is by
 * string, so renaming a member or changing its parameters in the main assembly breaks these calls
 * only when a test runs them.
 */
namespace HiQnetNetworkManager.Converters {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Globalization;
    using System.Windows.Data;
    
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.Converters.SubnetMaskColorConverter")]
    public partial class SubnetMaskColorConverter_Accessor : BaseShadow, IMultiValueConverter {
        
        /// <summary>
        /// Static and shared by every instance of this accessor. It resolves the converter type
        /// from the assembly's full display name and the type's full name. If that assembly or type
        /// cannot be resolved, the failure comes out of this static initializer, as a
        /// TypeInitializationException, the first time the accessor class is used. It does not wait
        /// until a member is called.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Converters.SubnetMaskColorConverter");
        
        public SubnetMaskColorConverter_Accessor(PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// Exposes the same PrivateType the instances use, so a test can call static members of the
        /// shadowed type through it or inspect its ReferencedType.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an already-constructed converter instead of creating one. The PrivateObject binds
        /// to the members declared on the shadowed type, so calls made through the returned
        /// accessor reach that exact object and see its current state.
        /// </summary>
        public static SubnetMaskColorConverter_Accessor AttachShadow(System.Object a) {
            return new SubnetMaskColorConverter_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// The attribute records the shadowed member's name and, after the @, its parameter count.
        /// That count matches the four typed slots built below.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ConvertBack@4")]
        public Object[] ConvertBack(System.Object value, System.Type[] targetType, System.Object parameter, System.Globalization.CultureInfo culture) {
            // The parallel arrays pair each declared parameter type with its argument. Invoke uses
            // the type array to pick the overload, so an argument of null still selects
            // ConvertBack(object, Type[], object, CultureInfo) and not some other ConvertBack.
            Type[] privateParams = new Type[4];
            System.Object[] privateData = new System.Object[4];
            privateParams[0] = typeof(object);
            privateParams[1] = typeof(Type[]);
            privateParams[2] = typeof(object);
            privateParams[3] = typeof(System.Globalization.CultureInfo);
            // An argument that is itself an accessor is replaced by the real object it wraps, so
            // the converter never receives a shadow. For example, an accessor around object X
            // passes X, a plain value such as a string passes unchanged, and null stays null.
            privateData[0] = ((value == null) ? (System.Object) null : (((value is BaseShadow) ? ((BaseShadow) value).Target : value)));
            // targetType and culture are not unwrapped, because their declared types cannot be
            // accessors. They are passed through as given, including null.
            privateData[1] = targetType;
            privateData[2] = ((parameter == null) ? (System.Object) null : (((parameter is BaseShadow) ? ((BaseShadow) parameter).Target : parameter)));
            privateData[3] = culture;
            // The reflective result is cast back to object[]. A null result stays null under this
            // cast, and any other non-array result would throw InvalidCastException here rather
            // than inside the converter.
            return ((Object[])(m_privateObject.Invoke("ConvertBack", privateParams, privateData)));
        }
    }
}
namespace HiQnetNetworkManager {
    using System;
        using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Shadows the IDeviceModelFSM interface rather than a class, so AttachShadow must be given an
    /// object that implements it. Consume is virtual here, so a test can subclass this wrapper and
    /// override the call.
    /// </summary>
    public class IDeviceModelFSM_Impl : BaseShadow, IDeviceModelFSM_Accessor {
        
        /// <summary>
        /// Names the interface type. Invoke on a PrivateObject built from it looks up Consume as
        /// declared on the interface, so any implementing object can be driven through the same
        /// wrapper.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IDeviceModelFSM");
        
        public IDeviceModelFSM_Impl(PrivateObject a) : 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds the wrapper to an existing implementation. Nothing checks the object's type here,
        /// so an unsuitable object shows up only when Consume is invoked.
        /// </summary>
        public static IDeviceModelFSM_Impl AttachShadow(System.Object a) {
            return new IDeviceModelFSM_Impl(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Three parameters, matching Consume@3. It returns the status the real implementation
        /// computes from the current status, the transition and the device.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Consume@3")]
        public virtual DeviceStatus Consume(DeviceStatus current, DeviceTransition transition, IDeviceModel device) {
            // The parameter types are fixed to DeviceStatus, DeviceTransition and IDeviceModel, so
            // the three-argument overload is chosen even when device is null.
            Type[] privateParams = new Type[3];
            System.Object[] privateData = new System.Object[3];
            privateParams[0] = typeof(DeviceStatus);
            privateParams[1] = typeof(DeviceTransition);
            privateParams[2] = typeof(IDeviceModel);
            privateData[0] = current;
            privateData[1] = transition;
            privateData[2] = device;
            // Unlike ConvertBack, no argument is unwrapped, so device must already be the real
            // IDeviceModel and not an accessor around one. The returned object is cast straight to
            // DeviceStatus.
            return ((DeviceStatus)(m_privateObject.Invoke("Consume", privateParams, privateData)));
        }
    }
    
    /// <summary>
    /// Shadows the concrete DeviceModelFSM class and implements the same accessor interface as
    /// IDeviceModelFSM_Impl, so tests written against that interface can use either wrapper.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.DeviceModelFSM")]
    public class DeviceModelFSM_Accessor : BaseShadow, IDeviceModelFSM_Accessor {
        
        /// <summary>
        /// Resolved once per test domain from the same assembly display name as the other
        /// accessors. Every instance of this accessor shares it.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DeviceModelFSM");
        
        public DeviceModelFSM_Accessor(PrivateObject a) : 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static DeviceModelFSM_Accessor AttachShadow(System.Object a) {
            return new DeviceModelFSM_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Calls the concrete class's Consume directly. It is not virtual here, so a test cannot
        /// override it through this wrapper the way it can through IDeviceModelFSM_Impl.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Consume@3")]
        public DeviceStatus Consume(DeviceStatus current, DeviceTransition transition, IDeviceModel device) {
            Type[] privateParams = new Type[3];
            System.Object[] privateData = new System.Object[3];
            privateParams[0] = typeof(DeviceStatus);
            privateParams[1] = typeof(DeviceTransition);
            privateParams[2] = typeof(IDeviceModel);
            privateData[0] = current;
            privateData[1] = transition;
            privateData[2] = device;
            // The result depends on the private fields exposed below, so a test that sets
            // _viewModel or _tcpConnectionStatus first controls the state the call sees.
            return ((DeviceStatus)(m_privateObject.Invoke("Consume", privateParams, privateData)));
        }
        
        /// <summary>
        /// Two parameters, matching TestForConflictOrLocked@2. The device comes first and the
        /// status second, the reverse of Consume's leading status argument.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TestForConflictOrLocked@2")]
        public DeviceStatus TestForConflictOrLocked(IDeviceModel device, DeviceStatus state) {
            // The type array fixes the signature to (IDeviceModel, DeviceStatus), so swapping the
            // argument order at a call site is caught by the compiler on this wrapper and not by
            // reflection.
            Type[] privateParams = new Type[2];
            System.Object[] privateData = new System.Object[2];
            privateParams[0] = typeof(IDeviceModel);
            privateParams[1] = typeof(DeviceStatus);
            privateData[0] = device;
            privateData[1] = state;
            // The status returned by the private method is cast back to DeviceStatus unchanged.
            // Whatever the instance computes from the device and the given state reaches the test
            // directly.
            return ((DeviceStatus)(m_privateObject.Invoke("TestForConflictOrLocked", privateParams, privateData)));
        }
        
        /// <summary>
        /// Reads and writes the private _viewModel field of the wrapped instance by name. A test
        /// can swap in its own DevicesViewModel before calling Consume or TestForConflictOrLocked,
        /// and read it back afterwards.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_viewModel")]
        public DevicesViewModel _viewModel {
            get {
                return ((DevicesViewModel)(m_privateObject.GetField("_viewModel")));
            }
            // Writes straight into the field and bypasses any property or constructor logic the
            // class applies. Setting null is passed through as is.
            set {
                m_privateObject.SetField("_viewModel", value);
            }
        }
        
        /// <summary>
        /// Gives the same direct field access for the connection-status collaborator. A test can
        /// replace it with its own ITCPConnectionStatus to steer the instance without a real TCP
        /// connection.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("_tcpConnectionStatus")]
        public ITCPConnectionStatus _tcpConnectionStatus {
            get {
                return ((ITCPConnectionStatus)(m_privateObject.GetField("_tcpConnectionStatus")));
            }
            // The write lands on the live instance the accessor wraps, so it also affects every
            // other reference to that object held by the code under test.
            set {
                m_privateObject.SetField("_tcpConnectionStatus", value);
            }
        }
    }
    
    /// <summary>
    /// Shadows the DHCPOptionEnum enum type. Each static property below reads one enum member by
    /// name, and value__ exposes the stored numeric value of a wrapped instance.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.DHCPOptionEnum")]
    public class DHCPOptionEnum_Accessor : BaseShadow {
        
        /// <summary>
        /// Resolves the enum type from the same assembly display name as the other accessors. Every
        /// property and constructor of this accessor goes through this one instance.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DHCPOptionEnum");
        
        public DHCPOptionEnum_Accessor(PrivateObject a) : 
                base(a) {
        }
        
        /// <summary>
        /// Asks PrivateObject to create an instance of the enum type with no constructor arguments.
        /// For an enum type that instance is its default value. The new object is boxed, and it is
        /// separate from any enum variable in the caller.
        /// </summary>
        public DHCPOptionEnum_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, null)) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Passing an enum value to this object parameter boxes a copy. The accessor wraps that
        /// box, so later writes through value__ change the box and not the caller's original
        /// variable.
        /// </summary>
        public static DHCPOptionEnum_Accessor AttachShadow(System.Object a) {
            return new DHCPOptionEnum_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// value__ is the instance field every C# enum uses to store its underlying value. Its byte
        /// type here limits the readable and writable range to 0 through 255.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
        public byte value__ {
            get {
                return ((byte)(m_privateObject.GetField("value__")));
            }
            // The setter stores a byte into the boxed enum the PrivateObject holds. Reading
            // value__ back returns it, and nothing outside that box changes.
            set {
                m_privateObject.SetField("value__", value);
            }
        }
        
        /// <summary>
        /// Every static getter below follows the same pattern. It reads the enum member as a static
        /// field by its exact name and unboxes the result to DHCPOptionEnum.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SubnetMask")]
        public static DHCPOptionEnum SubnetMask {
            get {
                // Enum members are static literal fields of the enum type, so GetStaticField can
                // read them by name without any instance. A misspelled or renamed member fails
                // here at run time.
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("SubnetMask")));
            }
        }
        
        /// <summary>
        /// Each getter performs a fresh reflective lookup on every call. A test that compares many
        /// values in a loop can read the member once into a local.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TimeOffset")]
        public static DHCPOptionEnum TimeOffset {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TimeOffset")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Router")]
        public static DHCPOptionEnum Router {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("Router")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TimeServer")]
        public static DHCPOptionEnum TimeServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TimeServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NameServer")]
        public static DHCPOptionEnum NameServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NameServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DomainNameServer")]
        public static DHCPOptionEnum DomainNameServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DomainNameServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LogServer")]
        public static DHCPOptionEnum LogServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("LogServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CookieServer")]
        public static DHCPOptionEnum CookieServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("CookieServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LPRServer")]
        public static DHCPOptionEnum LPRServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("LPRServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ImpressServer")]
        public static DHCPOptionEnum ImpressServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ImpressServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ResourceLocServer")]
        public static DHCPOptionEnum ResourceLocServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ResourceLocServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HostName")]
        public static DHCPOptionEnum HostName {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("HostName")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BootFileSize")]
        public static DHCPOptionEnum BootFileSize {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("BootFileSize")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MeritDump")]
        public static DHCPOptionEnum MeritDump {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("MeritDump")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DomainName")]
        public static DHCPOptionEnum DomainName {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DomainName")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SwapServer")]
        public static DHCPOptionEnum SwapServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("SwapServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RootPath")]
        public static DHCPOptionEnum RootPath {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("RootPath")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ExtensionsPath")]
        public static DHCPOptionEnum ExtensionsPath {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ExtensionsPath")));
            }
        }
        
        /// <summary>
        /// The property name matches the field name passed to GetStaticField character for
        /// character. Both must change together if the enum member is renamed.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IpForwarding")]
        public static DHCPOptionEnum IpForwarding {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("IpForwarding")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NonLocalSourceRouting")]
        public static DHCPOptionEnum NonLocalSourceRouting {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NonLocalSourceRouting")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PolicyFilter")]
        public static DHCPOptionEnum PolicyFilter {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("PolicyFilter")));
            }
        }
        
        /// <summary>
        /// The returned value is the real enum constant, so it can be compared with values produced
        /// by the code under test using ordinary equality.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MaximumDatagramReAssemblySize")]
        public static DHCPOptionEnum MaximumDatagramReAssemblySize {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("MaximumDatagramReAssemblySize")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultIPTimeToLive")]
        public static DHCPOptionEnum DefaultIPTimeToLive {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DefaultIPTimeToLive")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PathMTUAgingTimeout")]
        public static DHCPOptionEnum PathMTUAgingTimeout {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("PathMTUAgingTimeout")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PathMTUPlateauTable")]
        public static DHCPOptionEnum PathMTUPlateauTable {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("PathMTUPlateauTable")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("InterfaceMTU")]
        public static DHCPOptionEnum InterfaceMTU {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("InterfaceMTU")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AllSubnetsAreLocal")]
        public static DHCPOptionEnum AllSubnetsAreLocal {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("AllSubnetsAreLocal")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BroadcastAddress")]
        public static DHCPOptionEnum BroadcastAddress {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("BroadcastAddress")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PerformMaskDiscovery")]
        public static DHCPOptionEnum PerformMaskDiscovery {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("PerformMaskDiscovery")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MaskSupplier")]
        public static DHCPOptionEnum MaskSupplier {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("MaskSupplier")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PerformRouterDiscovery")]
        public static DHCPOptionEnum PerformRouterDiscovery {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("PerformRouterDiscovery")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RouterSolicitationAddress")]
        public static DHCPOptionEnum RouterSolicitationAddress {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("RouterSolicitationAddress")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("StaticRoute")]
        public static DHCPOptionEnum StaticRoute {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("StaticRoute")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TrailerEncapsulation")]
        public static DHCPOptionEnum TrailerEncapsulation {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TrailerEncapsulation")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ARPCacheTimeout")]
        public static DHCPOptionEnum ARPCacheTimeout {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ARPCacheTimeout")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("EthernetEncapsulation")]
        public static DHCPOptionEnum EthernetEncapsulation {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("EthernetEncapsulation")));
            }
        }
        
        /// <summary>
        /// Compares equal to the enum's own constant of the same name. Casting it to byte gives the
        /// same number that value__ shows on a wrapped instance holding this member.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TCPDefaultTTL")]
        public static DHCPOptionEnum TCPDefaultTTL {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TCPDefaultTTL")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TCPKeepaliveInterval")]
        public static DHCPOptionEnum TCPKeepaliveInterval {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TCPKeepaliveInterval")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TCPKeepaliveGarbage")]
        public static DHCPOptionEnum TCPKeepaliveGarbage {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TCPKeepaliveGarbage")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkInformationServiceDomain")]
        public static DHCPOptionEnum NetworkInformationServiceDomain {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetworkInformationServiceDomain")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkInformationServers")]
        public static DHCPOptionEnum NetworkInformationServers {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetworkInformationServers")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkTimeProtocolServers")]
        public static DHCPOptionEnum NetworkTimeProtocolServers {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetworkTimeProtocolServers")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("VendorSpecificInformation")]
        public static DHCPOptionEnum VendorSpecificInformation {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("VendorSpecificInformation")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetBIOSoverTCPIPNameServer")]
        public static DHCPOptionEnum NetBIOSoverTCPIPNameServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetBIOSoverTCPIPNameServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetBIOSoverTCPIPDatagramDistributionServer")]
        public static DHCPOptionEnum NetBIOSoverTCPIPDatagramDistributionServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetBIOSoverTCPIPDatagramDistributionServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetBIOSoverTCPIPNodeType")]
        public static DHCPOptionEnum NetBIOSoverTCPIPNodeType {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetBIOSoverTCPIPNodeType")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetBIOSoverTCPIPScope")]
        public static DHCPOptionEnum NetBIOSoverTCPIPScope {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetBIOSoverTCPIPScope")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("XWindowSystemFontServer")]
        public static DHCPOptionEnum XWindowSystemFontServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("XWindowSystemFontServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("XWindowSystemDisplayManager")]
        public static DHCPOptionEnum XWindowSystemDisplayManager {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("XWindowSystemDisplayManager")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RequestedIPAddress")]
        public static DHCPOptionEnum RequestedIPAddress {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("RequestedIPAddress")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("IPAddressLeaseTime")]
        public static DHCPOptionEnum IPAddressLeaseTime {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("IPAddressLeaseTime")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("OptionOverload")]
        public static DHCPOptionEnum OptionOverload {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("OptionOverload")));
            }
        }
        
        /// <summary>
        /// The name's casing is used exactly as declared in the enum. Reflection lookups here are
        /// case-sensitive, so the string must keep this mixed casing.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DHCPMessageTYPE")]
        public static DHCPOptionEnum DHCPMessageTYPE {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DHCPMessageTYPE")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ServerIdentifier")]
        public static DHCPOptionEnum ServerIdentifier {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ServerIdentifier")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ParameterRequestList")]
        public static DHCPOptionEnum ParameterRequestList {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ParameterRequestList")));
            }
        }
        
        /// <summary>
        /// Read like every other member, by its field name through the shared PrivateType, and
        /// unboxed to DHCPOptionEnum.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Message")]
        public static DHCPOptionEnum Message {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("Message")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MaximumDHCPMessageSize")]
        public static DHCPOptionEnum MaximumDHCPMessageSize {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("MaximumDHCPMessageSize")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RenewalTimeValue_T1")]
        public static DHCPOptionEnum RenewalTimeValue_T1 {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("RenewalTimeValue_T1")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RebindingTimeValue_T2")]
        public static DHCPOptionEnum RebindingTimeValue_T2 {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("RebindingTimeValue_T2")));
            }
        }
        
        /// <summary>
        /// The lower-case spelling inside the name must match the enum member exactly, or the
        /// lookup fails when the getter runs.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Vendorclassidentifier")]
        public static DHCPOptionEnum Vendorclassidentifier {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("Vendorclassidentifier")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ClientIdentifier")]
        public static DHCPOptionEnum ClientIdentifier {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("ClientIdentifier")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkInformationServicePlusDomain")]
        public static DHCPOptionEnum NetworkInformationServicePlusDomain {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetworkInformationServicePlusDomain")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NetworkInformationServicePlusServers")]
        public static DHCPOptionEnum NetworkInformationServicePlusServers {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NetworkInformationServicePlusServers")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TFTPServerName")]
        public static DHCPOptionEnum TFTPServerName {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("TFTPServerName")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("BootfileName")]
        public static DHCPOptionEnum BootfileName {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("BootfileName")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("MobileIPHomeAgent")]
        public static DHCPOptionEnum MobileIPHomeAgent {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("MobileIPHomeAgent")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("SMTPServer")]
        public static DHCPOptionEnum SMTPServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("SMTPServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("POP3Server")]
        public static DHCPOptionEnum POP3Server {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("POP3Server")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("NNTPServer")]
        public static DHCPOptionEnum NNTPServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("NNTPServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultWWWServer")]
        public static DHCPOptionEnum DefaultWWWServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DefaultWWWServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultFingerServer")]
        public static DHCPOptionEnum DefaultFingerServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DefaultFingerServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DefaultIRCServer")]
        public static DHCPOptionEnum DefaultIRCServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("DefaultIRCServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("StreetTalkServer")]
        public static DHCPOptionEnum StreetTalkServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("StreetTalkServer")));
            }
        }
        
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("STDAServer")]
        public static DHCPOptionEnum STDAServer {
            get {
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("STDAServer")));
            }
        }
        
        /// <summary>
        /// The last member shadowed here, exposed like the rest as a static read-only value.
        /// </summary>
        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("END_Option")]
        public static DHCPOptionEnum END_Option {
            get {
                // A failed lookup, such as a missing member name, surfaces from GetStaticField at
                // call time. It is not caught when the accessor type loads.
                return ((DHCPOptionEnum)(m_privateType.GetStaticField("END_Option")));
            }
        }
    }
}
