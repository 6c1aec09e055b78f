/*
 * Gives tests reflective access to the private members of
 * HiQnetNetworkManager.FilterParamsViewModel and its nested StartupDelegate type. The static
 * constructor resolves the target type, and AttachShadow binds a live view model to a
 * PrivateObject. Properties forward through Invoke to their get_ and set_ methods, so the view
 * model's own property code runs. The underscore-named members instead read and write raw fields,
 * bypassing that code. Methods pass an exact Type[] signature, which picks the right overload
 * among the Handle methods, and any object argument that is an accessor wrapper is swapped for the
 * object it wraps.
 */
namespace HiQnetNetworkManager
{
    using Caliburn.Micro;
    using EventLog;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using System.Windows.Threading;
    
    
    /// <summary>
    /// FilterParamsViewModel_Accessor 的帮助器: 不应用于任何其他用途。
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.FilterParamsViewModel")]
    public partial class FilterParamsViewModel_Accessor : BaseShadow, ISynchronizeInvoke, IHandle<AdapterListChangedMessage>, IHandle, IHandle<RescanNetworkMessage>, IHandle<PopulateDashboardMessage>, IHandle<ExitMessage>, IHandle<AggregateIsDirtyChangedMessage>
    {
        
        /// <summary>
        /// Resolved once in the static constructor and shared; AttachShadow binds every wrapper to
        /// it.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static FilterParamsViewModel_Accessor()
        {
            // A failure to resolve this assembly or type name throws from the static constructor
            // and leaves the accessor type unusable.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null" +
                    "", "HiQnetNetworkManager.FilterParamsViewModel");
        }
        
        public FilterParamsViewModel_Accessor(PrivateObject a) : 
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
        
        public static FilterParamsViewModel_Accessor AttachShadow(object a)
        {
            // The PrivateObject is tied to the FilterParamsViewModel type, so member lookups
            // resolve against that class.
            return new FilterParamsViewModel_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("PCAdapterIPAddressList")]
        public BindableCollection<string> PCAdapterIPAddressList
        {
            [ShadowingAttribute("get_PCAdapterIPAddressList@0")]
            get
            {
                // Calls the property's get_ method rather than reading a field, so whatever the
                // getter computes is what the test sees; only a getter is shadowed, so tests
                // cannot replace the collection through this member.
                Type[] a = new Type[0];
                object[] b = new object[0];
                return ((BindableCollection<string> )(m_privateObject.Invoke("get_PCAdapterIPAddressList", a, b)));
            }
        }
        
        [ShadowingAttribute("PCAdapterIPAddress")]
        public string PCAdapterIPAddress
        {
            [ShadowingAttribute("get_PCAdapterIPAddress@0")]
            get
            {
                Type[] a = new Type[0];
                object[] b = new object[0];
                return ((string)(m_privateObject.Invoke("get_PCAdapterIPAddress", a, b)));
            }
            [ShadowingAttribute("set_PCAdapterIPAddress@1")]
            set
            {
                // Goes through set_PCAdapterIPAddress, so the view model's setter logic runs,
                // unlike a raw SetField.
                Type[] a = new Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke("set_PCAdapterIPAddress", a, b);
            }
        }
        
        [ShadowingAttribute("DeviceStatusFilterList")]
        public BindableCollection<string> DeviceStatusFilterList
        {
            [ShadowingAttribute("get_DeviceStatusFilterList@0")]
            get
            {
                Type[] a = new Type[0];
                object[] b = new object[0];
                return ((BindableCollection<string> )(m_privateObject.Invoke("get_DeviceStatusFilterList", a, b)));
            }
        }
        
        [ShadowingAttribute("DeviceStatusFilter")]
        public string DeviceStatusFilter
        {
            [ShadowingAttribute("get_DeviceStatusFilter@0")]
            get
            {
                Type[] a = new Type[0];
                object[] b = new object[0];
                return ((string)(m_privateObject.Invoke("get_DeviceStatusFilter", a, b)));
            }
            // Invokes the real setter with a one-element string signature; a null value is passed
            // through as null.
            [ShadowingAttribute("set_DeviceStatusFilter@1")]
            set
            {
                Type[] a = new Type[1];
                object[] b = new object[1];
                a[0] = typeof(string);
                b[0] = value;
                m_privateObject.Invoke("set_DeviceStatusFilter", a, b);
            }
        }
        
        [ShadowingAttribute("IsAggregateClean")]
        public bool IsAggregateClean
        {
            [ShadowingAttribute("get_IsAggregateClean@0")]
            get
            {
                // Reads through the property getter, whose result may differ from the raw
                // _isAggregateClean field further down.
                Type[] a = new Type[0];
                object[] b = new object[0];
                return ((bool)(m_privateObject.Invoke("get_IsAggregateClean", a, b)));
            }
            [ShadowingAttribute("set_IsAggregateClean@1")]
            set
            {
                Type[] a = new Type[1];
                object[] b = new object[1];
                a[0] = typeof(bool);
                // The bool is boxed into the argument array; the typeof(bool) entry keeps the
                // signature exact.
                b[0] = ((object)(value));
                m_privateObject.Invoke("set_IsAggregateClean", a, b);
            }
        }
        
        /// <summary>
        /// Each parameterless method forwards with empty type and argument arrays, so any exception
        /// or side effect comes from the real method.
        /// </summary>
        [ShadowingAttribute("RescanNetwork@0")]
        public void RescanNetwork()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("RescanNetwork", a, b);
        }
        
        [ShadowingAttribute("Export@0")]
        public void Export()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("Export", a, b);
        }
        
        [ShadowingAttribute("ShowHelp@0")]
        public void ShowHelp()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("ShowHelp", a, b);
        }
        
        [ShadowingAttribute("ShowEventLog@0")]
        public void ShowEventLog()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("ShowEventLog", a, b);
        }
        
        [ShadowingAttribute("AddTestData@0")]
        public void AddTestData()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("AddTestData", a, b);
        }
        
        /// <summary>
        /// Five Handle overloads share the shadowing name Handle@1, so only the Type[] entry
        /// chooses among them; for example, calling this with a null message still reaches the
        /// AdapterListChangedMessage overload because a[0] names that type.
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(AdapterListChangedMessage message)
        {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(AdapterListChangedMessage);
            b[0] = message;
            m_privateObject.Invoke("Handle", a, b);
        }
        
        /// <summary>
        /// Signature {RescanNetworkMessage} selects this overload on the target.
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(RescanNetworkMessage message)
        {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(RescanNetworkMessage);
            b[0] = message;
            m_privateObject.Invoke("Handle", a, b);
        }
        
        /// <summary>
        /// Signature {PopulateDashboardMessage} selects this overload on the target.
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(PopulateDashboardMessage message)
        {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(PopulateDashboardMessage);
            b[0] = message;
            m_privateObject.Invoke("Handle", a, b);
        }
        
        /// <summary>
        /// Signature {ExitMessage} selects this overload on the target.
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(ExitMessage message)
        {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(ExitMessage);
            b[0] = message;
            m_privateObject.Invoke("Handle", a, b);
        }
        
        [ShadowingAttribute("PopulateIPAddressList@0")]
        public void PopulateIPAddressList()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("PopulateIPAddressList", a, b);
        }
        
        [ShadowingAttribute("MakeRemoveList@1")]
        public List<string> MakeRemoveList(List<string> ipaddrs)
        {
            // The list is passed as is, so any changes the real method makes to ipaddrs are
            // visible to the caller.
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(List<string>);
            b[0] = ipaddrs;
            // The result is cast back from object; a null return stays null.
            return ((List<string> )(m_privateObject.Invoke("MakeRemoveList", a, b)));
        }
        
        [ShadowingAttribute("MakeIPAddressList@0")]
        public List<string> MakeIPAddressList()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            return ((List<string> )(m_privateObject.Invoke("MakeIPAddressList", a, b)));
        }
        
        [ShadowingAttribute("StartEventLog@0")]
        public void StartEventLog()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("StartEventLog", a, b);
        }
        
        /// <summary>
        /// Lets a test fire the dispatcher shutdown handler directly with any sender and EventArgs.
        /// </summary>
        [ShadowingAttribute("_myDispatcher_ShutdownStarted@2")]
        public void _myDispatcher_ShutdownStarted(object sender, EventArgs e)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(object);
            a[1] = typeof(EventArgs);
            object[] d = b;
            int f = 0;
            object h = sender;
            // A null sender passes through; an accessor sender is replaced by its Target before
            // being stored at b[0].
            if ((sender != null))
            {
                object c = h;
                BaseShadow g = (c as BaseShadow);
                if ((c is BaseShadow))
                {
                    h = g.Target;
                }
                else
                {
                    h = c;
                }
            }
            d[f] = h;
            b[1] = e;
            m_privateObject.Invoke("_myDispatcher_ShutdownStarted", a, b);
        }
        
        /// <summary>
        /// args is placed whole into slot 1 as a single object[] argument, not spread, matching the
        /// target's (Delegate, object[]) signature; neither argument is unwrapped.
        /// </summary>
        [ShadowingAttribute("BeginInvoke@2")]
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(Delegate);
            a[1] = typeof(object[]);
            b[0] = method;
            b[1] = args;
            return ((IAsyncResult )(m_privateObject.Invoke("BeginInvoke", a, b)));
        }
        
        [ShadowingAttribute("InvokeRequired")]
        public bool InvokeRequired
        {
            [ShadowingAttribute("get_InvokeRequired@0")]
            get
            {
                Type[] a = new Type[0];
                object[] b = new object[0];
                // Evaluated on the real object at call time, so the answer depends on the thread
                // the test runs on.
                return ((bool)(m_privateObject.Invoke("get_InvokeRequired", a, b)));
            }
        }
        
        /// <summary>
        /// Signature {AggregateIsDirtyChangedMessage} selects the fifth Handle overload.
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(AggregateIsDirtyChangedMessage message)
        {
            Type[] a = new Type[1];
            object[] b = new object[1];
            a[0] = typeof(AggregateIsDirtyChangedMessage);
            b[0] = message;
            m_privateObject.Invoke("Handle", a, b);
        }
        
        [ShadowingAttribute("_model")]
        public FilterParamsModel _model
        {
            get
            {
                // Raw field access: the cast throws if the field holds an unrelated type.
                return ((FilterParamsModel)(m_privateObject.GetField("_model")));
            }
            set
            {
                // Replacing the field lets a test substitute the model the view model uses,
                // without running any of the view model's own code.
                m_privateObject.SetField("_model", value);
            }
        }
        
        [ShadowingAttribute("_events")]
        public IEventAggregator _events
        {
            get
            {
                return ((IEventAggregator)(m_privateObject.GetField("_events")));
            }
            set
            {
                // Swapping this field after construction does not move subscriptions already made
                // with the previous aggregator object.
                m_privateObject.SetField("_events", value);
            }
        }
        
        [ShadowingAttribute("_eventLog")]
        public EventLogPresenter _eventLog
        {
            get
            {
                return ((EventLogPresenter)(m_privateObject.GetField("_eventLog")));
            }
            set
            {
                m_privateObject.SetField("_eventLog", value);
            }
        }
        
        /// <summary>
        /// Raw Dispatcher field, distinct from the _myDispatcher_ShutdownStarted method above.
        /// </summary>
        [ShadowingAttribute("_myDispatcher")]
        public Dispatcher _myDispatcher
        {
            get
            {
                return ((Dispatcher)(m_privateObject.GetField("_myDispatcher")));
            }
            set
            {
                m_privateObject.SetField("_myDispatcher", value);
            }
        }
        
        /// <summary>
        /// Backing field read and written without going through IsAggregateClean, so setting it
        /// here skips whatever the property setter does.
        /// </summary>
        [ShadowingAttribute("_isAggregateClean")]
        public bool _isAggregateClean
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_isAggregateClean")));
            }
            set
            {
                m_privateObject.SetField("_isAggregateClean", value);
            }
        }
        
        /// <summary>
        /// FilterParamsViewModel+StartupDelegate 的帮助器: 不应用于任何其他用途。
        /// </summary>
        [ShadowingAttribute("HiQnetNetworkManager.FilterParamsViewModel+StartupDelegate")]
        public class StartupDelegate : BaseShadow
        {
            
            /// <summary>
            /// Separate from the outer class's m_privateType; it holds the nested delegate type.
            /// </summary>
            protected static PrivateType m_privateType;
            
            static StartupDelegate()
            {
                // The '+' separates the outer and nested type in a reflection type name; a '.'
                // here would not resolve.
                m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null" +
                        "", "HiQnetNetworkManager.FilterParamsViewModel+StartupDelegate");
            }
            
            public StartupDelegate(PrivateObject a) : 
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
            
            public static FilterParamsViewModel_Accessor.StartupDelegate AttachShadow(object a)
            {
                // Wraps an existing StartupDelegate instance; the argument must be that delegate
                // type for the calls below to match.
                return new StartupDelegate(new PrivateObject(a, m_privateType));
            }
            
            [ShadowingAttribute("Invoke@1")]
            public virtual void Invoke(IPAddress[] ipaddr)
            {
                // Calls the delegate synchronously with the address array; a null array is passed
                // as null.
                Type[] a = new Type[1];
                object[] b = new object[1];
                a[0] = typeof(IPAddress[]);
                b[0] = ipaddr;
                m_privateObject.Invoke("Invoke", a, b);
            }
            
            [ShadowingAttribute("BeginInvoke@3")]
            public virtual IAsyncResult BeginInvoke(IPAddress[] ipaddr, AsyncCallback callback, object @object)
            {
                Type[] a = new Type[3];
                object[] b = new object[3];
                a[0] = typeof(IPAddress[]);
                a[1] = typeof(AsyncCallback);
                a[2] = typeof(object);
                b[0] = ipaddr;
                b[1] = callback;
                // d aliases b and e is 2, so the unwrapped state object goes into the third slot
                // after ipaddr and callback.
                object[] d = b;
                int e = 2;
                object g = @object;
                // A null state object is passed as null; an accessor wrapper is replaced by its
                // Target.
                if ((@object != null))
                {
                    object c = g;
                    BaseShadow f = (c as BaseShadow);
                    if ((c is BaseShadow))
                    {
                        g = f.Target;
                    }
                    else
                    {
                        g = c;
                    }
                }
                d[e] = g;
                return ((IAsyncResult )(m_privateObject.Invoke("BeginInvoke", a, b)));
            }
            
            [ShadowingAttribute("EndInvoke@1")]
            public virtual void EndInvoke(IAsyncResult result)
            {
                // Expects the IAsyncResult returned by the BeginInvoke above; the call completes
                // that asynchronous invocation.
                Type[] a = new Type[1];
                object[] b = new object[1];
                a[0] = typeof(IAsyncResult);
                b[0] = result;
                m_privateObject.Invoke("EndInvoke", a, b);
            }
        }
    }
}
