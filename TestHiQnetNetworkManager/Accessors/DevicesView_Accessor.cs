/*
 * Gives tests reflection-based access to the members of HiQnetNetworkManager.DevicesView. Each
 * wrapper method builds a parameter-type array and an argument array and hands both to the
 * inherited m_privateObject, which calls the view's member of that name. The field properties read
 * and write the view's fields through GetField and SetField. The column constants are read through
 * the shared static m_privateType instead, since they need no instance. Arguments typed as object
 * are unwrapped first, so a test may pass another accessor and the view receives the object that
 * accessor wraps. A nested class does the same for the view's InvokeCheckUserUnlockedDelegate
 * type.
 */
namespace HiQnetNetworkManager
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;
    using System.IO.Pipes;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Remoting;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Diagnostics.Tracing;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Interop;
    using System.Windows.Threading;

    
    /// <summary>
    /// The ShadowingAttribute names the shadowed type. Implementing IComponentConnector and
    /// IStyleConnector lets a test hand this accessor wherever those interfaces are expected, and
    /// each call is forwarded to the view's own explicit implementation.
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.DevicesView")]
    public class DevicesView_Accessor : BaseShadow, IAskUserForAdminPassword_Accessor, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        
        /// <summary>
        /// Shared by every instance of this accessor and set once in the static constructor.
        /// AttachShadow, ShadowedType and the static column properties all depend on it.
        /// </summary>
        protected static PrivateType m_privateType;

        static DevicesView_Accessor()
        {
            // Resolves the view type by reflection from its assembly display name and full type
            // name. If the assembly or type cannot be found, the type initializer fails and every
            // later use of this class throws.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesView");
        }
        
        /// <summary>
        /// Wraps an existing PrivateObject. The m_privateObject field used by every instance member
        /// comes from the base class.
        /// </summary>
        public DevicesView_Accessor(PrivateObject privateObject)
            : base(privateObject)
        {
        }

        /// <summary>
        /// Exposes the same PrivateType the static constructor built, so tests can create a
        /// PrivateObject for a new view or read static members themselves.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps a view that a test already holds. The PrivateObject is tied to m_privateType, so
        /// member lookups resolve against DevicesView.
        /// </summary>
        public static DevicesView_Accessor AttachShadow(object target)
        {
            return new DevicesView_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [ShadowingAttribute("OnLoaded@2")]
        public void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The two arrays run in parallel. parameterTypes selects the OnLoaded overload with an
            // (object, RoutedEventArgs) signature, and arguments carries the values in the same
            // positions.
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.RoutedEventArgs);
            // slots aliases arguments, and index picks the position the unwrapped sender will
            // fill, here 0.
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            // A null sender skips unwrapping and is passed through as null.
            if (sender != null)
            {
                object candidate = unwrapped;
                // as yields null for anything that is not an accessor. shadow is only read in the
                // branch where the is test succeeded, so that null is never dereferenced.
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    // Another accessor was passed as sender, so the view receives the object it
                    // wraps. Without this step the handler would get the accessor object itself.
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            // Example: passing DevicesView_Accessor.AttachShadow(view) stores view here, passing a
            // Button stores that Button, and passing null stores null.
            slots[index] = unwrapped;
            // The event args are copied in as given, with no unwrapping.
            arguments[1] = e;
            // Calls OnLoaded by reflection on the wrapped view instance and discards any return
            // value.
            m_privateObject.Invoke("OnLoaded", parameterTypes, arguments);
        }

        /// <summary>
        /// Same unwrap-and-forward shape as OnLoaded, aimed at the view's OnUnloaded.
        /// </summary>
        [ShadowingAttribute("OnUnloaded@2")]
        public void OnUnloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.RoutedEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnUnloaded", parameterTypes, arguments);
        }

        /// <summary>
        /// The type array declares plain EventArgs for the second parameter, matching this
        /// wrapper's own signature rather than RoutedEventArgs.
        /// </summary>
        [ShadowingAttribute("OnCurrentCellChanged@2")]
        public void OnCurrentCellChanged(object sender, System.EventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.EventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnCurrentCellChanged", parameterTypes, arguments);
        }

        /// <summary>
        /// OnTemplateColumnLoaded and OnTemplateColumnGotFocus both take RoutedEventArgs and
        /// forward exactly like OnLoaded.
        /// </summary>
        [ShadowingAttribute("OnTemplateColumnLoaded@2")]
        public void OnTemplateColumnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.RoutedEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnTemplateColumnLoaded", parameterTypes, arguments);
        }

        [ShadowingAttribute("OnTemplateColumnGotFocus@2")]
        public void OnTemplateColumnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.RoutedEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnTemplateColumnGotFocus", parameterTypes, arguments);
        }

        /// <summary>
        /// SelectionChangedEventArgs is declared as the second parameter type, so the lookup
        /// targets the view's handler with that signature.
        /// </summary>
        [ShadowingAttribute("OnSelectionChanged@2")]
        public void OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.Controls.SelectionChangedEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnSelectionChanged", parameterTypes, arguments);
        }

        /// <summary>
        /// There is no sender here, so nothing is unwrapped; the view model goes straight into
        /// arguments[0].
        /// </summary>
        [ShadowingAttribute("InvokeCheckUserUnlocked@1")]
        public void InvokeCheckUserUnlocked(DevicesViewModel devicesViewModel)
        {
            Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(DevicesViewModel);
            arguments[0] = devicesViewModel;
            m_privateObject.Invoke("InvokeCheckUserUnlocked", parameterTypes, arguments);
        }
        
        /// <summary>
        /// OnCellEditEnding, OnCellEditBeginning and OnSorting take DataGrid event args. Only
        /// sender is unwrapped. The args object the test builds is passed by reference unchanged,
        /// so any change the view makes to it is visible to the test afterwards.
        /// </summary>
        [ShadowingAttribute("OnCellEditEnding@2")]
        public void OnCellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.Controls.DataGridCellEditEndingEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnCellEditEnding", parameterTypes, arguments);
        }

        [ShadowingAttribute("OnCellEditBeginning@2")]
        public void OnCellEditBeginning(object sender, System.Windows.Controls.DataGridBeginningEditEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.Controls.DataGridBeginningEditEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnCellEditBeginning", parameterTypes, arguments);
        }

        [ShadowingAttribute("OnSorting@2")]
        public void OnSorting(object sender, System.Windows.Controls.DataGridSortingEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.Controls.DataGridSortingEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("OnSorting", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Empty arrays select the parameterless RefreshFilter.
        /// </summary>
        [ShadowingAttribute("RefreshFilter@0")]
        public void RefreshFilter()
        {
            Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("RefreshFilter", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Unwraps sender like the event handlers above. The second argument is named args here but
        /// lands in slot 1 the same way.
        /// </summary>
        [ShadowingAttribute("RefreshCollectionViewSource@2")]
        public void RefreshCollectionViewSource(object sender, System.EventArgs args)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.EventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = args;
            m_privateObject.Invoke("RefreshCollectionViewSource", parameterTypes, arguments);
        }
        
        /// <summary>
        /// FilterEventArgs is passed through unchanged. Whatever the view's filter sets on that
        /// object, such as its Accepted property, can be read after the call.
        /// </summary>
        [ShadowingAttribute("DeviceStatusFilter@2")]
        public void DeviceStatusFilter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(object);
            parameterTypes[1] = typeof(System.Windows.Data.FilterEventArgs);
            object[] slots = arguments;
            int index = 0;

            object unwrapped = sender;
            if (sender != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            arguments[1] = e;
            m_privateObject.Invoke("DeviceStatusFilter", parameterTypes, arguments);
        }

        /// <summary>
        /// Satisfies IAskUserForAdminPassword_Accessor by forwarding to the view's method that has
        /// an out string parameter.
        /// </summary>
        [ShadowingAttribute("AskUserForAdminPassword@1")]
        public bool AskUserForAdminPassword(out string adminPassword)
        {
            Type[] parameterTypes = new System.Type[1];
            object[] arguments = new object[1];
            // The parameter type must be the by-reference form of string. Otherwise reflection
            // would look for a method taking string by value and miss the out parameter.
            parameterTypes[0] = MakeByRefType(typeof(string));
            // arguments[0] starts as null. Reflection writes the view's out value back into that
            // array slot during the call, and the boxed bool result is unboxed here.
            bool result = ((bool)(m_privateObject.Invoke("AskUserForAdminPassword", parameterTypes, arguments)));
            // Read back only after the call. If the invoke throws, adminPassword is never assigned
            // and the exception propagates.
            adminPassword = ((string)(arguments[0]));
            return result;
        }
        
        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("InitializeComponent", parameterTypes, arguments);
        }

        /// <summary>
        /// Neither argument is unwrapped. Across these accessors, only object-typed parameters are
        /// unwrapped.
        /// </summary>
        [ShadowingAttribute("_CreateDelegate@2")]
        public System.Delegate _CreateDelegate(Type delegateType, string handler)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(System.Type);
            parameterTypes[1] = typeof(string);
            arguments[0] = delegateType;
            arguments[1] = handler;
            return ((System.Delegate)(m_privateObject.Invoke("_CreateDelegate", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// The view implements Connect explicitly, so reflection finds it under the
        /// interface-qualified name used in the call below.
        /// </summary>
        [ShadowingAttribute("System.Windows.Markup.IComponentConnector.Connect@2")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(object);
            arguments[0] = connectionId;
            object[] slots = arguments;
            // The unwrapped target fills slot 1, because the int connectionId already occupies
            // slot 0.
            int index = 1;

            object unwrapped = target;
            if (target != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            m_privateObject.Invoke("System.Windows.Markup.IComponentConnector.Connect", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Same as the IComponentConnector version, aimed at the view's explicit
        /// IStyleConnector.Connect.
        /// </summary>
        [ShadowingAttribute("System.Windows.Markup.IStyleConnector.Connect@2")]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
        {
            Type[] parameterTypes = new System.Type[2];
            object[] arguments = new object[2];
            parameterTypes[0] = typeof(int);
            parameterTypes[1] = typeof(object);
            arguments[0] = connectionId;
            object[] slots = arguments;
            int index = 1;

            object unwrapped = target;
            if (target != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    unwrapped = shadow.Target;
                }
                else
                {
                    unwrapped = candidate;
                }
            }

            slots[index] = unwrapped;
            m_privateObject.Invoke("System.Windows.Markup.IStyleConnector.Connect", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Each field property below reads and writes the view's field on every access; nothing is
        /// cached in the accessor.
        /// </summary>
        [ShadowingAttribute("_inOnCellEditEnding")]
        public bool _inOnCellEditEnding
        {
            get
            {
                // The field value comes back as object and is unboxed to bool.
                return ((bool)(m_privateObject.GetField("_inOnCellEditEnding")));
            }
            set
            {
                // Setting it changes the view's field directly, bypassing any logic the view runs
                // around that field.
                m_privateObject.SetField("_inOnCellEditEnding", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("_inCellEdit")]
        public bool _inCellEdit
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_inCellEdit")));
            }
            set
            {
                m_privateObject.SetField("_inCellEdit", ((object)(value)));
            }
        }
        
        /// <summary>
        /// The getter returns the reference held in the view's field, so a test acts on the same
        /// DispatcherTimer instance the view holds.
        /// </summary>
        [ShadowingAttribute("_collectionViewSourceRefreshTimer")]
        public DispatcherTimer _collectionViewSourceRefreshTimer
        {
            get
            {
                return ((DispatcherTimer)(m_privateObject.GetField("_collectionViewSourceRefreshTimer")));
            }
            set
            {
                m_privateObject.SetField("_collectionViewSourceRefreshTimer", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("_refreshCollectionViewSource")]
        public bool _refreshCollectionViewSource
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_refreshCollectionViewSource")));
            }
            set
            {
                m_privateObject.SetField("_refreshCollectionViewSource", ((object)(value)));
            }
        }
        
        /// <summary>
        /// Setting _grid only changes which object the view's field refers to.
        /// </summary>
        [ShadowingAttribute("_grid")]
        public DataGrid _grid
        {
            get
            {
                return ((System.Windows.Controls.DataGrid)(m_privateObject.GetField("_grid")));
            }
            set
            {
                m_privateObject.SetField("_grid", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("_contentLoaded")]
        public bool _contentLoaded
        {
            get
            {
                return ((bool)(m_privateObject.GetField("_contentLoaded")));
            }
            set
            {
                m_privateObject.SetField("_contentLoaded", ((object)(value)));
            }
        }
        
        /// <summary>
        /// The column constants are static and have only getters, so they go through m_privateType
        /// and need no view instance. Each read repeats the reflection lookup.
        /// </summary>
        [ShadowingAttribute("IPADDRESS_COL")]
        public static int IPADDRESS_COL
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("IPADDRESS_COL")));
            }
        }
        
        [ShadowingAttribute("SUBNETMASK_COL")]
        public static int SUBNETMASK_COL
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("SUBNETMASK_COL")));
            }
        }
        
        [ShadowingAttribute("DEFAULTGATEWAY_COL")]
        public static int DEFAULTGATEWAY_COL
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("DEFAULTGATEWAY_COL")));
            }
        }
        
        [ShadowingAttribute("HIQNETID_COL")]
        public static int HIQNETID_COL
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("HIQNETID_COL")));
            }
        }
        
        [ShadowingAttribute("DEVICENAME_COL")]
        public static int DEVICENAME_COL
        {
            get
            {
                return ((int)(m_privateType.GetStaticField("DEVICENAME_COL")));
            }
        }
        
        /// <summary>
        /// Shadows the delegate type nested in DevicesView. It derives from BaseShadow, not from
        /// DevicesView_Accessor, and keeps its own static m_privateType.
        /// </summary>
        [ShadowingAttribute("HiQnetNetworkManager.DevicesView+InvokeCheckUserUnlockedDelegate")]
        public class InvokeCheckUserUnlockedDelegate : BaseShadow
        {
            /// <summary>
            /// Inside this nested class, this field hides the outer class's field of the same name,
            /// so its members resolve against the delegate type instead of the view.
            /// </summary>
            protected static PrivateType m_privateType;

            static InvokeCheckUserUnlockedDelegate()
            {
                // The + separator is the reflection form for a type nested inside DevicesView.
                m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesView+InvokeCheckUserUnlockedDelegate");
            }
            
            public InvokeCheckUserUnlockedDelegate(PrivateObject privateObject)
                : base(privateObject)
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
            /// Wraps an existing instance of the delegate type so that Invoke, BeginInvoke and
            /// EndInvoke can be called on it.
            /// </summary>
            public static DevicesView_Accessor.InvokeCheckUserUnlockedDelegate AttachShadow(object target)
            {
                return new DevicesView_Accessor.InvokeCheckUserUnlockedDelegate(new PrivateObject(target, m_privateType));
            }
            
            /// <summary>
            /// Calls the delegate's own Invoke by reflection, passing the view model as given.
            /// </summary>
            [ShadowingAttribute("Invoke@1")]
            public virtual void Invoke(DevicesViewModel devicesViewModel)
            {
                Type[] parameterTypes = new System.Type[1];
                object[] arguments = new object[1];
                parameterTypes[0] = typeof(DevicesViewModel);
                arguments[0] = devicesViewModel;
                m_privateObject.Invoke("Invoke", parameterTypes, arguments);
            }
            
            /// <summary>
            /// Only the trailing state object is unwrapped; the view model and callback are passed
            /// as given.
            /// </summary>
            [ShadowingAttribute("BeginInvoke@3")]
            public virtual System.IAsyncResult BeginInvoke(DevicesViewModel devicesViewModel, AsyncCallback callback, object @object)
            {
                Type[] parameterTypes = new System.Type[3];
                object[] arguments = new object[3];
                parameterTypes[0] = typeof(DevicesViewModel);
                parameterTypes[1] = typeof(System.AsyncCallback);
                parameterTypes[2] = typeof(object);
                arguments[0] = devicesViewModel;
                arguments[1] = callback;
                object[] slots = arguments;
                // Index 2 places the unwrapped state object after the view model and callback.
                int index = 2;

                object unwrapped = @object;
                if (@object != null)
                {
                    object candidate = unwrapped;
                    BaseShadow shadow = candidate as BaseShadow;
                    if (candidate is BaseShadow)
                    {
                        unwrapped = shadow.Target;
                    }
                    else
                    {
                        unwrapped = candidate;
                    }
                }

                slots[index] = unwrapped;
                // Returns the IAsyncResult from the delegate's BeginInvoke; pass that result to
                // EndInvoke to complete the call.
                return ((System.IAsyncResult)(m_privateObject.Invoke("BeginInvoke", parameterTypes, arguments)));
            }
            
            [ShadowingAttribute("EndInvoke@1")]
            public virtual void EndInvoke(System.IAsyncResult result)
            {
                Type[] parameterTypes = new System.Type[1];
                object[] arguments = new object[1];
                parameterTypes[0] = typeof(System.IAsyncResult);
                arguments[0] = result;
                m_privateObject.Invoke("EndInvoke", parameterTypes, arguments);
            }
        }
    }
}
