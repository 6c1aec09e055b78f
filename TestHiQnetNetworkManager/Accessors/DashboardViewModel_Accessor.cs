/*
 * Gives unit tests reflective access to members of HiQnetNetworkManager.DashboardViewModel that
 * they could not otherwise reach, using the MSTest PrivateType and PrivateObject helpers. The
 * static constructor resolves the target type once, by assembly display name and full type name,
 * and every instance wraps one live view model in a PrivateObject held by the base class as
 * m_privateObject. Each property and method builds two parallel arrays, parameter types and
 * argument values, and forwards them to Invoke with the target member's name. Fields go through
 * GetField and SetField instead, and the one static field is read through the shared PrivateType
 * without any instance.
 */
namespace HiQnetNetworkManager
{
[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"HiQnetNetworkManager.DashboardViewModel")]
public class DashboardViewModel_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.RescanNetworkMessage>, global::Caliburn.Micro.IHandle, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.DashboardInfoMessage>, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.DevicesCountChangedMessage>, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.DHCPServerMessage>, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.PopulateTestDataMessage>, global::Caliburn.Micro.IHandle<global::HiQnetNetworkManager.AggregateIsDirtyChangedMessage>
{
    /// <summary>
    /// Shared by every instance, this is set once in the static constructor and then read by
    /// AttachShadow, ShadowedType and the static MAX_DHCP_SERVERS_COUNT property.
    /// </summary>
    protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
    static DashboardViewModel_Accessor()
    {
          // The target is named only by strings, so any failure to load the assembly or find the
          // type is raised from this static constructor, and the class cannot be used afterwards.
          m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType(@"HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", @"HiQnetNetworkManager.DashboardViewModel");
    }
    /// <summary>
    /// The base constructor keeps the PrivateObject as m_privateObject, and every member below
    /// forwards to it, so the wrapped object must be a DashboardViewModel or the name lookups will
    /// fail.
    /// </summary>
    public DashboardViewModel_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
            base(a)
    {
    }
    /// <summary>
    /// This exposes the same PrivateType the static members use, so a test can call static members
    /// that this class does not shadow.
    /// </summary>
    public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
    {
        get
        {
            return m_privateType;
        }
    }
    /// <summary>
    /// This hides the base AttachShadow with new so the result is typed as this accessor, and
    /// pairing the live object with m_privateType binds member lookups to DashboardViewModel.
    /// </summary>
    public static new DashboardViewModel_Accessor AttachShadow(object a)
    {
        return new DashboardViewModel_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
    }
    /// <summary>
    /// Each shadowed property calls the target's get_ and set_ accessor methods by name rather than
    /// touching a field, so any logic in those accessors runs.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"NumberDiscoveredDevices")]
    public string NumberDiscoveredDevices
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_NumberDiscoveredDevices@0")]
            get
            {
                // An empty type array selects the getter overload with no parameters, and the cast
                // means the target property must return a string or null.
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke(@"get_NumberDiscoveredDevices", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_NumberDiscoveredDevices@1")]
            set
            {
                // Index 0 of the type array and index 0 of the value array describe the same
                // parameter: the type picks the setter overload and the value is the argument
                // passed to it.
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke(@"set_NumberDiscoveredDevices", a, b);
            }
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"DHCPServerIPAddress")]
    public string DHCPServerIPAddress
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_DHCPServerIPAddress@0")]
            get
            {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke(@"get_DHCPServerIPAddress", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_DHCPServerIPAddress@1")]
            set
            {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke(@"set_DHCPServerIPAddress", a, b);
            }
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LocalHiQnetID")]
    public string LocalHiQnetID
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_LocalHiQnetID@0")]
            get
            {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke(@"get_LocalHiQnetID", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_LocalHiQnetID@1")]
            set
            {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke(@"set_LocalHiQnetID", a, b);
            }
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LocalIPAddress")]
    public string LocalIPAddress
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_LocalIPAddress@0")]
            get
            {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke(@"get_LocalIPAddress", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_LocalIPAddress@1")]
            set
            {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke(@"set_LocalIPAddress", a, b);
            }
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"LocalSubnetMask")]
    public string LocalSubnetMask
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_LocalSubnetMask@0")]
            get
            {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                return (string)m_privateObject.Invoke(@"get_LocalSubnetMask", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_LocalSubnetMask@1")]
            set
            {
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke(@"set_LocalSubnetMask", a, b);
            }
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"IsDirty")]
    public bool IsDirty
    {
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"get_IsDirty@0")]
            get
            {
                global::System.Type[] a = new global::System.Type[0];
                object[] b = new object[0];
                // The unboxing cast matches the bool property type, so the target getter's result
                // is returned by value.
                return (bool)m_privateObject.Invoke(@"get_IsDirty", a, b);
            }
            [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"set_IsDirty@1")]
            set
            {
                // A one-slot type array holding typeof(bool) selects set_IsDirty(bool); this goes
                // through the property setter, unlike the _isDirty field accessor further down.
                global::System.Type[] a = new global::System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                b[0] = value;
                m_privateObject.Invoke(@"set_IsDirty", a, b);
            }
    }
    /// <summary>
    /// This and the next three methods take no arguments, so each forwards empty arrays and throws
    /// away whatever Invoke returns.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"ClearContainer@0")]
    public void ClearContainer()
    {
        global::System.Type[] a = new global::System.Type[0];
        object[] b = new object[0];
        m_privateObject.Invoke(@"ClearContainer", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"RevertEdits@0")]
    public void RevertEdits()
    {
        global::System.Type[] a = new global::System.Type[0];
        object[] b = new object[0];
        m_privateObject.Invoke(@"RevertEdits", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"ApplyEdits@0")]
    public void ApplyEdits()
    {
        global::System.Type[] a = new global::System.Type[0];
        object[] b = new object[0];
        m_privateObject.Invoke(@"ApplyEdits", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"ApplyAndExit@0")]
    public void ApplyAndExit()
    {
        global::System.Type[] a = new global::System.Type[0];
        object[] b = new object[0];
        m_privateObject.Invoke(@"ApplyAndExit", a, b);
    }
    /// <summary>
    /// All six Handle overloads share the member name, so only the type stored in a[0] tells Invoke
    /// which target overload to run; for example a DHCPServerMessage argument is paired with
    /// typeof(DHCPServerMessage).
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.RescanNetworkMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.RescanNetworkMessage);
        b[0] = message;
        // The overload is chosen from the type array and not from the runtime type of message, so
        // a null message still reaches the overload declared for this message type.
        m_privateObject.Invoke(@"Handle", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.DevicesCountChangedMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.DevicesCountChangedMessage);
        b[0] = message;
        m_privateObject.Invoke(@"Handle", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.DashboardInfoMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.DashboardInfoMessage);
        b[0] = message;
        m_privateObject.Invoke(@"Handle", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.DHCPServerMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.DHCPServerMessage);
        b[0] = message;
        m_privateObject.Invoke(@"Handle", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.PopulateTestDataMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.PopulateTestDataMessage);
        b[0] = message;
        m_privateObject.Invoke(@"Handle", a, b);
    }
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"Handle@1")]
    public void Handle(global::HiQnetNetworkManager.AggregateIsDirtyChangedMessage message)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::HiQnetNetworkManager.AggregateIsDirtyChangedMessage);
        b[0] = message;
        m_privateObject.Invoke(@"Handle", a, b);
    }
    /// <summary>
    /// The mask calculation itself is in DashboardViewModel; this only passes one IPAddress through
    /// and casts the result back, so a null result stays null.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"GetMaskForIP@1")]
    public global::System.Net.IPAddress GetMaskForIP(global::System.Net.IPAddress ipAddress)
    {
        global::System.Type[] a = new global::System.Type[1];
        object[] b = new object[1];
        a[0] = typeof(global::System.Net.IPAddress);
        b[0] = ipAddress;
        return (global::System.Net.IPAddress)m_privateObject.Invoke(@"GetMaskForIP", a, b);
    }
    /// <summary>
    /// Only a getter exists, so tests can inspect the view model's IEventAggregator but cannot
    /// replace it through this accessor.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"_events")]
    public global::Caliburn.Micro.IEventAggregator _events
    {
        get
        {
            return (global::Caliburn.Micro.IEventAggregator)m_privateObject.GetField(@"_events");
        }
    }
    /// <summary>
    /// Getting and setting by field name lets a test put another IDashboard in place after
    /// construction, without going through any constructor or property on the view model.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"_dashboard")]
    public global::HiQnetNetworkManager.IDashboard _dashboard
    {
        get
        {
            return (global::HiQnetNetworkManager.IDashboard)m_privateObject.GetField(@"_dashboard");
        }
        set
        {
            m_privateObject.SetField(@"_dashboard", value);
        }
    }
    /// <summary>
    /// This writes the backing field directly, so whatever the IsDirty property setter does in
    /// DashboardViewModel, such as notifications, is skipped when this setter is used.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"_isDirty")]
    public bool _isDirty
    {
        get
        {
            return (bool)m_privateObject.GetField(@"_isDirty");
        }
        set
        {
            m_privateObject.SetField(@"_isDirty", value);
        }
    }
    /// <summary>
    /// A static field is read through the shared PrivateType, so no attached instance is needed;
    /// there is no setter, so tests can only read the limit.
    /// </summary>
    [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute(@"MAX_DHCP_SERVERS_COUNT")]
    public static int MAX_DHCP_SERVERS_COUNT
    {
        get
        {
            return (int)m_privateType.GetStaticField(@"MAX_DHCP_SERVERS_COUNT");
        }
    }
}
}
