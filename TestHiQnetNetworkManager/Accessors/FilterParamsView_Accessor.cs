/*
 * Exposes two types' members to tests by reflection. FilterParamsView_Accessor wraps a
 * FilterParamsView through an inherited PrivateObject and forwards InitializeComponent and the
 * explicit IComponentConnector.Connect. It also reads and writes the view's four Button fields and
 * _contentLoaded by name. GeneratedInternalTypeHelper_Accessor, in the second namespace, wraps a
 * helper whose methods set a property, create a delegate and attach an event handler on a target.
 * Object-typed arguments that are themselves accessors are unwrapped, so the helper acts on the
 * wrapped object rather than the wrapper. Both classes resolve their type once in a static
 * constructor and share it across instances.
 */
namespace HiQnetNetworkManager
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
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
    using System.Windows.Interop;
    using Caliburn.Micro;
    using System.Windows.Threading;

    
    /// <summary>
    /// Shadows FilterParamsView and implements IComponentConnector, so a test can pass the accessor
    /// where that interface is expected.
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.FilterParamsView")]
    public class FilterParamsView_Accessor : BaseShadow, System.Windows.Markup.IComponentConnector
    {
        
        /// <summary>
        /// Set once by the static constructor and used by AttachShadow and ShadowedType.
        /// </summary>
        protected static PrivateType m_privateType;

        static FilterParamsView_Accessor()
        {
            // Resolved by assembly display name and full type name. If resolution fails, the type
            // initializer fails on first use of this class.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.FilterParamsView");
        }
        
        public FilterParamsView_Accessor(PrivateObject privateObject)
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
        /// Wraps a view the test already has and binds member lookups to the FilterParamsView type
        /// held in m_privateType.
        /// </summary>
        public static FilterParamsView_Accessor AttachShadow(object target)
        {
            return new FilterParamsView_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Empty type and argument arrays select the parameterless InitializeComponent.
        /// </summary>
        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] parameterTypes = new System.Type[0];
            object[] arguments = new object[0];
            m_privateObject.Invoke("InitializeComponent", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Looked up under its interface-qualified name because the view implements Connect
        /// explicitly.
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
            // connectionId fills slot 0, so the target goes into slot 1. A null target skips
            // unwrapping and stays null.
            int index = 1;

            object unwrapped = target;
            if (target != null)
            {
                object candidate = unwrapped;
                BaseShadow shadow = candidate as BaseShadow;
                if (candidate is BaseShadow)
                {
                    // An accessor passed as target is replaced by the object it wraps, so the
                    // view's Connect receives the real object rather than the wrapper.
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
        /// The four Button properties read and write the view's fields of the same names. The
        /// getter returns the view's own Button reference, and the setter changes only that field.
        /// </summary>
        [ShadowingAttribute("RescanNetwork")]
        public System.Windows.Controls.Button RescanNetwork
        {
            get
            {
                return ((System.Windows.Controls.Button)(m_privateObject.GetField("RescanNetwork")));
            }
            set
            {
                m_privateObject.SetField("RescanNetwork", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("Export")]
        public System.Windows.Controls.Button Export
        {
            get
            {
                return ((System.Windows.Controls.Button)(m_privateObject.GetField("Export")));
            }
            set
            {
                m_privateObject.SetField("Export", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("ShowEventLog")]
        public System.Windows.Controls.Button ShowEventLog
        {
            get
            {
                return ((System.Windows.Controls.Button)(m_privateObject.GetField("ShowEventLog")));
            }
            set
            {
                m_privateObject.SetField("ShowEventLog", ((object)(value)));
            }
        }
        
        [ShadowingAttribute("ShowHelp")]
        public System.Windows.Controls.Button ShowHelp
        {
            get
            {
                return ((System.Windows.Controls.Button)(m_privateObject.GetField("ShowHelp")));
            }
            set
            {
                m_privateObject.SetField("ShowHelp", ((object)(value)));
            }
        }
        
        /// <summary>
        /// Each get unboxes the field value to bool. Each set boxes the value and writes it
        /// straight into the view's field.
        /// </summary>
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
    }
}
namespace XamlGeneratedNamespace
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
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
    using System.Windows.Interop;
    using System.Windows.Threading;
    using HiQnetNetworkManager;

    
    /// <summary>
    /// Shadows XamlGeneratedNamespace.GeneratedInternalTypeHelper from the same assembly. Its three
    /// forwarding methods are virtual.
    /// </summary>
    [ShadowingAttribute("XamlGeneratedNamespace.GeneratedInternalTypeHelper")]
    public class GeneratedInternalTypeHelper_Accessor : BaseShadow
    {
        
        /// <summary>
        /// This static field belongs to this class only; the accessors in the other namespace keep
        /// their own.
        /// </summary>
        protected static PrivateType m_privateType;

        static GeneratedInternalTypeHelper_Accessor()
        {
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "XamlGeneratedNamespace.GeneratedInternalTypeHelper");
        }
        
        public GeneratedInternalTypeHelper_Accessor(PrivateObject privateObject)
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
        
        public static GeneratedInternalTypeHelper_Accessor AttachShadow(object target)
        {
            return new GeneratedInternalTypeHelper_Accessor(new PrivateObject(target, m_privateType));
        }
        
        /// <summary>
        /// Two of the four parameters are object-typed, and each is unwrapped separately: target
        /// into slot 1 and value into slot 2. propertyInfo and culture pass through unchanged.
        /// </summary>
        [ShadowingAttribute("SetPropertyValue@4")]
        public virtual void SetPropertyValue(System.Reflection.PropertyInfo propertyInfo, object target, object value, System.Globalization.CultureInfo culture)
        {
            Type[] parameterTypes = new System.Type[4];
            object[] arguments = new object[4];
            parameterTypes[0] = typeof(System.Reflection.PropertyInfo);
            parameterTypes[1] = typeof(object);
            parameterTypes[2] = typeof(object);
            parameterTypes[3] = typeof(System.Globalization.CultureInfo);
            arguments[0] = propertyInfo;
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
            // A second alias-and-index pair repeats the target step for value.
            object[] valueSlots = arguments;
            int valueIndex = 2;

            object unwrappedValue = value;
            if (value != null)
            {
                object valueCandidate = unwrappedValue;
                BaseShadow valueShadow = valueCandidate as BaseShadow;
                // Example: if value is a FilterParamsView_Accessor, its wrapped view is stored in
                // slot 2; a plain string value is stored as is.
                if (valueCandidate is BaseShadow)
                {
                    unwrappedValue = valueShadow.Target;
                }
                else
                {
                    unwrappedValue = valueCandidate;
                }
            }

            valueSlots[valueIndex] = unwrappedValue;
            // culture fills slot 3 last, after both object arguments are in place.
            arguments[3] = culture;
            m_privateObject.Invoke("SetPropertyValue", parameterTypes, arguments);
        }
        
        /// <summary>
        /// Only target is unwrapped. delegateType goes into slot 0 and handler into slot 2
        /// unchanged, and the returned object is cast to Delegate.
        /// </summary>
        [ShadowingAttribute("CreateDelegate@3")]
        public virtual System.Delegate CreateDelegate(Type delegateType, object target, string handler)
        {
            Type[] parameterTypes = new System.Type[3];
            object[] arguments = new object[3];
            parameterTypes[0] = typeof(System.Type);
            parameterTypes[1] = typeof(object);
            parameterTypes[2] = typeof(string);
            arguments[0] = delegateType;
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
            arguments[2] = handler;
            return ((System.Delegate)(m_privateObject.Invoke("CreateDelegate", parameterTypes, arguments)));
        }
        
        /// <summary>
        /// Only target is unwrapped; eventInfo and handler keep positions 0 and 2 as given.
        /// </summary>
        [ShadowingAttribute("AddEventHandler@3")]
        public virtual void AddEventHandler(System.Reflection.EventInfo eventInfo, object target, System.Delegate handler)
        {
            Type[] parameterTypes = new System.Type[3];
            object[] arguments = new object[3];
            parameterTypes[0] = typeof(System.Reflection.EventInfo);
            parameterTypes[1] = typeof(object);
            parameterTypes[2] = typeof(System.Delegate);
            arguments[0] = eventInfo;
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
            arguments[2] = handler;
            // Any return value from the helper's AddEventHandler is discarded because this wrapper
            // returns void.
            m_privateObject.Invoke("AddEventHandler", parameterTypes, arguments);
        }
    }
}
