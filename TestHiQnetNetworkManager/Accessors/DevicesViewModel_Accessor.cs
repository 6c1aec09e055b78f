/*
 * Exposes the private members of HiQnetNetworkManager.DevicesViewModel and two of its nested types
 * to unit tests by forwarding each member through MSTest's PrivateObject and PrivateType
 * reflection helpers. Each wrapper class resolves its target type once, in a static constructor,
 * into its own static PrivateType, and each wrapper instance holds a PrivateObject over one real
 * object, reached through the m_privateObject and Target members inherited from BaseShadow.
 * Methods and property accessors pack their parameters into parallel Type and object arrays and
 * call Invoke by member name, while fields are read and written by name with GetField and
 * SetField. Values of a wrapped type are wrapped on the way out with AttachShadow, and wherever a
 * parameter is typed object or as a nested wrapper, a wrapper passed in is replaced by its Target
 * before the call. A wrapper is normally built by calling AttachShadow on an existing object.
 */
namespace HiQnetNetworkManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows.Threading;
    using Caliburn.Micro;
    using Foundation;
    using Foundation.Interfaces;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("HiQnetNetworkManager.DevicesViewModel")]
    public class DevicesViewModel_Accessor : BaseShadow, IHandle<PopulateTestDataMessage>, IHandle, IHandle<ApplyEditsMessage>, IHandle<NodeAddressConflictMessage>, IHandle<RescanNetworkMessage>, IHandle<RouteRemovedMessage>, IHandle<DiscoInfoMessage>, IHandle<TCPConnectionEstablishedMessage>, IHandle<AttributesMessage>, IHandle<NetworkInfoMessage>, IHandle<AppShutdownMessage>, IHandle<DeviceStatusFilterMessage>, IHandle<RevertEditsMessage>, IHandle<ClearContainerMessage>, IHandle<SaveAsMessage>, IHandle<RouteAddedMessage>
    {
        
        /// <summary>
        /// Shared by every instance and by the static members of this class, and set once by the
        /// static constructor. Each nested wrapper class declares its own field of the same name,
        /// so each class resolves only its own target type.
        /// </summary>
        protected static PrivateType m_privateType;

        static DevicesViewModel_Accessor()
        {
            // PrivateType resolves the assembly and full type name given here; any exception
            // thrown while resolving surfaces as a TypeInitializationException on every later use
            // of this class, including AttachShadow.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesViewModel");
        }

        /// <summary>
        /// Expects a PrivateObject already bound to a DevicesViewModel; AttachShadow builds one
        /// from a plain instance.
        /// </summary>
        public DevicesViewModel_Accessor(PrivateObject a) : 
                base(a)
        {
        }
        
        /// <summary>
        /// The resolved DevicesViewModel type, for tests that need to construct instances or reach
        /// static members without going through a wrapper.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Binds a new wrapper to the given object through the cached PrivateType, so member
        /// lookups are made against DevicesViewModel. Each call creates a new wrapper, but wrappers
        /// over the same object share all state, because every read and write goes straight to that
        /// object.
        /// </summary>
        public static DevicesViewModel_Accessor AttachShadow(object a)
        {
            return new DevicesViewModel_Accessor(new PrivateObject(a, m_privateType));
        }
        
        /// <summary>
        /// Forwards to the target's collection-changed handler, so a test can feed it a crafted
        /// NotifyCollectionChangedEventArgs without changing any collection.
        /// </summary>
        [Shadowing("_devices_CollectionChanged@2")]
        public void _devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The Type array, not the runtime types of the arguments, decides which overload
            // Invoke binds to, so a null argument still selects the intended method.
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(object);
            argumentTypes[1] = typeof(NotifyCollectionChangedEventArgs);
            // Object-typed parameters are unwrapped: null stays null, a BaseShadow is replaced by
            // its Target, and anything else passes unchanged, so the target receives the wrapped
            // object rather than the wrapper.
            arguments[0] = ((sender == null) ? ((object)(null)) : ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender));
            arguments[1] = e;
            m_privateObject.Invoke("_devices_CollectionChanged", argumentTypes, arguments);
        }
        
        /// <summary>
        /// The delegate is passed as given, so the target receives the caller's own Action
        /// instance.
        /// </summary>
        [Shadowing("RegisterRefreshFilter@1")]
        public void RegisterRefreshFilter(Action action)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(Action);
            arguments[0] = action;
            m_privateObject.Invoke("RegisterRefreshFilter", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Only get_Devices is shadowed, so this is read-only here; the collection returned is
        /// whatever the target's getter returns, not a copy made by this wrapper. The _devices
        /// field accessor below is the way to replace it.
        /// </summary>
        [Shadowing("Devices")]
        public BindableCollection<DevicesModel> Devices
        {
            [Shadowing("get_Devices@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                return ((BindableCollection<DevicesModel>)(m_privateObject.Invoke("get_Devices", argumentTypes, arguments)));
            }
        }
        
        /// <summary>
        /// The nullable flags call the property accessor methods by their underlying names, so any
        /// logic in the real getter and setter runs, unlike the direct field accessors further
        /// down.
        /// </summary>
        [Shadowing("IsDHCP")]
        public System.Nullable<bool> IsDHCP
        {
            [Shadowing("get_IsDHCP@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                // Invoke returns a boxed value; a null return unboxes to a Nullable with no value
                // instead of throwing.
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsDHCP", argumentTypes, arguments)));
            }
            [Shadowing("set_IsDHCP@1")]
            set
            {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(System.Nullable<bool>);
                arguments[0] = value;
                m_privateObject.Invoke("set_IsDHCP", argumentTypes, arguments);
            }
        }
        
        [Shadowing("IsRandomID")]
        public System.Nullable<bool> IsRandomID
        {
            [Shadowing("get_IsRandomID@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsRandomID", argumentTypes, arguments)));
            }
            [Shadowing("set_IsRandomID@1")]
            set
            {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(System.Nullable<bool>);
                arguments[0] = value;
                m_privateObject.Invoke("set_IsRandomID", argumentTypes, arguments);
            }
        }
        
        [Shadowing("IsLocate")]
        public System.Nullable<bool> IsLocate
        {
            [Shadowing("get_IsLocate@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsLocate", argumentTypes, arguments)));
            }
            [Shadowing("set_IsLocate@1")]
            set
            {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(System.Nullable<bool>);
                arguments[0] = value;
                m_privateObject.Invoke("set_IsLocate", argumentTypes, arguments);
            }
        }
        
        /// <summary>
        /// Read-only: only get_IsDirty is shadowed, so the result reflects whatever the target's
        /// getter computes at the moment of the call.
        /// </summary>
        [Shadowing("IsDirty")]
        public bool IsDirty
        {
            [Shadowing("get_IsDirty@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsDirty", argumentTypes, arguments)));
            }
        }
        
        /// <summary>
        /// Parameters with a specific declared type, such as DevicesModel here, are passed exactly
        /// as given with no unwrapping, so a real model instance must be supplied.
        /// </summary>
        [Shadowing("AddDevice@1")]
        public void AddDevice(DevicesModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DevicesModel);
            arguments[0] = device;
            m_privateObject.Invoke("AddDevice", argumentTypes, arguments);
        }
        
        [Shadowing("RemoveDevice@1")]
        public void RemoveDevice(DevicesModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DevicesModel);
            arguments[0] = device;
            m_privateObject.Invoke("RemoveDevice", argumentTypes, arguments);
        }
        
        /// <summary>
        /// No arguments, so empty Type and object arrays select the parameterless overload.
        /// </summary>
        [Shadowing("RemoveAllDevices@0")]
        public void RemoveAllDevices()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("RemoveAllDevices", argumentTypes, arguments);
        }
        
        /// <summary>
        /// The Type array names the interface IDeviceModel, so the target overload declared with
        /// that parameter type is chosen even when a concrete implementation is passed.
        /// </summary>
        [Shadowing("HasIPConflict@1")]
        public bool HasIPConflict(IDeviceModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(IDeviceModel);
            arguments[0] = device;
            return ((bool)(m_privateObject.Invoke("HasIPConflict", argumentTypes, arguments)));
        }
        
        [Shadowing("HasIDConflict@1")]
        public bool HasIDConflict(IDeviceModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(IDeviceModel);
            arguments[0] = device;
            return ((bool)(m_privateObject.Invoke("HasIDConflict", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Unwrapped like an event sender, so a wrapper, for example a DeviceStatusFilterStatus
        /// shadow, can be passed and the target receives the object it wraps.
        /// </summary>
        [Shadowing("PassesDeviceStatusFilter@1")]
        public bool PassesDeviceStatusFilter(object p)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(object);
            arguments[0] = ((p == null) ? ((object)(null)) : ((p is BaseShadow) ? ((BaseShadow)p).Target : p));
            return ((bool)(m_privateObject.Invoke("PassesDeviceStatusFilter", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// The helper is passed unchanged, so a test double implementing IAskUserForAdminPassword
        /// can be supplied and the target receives it directly.
        /// </summary>
        [Shadowing("CheckUserUnlocked@1")]
        public bool CheckUserUnlocked(IAskUserForAdminPassword dlghelper)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(IAskUserForAdminPassword);
            arguments[0] = dlghelper;
            return ((bool)(m_privateObject.Invoke("CheckUserUnlocked", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Runs the target method once with no arguments; the wrapper adds no checks of its own.
        /// </summary>
        [Shadowing("SendAggregateIsDirtyMessageIfNeeded@0")]
        public void SendAggregateIsDirtyMessageIfNeeded()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("SendAggregateIsDirtyMessageIfNeeded", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Lets a test deliver a crafted PropertyChangedEventArgs straight to the target's handler,
        /// with any sender unwrapped first, without raising the event on a device.
        /// </summary>
        [Shadowing("device_PropertyChanged@2")]
        public void device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(object);
            argumentTypes[1] = typeof(PropertyChangedEventArgs);
            arguments[0] = ((sender == null) ? ((object)(null)) : ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender));
            arguments[1] = e;
            m_privateObject.Invoke("device_PropertyChanged", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Getter only: the event aggregator field can be read, for instance to publish or
        /// subscribe in a test, but not replaced through this wrapper.
        /// </summary>
        [Shadowing("_events")]
        public IEventAggregator _events
        {
            get
            {
                return ((IEventAggregator)(m_privateObject.GetField("_events")));
            }
        }
        
        /// <summary>
        /// Reads and writes the backing field itself, so no property setter or other target code
        /// runs; any handlers the target attached to the old collection stay on it, and this
        /// wrapper attaches none to a new one.
        /// </summary>
        [Shadowing("_devices")]
        public BindableCollection<DevicesModel> _devices
        {
            get
            {
                return ((BindableCollection<DevicesModel>)(m_privateObject.GetField("_devices")));
            }
            set
            {
                m_privateObject.SetField("_devices", value);
            }
        }
        
        /// <summary>
        /// Direct field access lets a test swap in its own IDeviceModelFSM implementation; the
        /// assignment runs no target code.
        /// </summary>
        [Shadowing("_deviceStatusFSM")]
        public IDeviceModelFSM _deviceStatusFSM
        {
            get
            {
                return ((IDeviceModelFSM)(m_privateObject.GetField("_deviceStatusFSM")));
            }
            set
            {
                m_privateObject.SetField("_deviceStatusFSM", value);
            }
        }
        
        /// <summary>
        /// The field holds an instance of the private nested converter, so the getter wraps it with
        /// DeviceStatusFilterConverter.AttachShadow and the setter stores the wrapper's Target;
        /// null passes through both ways. Each read returns a new wrapper over the same converter.
        /// </summary>
        [Shadowing("_deviceStatusFilter")]
        public DevicesViewModel_Accessor.DeviceStatusFilterConverter _deviceStatusFilter
        {
            get
            {
                object value = m_privateObject.GetField("_deviceStatusFilter");
                return ((DevicesViewModel_Accessor.DeviceStatusFilterConverter)((value == null) ? ((DevicesViewModel_Accessor.DeviceStatusFilterConverter)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterConverter.AttachShadow(value)));
            }
            set
            {
                m_privateObject.SetField("_deviceStatusFilter", ((value == null) ? ((object)(null)) : ((object)(value.Target))));
            }
        }
        
        /// <summary>
        /// Writing here replaces the stored delegate directly, bypassing RegisterRefreshFilter and
        /// any code it runs.
        /// </summary>
        [Shadowing("_refreshFilter")]
        public Action _refreshFilter
        {
            get
            {
                return ((Action)(m_privateObject.GetField("_refreshFilter")));
            }
            set
            {
                m_privateObject.SetField("_refreshFilter", value);
            }
        }
        
        /// <summary>
        /// Replacing the timer reference only swaps the field; this wrapper neither stops nor
        /// detaches the timer previously stored there.
        /// </summary>
        [Shadowing("_pulseDevicesTimer")]
        public DispatcherTimer _pulseDevicesTimer
        {
            get
            {
                return ((DispatcherTimer)(m_privateObject.GetField("_pulseDevicesTimer")));
            }
            set
            {
                m_privateObject.SetField("_pulseDevicesTimer", value);
            }
        }
        
        /// <summary>
        /// Reading unboxes the stored flag; writing it changes only the field, with no target code
        /// run.
        /// </summary>
        [Shadowing("_inCheckUserUnlocked")]
        public bool _inCheckUserUnlocked
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_inCheckUserUnlocked")));
            }
            set
            {
                m_privateObject.SetField("_inCheckUserUnlocked", value);
            }
        }
        
        [Shadowing("_oldIsDirty")]
        public bool _oldIsDirty
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_oldIsDirty")));
            }
            set
            {
                m_privateObject.SetField("_oldIsDirty", value);
            }
        }
        
        /// <summary>
        /// Forwards to the target's instance method with no arguments; the wrapper adds nothing
        /// around the call.
        /// </summary>
        [Shadowing("TestAddTestData@0")]
        public void TestAddTestData()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("TestAddTestData", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Static on the target, so it is reached through m_privateType.InvokeStatic and can be
        /// called without any wrapper or target instance.
        /// </summary>
        [Shadowing("TestGenMoreTestData@1")]
        public static void TestGenMoreTestData(DevicesModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DevicesModel);
            arguments[0] = device;
            m_privateType.InvokeStatic("TestGenMoreTestData", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Calling this runs the timer handler once, synchronously, on the calling thread, with no
        /// timer or dispatcher loop involved; the sender is unwrapped like the other object-typed
        /// parameters.
        /// </summary>
        [Shadowing("_testIPAddrTimer_Tick@2")]
        public void _testIPAddrTimer_Tick(object sender, EventArgs e)
        {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(object);
            argumentTypes[1] = typeof(EventArgs);
            arguments[0] = ((sender == null) ? ((object)(null)) : ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender));
            arguments[1] = e;
            m_privateObject.Invoke("_testIPAddrTimer_Tick", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Same direct-field pattern as _pulseDevicesTimer: assigning swaps the reference without
        /// stopping or detaching the previous timer.
        /// </summary>
        [Shadowing("_testTimer")]
        public DispatcherTimer _testTimer
        {
            get
            {
                return ((DispatcherTimer)(m_privateObject.GetField("_testTimer")));
            }
            set
            {
                m_privateObject.SetField("_testTimer", value);
            }
        }
        
        /// <summary>
        /// Static on the target type, so replacing it here, for example with a seeded Random,
        /// affects every DevicesViewModel in the process, not just the wrapped one.
        /// </summary>
        [Shadowing("_rand")]
        public static Random _rand
        {
            get
            {
                return ((Random)(m_privateType.GetStaticField("_rand")));
            }
            set
            {
                m_privateType.SetStaticField("_rand", value);
            }
        }
        
        /// <summary>
        /// Instance method; the result is cast to string, so a null return from the target comes
        /// back as null.
        /// </summary>
        [Shadowing("TestGenRandIPAddr@0")]
        public string TestGenRandIPAddr()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            return ((string)(m_privateObject.Invoke("TestGenRandIPAddr", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Runs the handler once, synchronously, without any timer, just like
        /// _testIPAddrTimer_Tick.
        /// </summary>
        [Shadowing("_testDHCPTimer_Tick@2")]
        public void _testDHCPTimer_Tick(object sender, EventArgs e)
        {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(object);
            argumentTypes[1] = typeof(EventArgs);
            arguments[0] = ((sender == null) ? ((object)(null)) : ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender));
            arguments[1] = e;
            m_privateObject.Invoke("_testDHCPTimer_Tick", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Static like TestGenMoreTestData, invoked through the shared PrivateType with no
        /// instance.
        /// </summary>
        [Shadowing("TestPopCheckboxes@1")]
        public static void TestPopCheckboxes(DevicesModel device)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DevicesModel);
            arguments[0] = device;
            m_privateType.InvokeStatic("TestPopCheckboxes", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Every Handle overload carries the same Shadowing text, Handle@1; only the message type
        /// placed in the Type array tells Invoke which target overload to bind.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(PopulateTestDataMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(PopulateTestDataMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Forwards the message unchanged; the message object is not unwrapped because its
        /// parameter type is the concrete message class.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(ApplyEditsMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ApplyEditsMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(RevertEditsMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(RevertEditsMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// The message reaches the target synchronously on the calling thread, whether it arrives
        /// through a direct call or through an aggregator the wrapper is subscribed to.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(NodeAddressConflictMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(NodeAddressConflictMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(RescanNetworkMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(RescanNetworkMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(ClearContainerMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ClearContainerMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(RouteAddedMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(RouteAddedMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(RouteRemovedMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(RouteRemovedMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Same forwarding pattern; the message type in the Type array picks the target overload.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(DiscoInfoMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DiscoInfoMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(TCPConnectionEstablishedMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(TCPConnectionEstablishedMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(AttributesMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(AttributesMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(NetworkInfoMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(NetworkInfoMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Calling this runs the target's handling for this message on the wrapped instance only.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(AppShutdownMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(AppShutdownMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Forwards the message exactly as given; this wrapper does not inspect it or touch
        /// _deviceStatusFilter itself.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(DeviceStatusFilterMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(DeviceStatusFilterMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        [Shadowing("Handle@1")]
        public void Handle(SaveAsMessage message)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(SaveAsMessage);
            arguments[0] = message;
            m_privateObject.Invoke("Handle", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Runs the pulse handler once, synchronously, without waiting for _pulseDevicesTimer to
        /// tick; the sender is unwrapped first.
        /// </summary>
        [Shadowing("PulseDevices@2")]
        public void PulseDevices(object sender, EventArgs e)
        {
            Type[] argumentTypes = new Type[2];
            object[] arguments = new object[2];
            argumentTypes[0] = typeof(object);
            argumentTypes[1] = typeof(EventArgs);
            arguments[0] = ((sender == null) ? ((object)(null)) : ((sender is BaseShadow) ? ((BaseShadow)sender).Target : sender));
            arguments[1] = e;
            m_privateObject.Invoke("PulseDevices", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Parameterless, so the empty arrays select the overload with no parameters.
        /// </summary>
        [Shadowing("ClearAllDevices@0")]
        public void ClearAllDevices()
        {
            Type[] argumentTypes = new Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("ClearAllDevices", argumentTypes, arguments);
        }
        
        /// <summary>
        /// Two target overloads share the name and the Shadowing text GetModelByGUID@1; only the
        /// Type array entry, Guid here and GUID_BLOCK_TYPE in the next method, tells them apart.
        /// The Guid is boxed into the argument array.
        /// </summary>
        [Shadowing("GetModelByGUID@1")]
        public DevicesModel GetModelByGUID(Guid guid)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(Guid);
            arguments[0] = guid;
            return ((DevicesModel)(m_privateObject.Invoke("GetModelByGUID", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Selects the GUID_BLOCK_TYPE overload through the Type array entry.
        /// </summary>
        [Shadowing("GetModelByGUID@1")]
        public DevicesModel GetModelByGUID(GUID_BLOCK_TYPE guid)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(GUID_BLOCK_TYPE);
            arguments[0] = guid;
            return ((DevicesModel)(m_privateObject.Invoke("GetModelByGUID", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Both the Type array and the boxed argument are ushort, so the target overload with that
        /// parameter type is matched. The result is a list rather than one model, and it is cast
        /// straight to List of DevicesModel.
        /// </summary>
        [Shadowing("GetModelByID@1")]
        public List<DevicesModel> GetModelByID(ushort nodeID)
        {
            Type[] argumentTypes = new Type[1];
            object[] arguments = new object[1];
            argumentTypes[0] = typeof(ushort);
            arguments[0] = nodeID;
            return ((List<DevicesModel>)(m_privateObject.Invoke("GetModelByID", argumentTypes, arguments)));
        }
        
        /// <summary>
        /// Goes through the property's accessor methods, so any logic in the real setter runs; the
        /// list is passed and returned as a plain IList with no wrapping.
        /// </summary>
        [Shadowing("SelectedItems")]
        public IList SelectedItems
        {
            [Shadowing("get_SelectedItems@0")]
            get
            {
                Type[] argumentTypes = new Type[0];
                object[] arguments = new object[0];
                return ((IList)(m_privateObject.Invoke("get_SelectedItems", argumentTypes, arguments)));
            }
            [Shadowing("set_SelectedItems@1")]
            set
            {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(IList);
                arguments[0] = value;
                m_privateObject.Invoke("set_SelectedItems", argumentTypes, arguments);
            }
        }
        
        /// <summary>
        /// Wraps one value of the target's private nested DeviceStatusFilterStatus type; value__ is
        /// the integer backing field that reflection exposes on enum values, and each static member
        /// reads one named value.
        /// </summary>
        [Shadowing("HiQnetNetworkManager.DevicesViewModel+DeviceStatusFilterStatus")]
        public class DeviceStatusFilterStatus : BaseShadow
        {
            
            protected static PrivateType m_privateType;

            static DeviceStatusFilterStatus()
            {
                // The plus sign separates a nested type's name from its declaring type in
                // reflection type names.
                m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesViewModel+DeviceStatusFilterStatus");
            }

            public DeviceStatusFilterStatus(PrivateObject a) : 
                    base(a)
            {
            }
            
            /// <summary>
            /// Creates a new instance of the referenced type with no constructor arguments, instead
            /// of wrapping an existing value.
            /// </summary>
            public DeviceStatusFilterStatus() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }
            
            /// <summary>
            /// Wraps an existing value; a value-type argument is boxed, and the wrapper works on
            /// that box.
            /// </summary>
            public static DeviceStatusFilterStatus AttachShadow(object a)
            {
                return new DeviceStatusFilterStatus(new PrivateObject(a, m_privateType));
            }
            
            /// <summary>
            /// Reading gives the underlying integer of the wrapped value. Writing changes only the
            /// boxed value inside this wrapper, never the target's static field or any field that
            /// earlier held the value.
            /// </summary>
            [Shadowing("value__")]
            public int value__
            {
                get
                {
                    return ((int)(m_privateObject.GetField("value__")));
                }
                set
                {
                    m_privateObject.SetField("value__", value);
                }
            }
            
            /// <summary>
            /// Each read fetches the static field's boxed value and wraps it in a new shadow, so
            /// two reads give distinct wrapper objects and reference comparison between them is
            /// false; compare value__ instead.
            /// </summary>
            [Shadowing("NoFilter")]
            public static DeviceStatusFilterStatus NoFilter
            {
                get
                {
                    object value = m_privateType.GetStaticField("NoFilter");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            /// <summary>
            /// Same pattern: a fresh wrapper over the boxed value on every read.
            /// </summary>
            [Shadowing("InitializingStatus")]
            public static DeviceStatusFilterStatus InitializingStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("InitializingStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            [Shadowing("IPConflictStatus")]
            public static DeviceStatusFilterStatus IPConflictStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("IPConflictStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            [Shadowing("HiQnetConflictStatus")]
            public static DeviceStatusFilterStatus HiQnetConflictStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("HiQnetConflictStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            /// <summary>
            /// Same pattern as the other named values; the null branch in these getters returns
            /// null rather than a wrapper.
            /// </summary>
            [Shadowing("AllConflictStatus")]
            public static DeviceStatusFilterStatus AllConflictStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("AllConflictStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            [Shadowing("LockedStatus")]
            public static DeviceStatusFilterStatus LockedStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("LockedStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            [Shadowing("DiscoveredStatus")]
            public static DeviceStatusFilterStatus DiscoveredStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("DiscoveredStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            [Shadowing("DiscoveringStatus")]
            public static DeviceStatusFilterStatus DiscoveringStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("DiscoveringStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            /// <summary>
            /// Same pattern as the named values above.
            /// </summary>
            [Shadowing("DHCPAutoIPStatus")]
            public static DeviceStatusFilterStatus DHCPAutoIPStatus
            {
                get
                {
                    object value = m_privateType.GetStaticField("DHCPAutoIPStatus");
                    return ((DeviceStatusFilterStatus)((value == null) ? ((DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
        }
        
        /// <summary>
        /// Wraps an instance of the target's private nested converter, the type held in the outer
        /// _deviceStatusFilter field.
        /// </summary>
        [Shadowing("HiQnetNetworkManager.DevicesViewModel+DeviceStatusFilterConverter")]
        public class DeviceStatusFilterConverter : BaseShadow
        {
            
            protected static PrivateType m_privateType;

            static DeviceStatusFilterConverter()
            {
                m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesViewModel+DeviceStatusFilterConverter");
            }

            public DeviceStatusFilterConverter(PrivateObject a) : 
                    base(a)
            {
            }
            
            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }
            
            public static DeviceStatusFilterConverter AttachShadow(object a)
            {
                return new DeviceStatusFilterConverter(new PrivateObject(a, m_privateType));
            }
            
            /// <summary>
            /// Calls the getter by its underlying name and wraps the returned status value in a
            /// DeviceStatusFilterStatus shadow; each read yields a new wrapper.
            /// </summary>
            [Shadowing("DeviceStatusFilter")]
            public DevicesViewModel_Accessor.DeviceStatusFilterStatus DeviceStatusFilter
            {
                [Shadowing("get_DeviceStatusFilter@0")]
                get
                {
                    Type[] argumentTypes = new Type[0];
                    object[] arguments = new object[0];
                    object value = m_privateObject.Invoke("get_DeviceStatusFilter", argumentTypes, arguments);
                    return ((DevicesViewModel_Accessor.DeviceStatusFilterStatus)((value == null) ? ((DevicesViewModel_Accessor.DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
            }
            
            /// <summary>
            /// The device is passed unchanged, since the parameter is typed DevicesModel, and the
            /// boolean result is unboxed.
            /// </summary>
            [Shadowing("PassesFilter@1")]
            public bool PassesFilter(DevicesModel device)
            {
                Type[] argumentTypes = new Type[1];
                object[] arguments = new object[1];
                argumentTypes[0] = typeof(DevicesModel);
                arguments[0] = device;
                return ((bool)(m_privateObject.Invoke("PassesFilter", argumentTypes, arguments)));
            }
            
            /// <summary>
            /// Direct field access: the getter wraps the stored status, and the setter stores the
            /// wrapper's Target, so the field receives the underlying value and no converter code
            /// runs.
            /// </summary>
            [Shadowing("_deviceStatusFilter")]
            public DevicesViewModel_Accessor.DeviceStatusFilterStatus _deviceStatusFilter
            {
                get
                {
                    object value = m_privateObject.GetField("_deviceStatusFilter");
                    return ((DevicesViewModel_Accessor.DeviceStatusFilterStatus)((value == null) ? ((DevicesViewModel_Accessor.DeviceStatusFilterStatus)(null)) : DevicesViewModel_Accessor.DeviceStatusFilterStatus.AttachShadow(value)));
                }
                set
                {
                    m_privateObject.SetField("_deviceStatusFilter", ((value == null) ? ((object)(null)) : ((object)(value.Target))));
                }
            }
            
            /// <summary>
            /// Static member of the converter read through GetStaticField; only a getter is
            /// provided.
            /// </summary>
            [Shadowing("LINK_LOCAL_ADDRESS_START")]
            public static string LINK_LOCAL_ADDRESS_START
            {
                get
                {
                    return ((string)(m_privateType.GetStaticField("LINK_LOCAL_ADDRESS_START")));
                }
            }
        }
    }
}
