/*
 * Gives tests reflective access to the private members of HiQnetNetworkManager.AdminPasswordView.
 * The static constructor resolves the view type once into m_privateType. AttachShadow then wraps a
 * live view in a PrivateObject bound to that type. Each member forwards to that PrivateObject by
 * name. Methods pass a Type[] signature and an object[] argument list to Invoke, while the control
 * and flag properties go straight to the backing fields through GetField and SetField.
 * Object-typed arguments that are themselves accessor wrappers are replaced by the object they
 * wrap before the call.
 */
using HiQnetNetworkManager;

namespace HiQnetNetworkManager
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// AdminPasswordView_Accessor 的帮助器: 不应用于任何其他用途。
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.AdminPasswordView")]
    public class AdminPasswordView_Accessor : BaseShadow, IComponentConnector
    {
        
        /// <summary>
        /// Shared by every instance of this accessor; it is assigned once in the static
        /// constructor, and AttachShadow uses it to bind new PrivateObject wrappers to the view
        /// type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static AdminPasswordView_Accessor()
        {
            // The first string is an assembly display name and the second a full type name. If
            // either fails to resolve, the PrivateType constructor throws, and because this runs
            // in a static constructor the whole accessor type is then unusable for the rest of the
            // run.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null" +
                    "", "HiQnetNetworkManager.AdminPasswordView");
        }
        
        /// <summary>
        /// Expects a PrivateObject already bound to the view; the base class keeps it as
        /// m_privateObject, which every forwarding member below uses.
        /// </summary>
        public AdminPasswordView_Accessor(PrivateObject a) : 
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
        
        public static AdminPasswordView_Accessor AttachShadow(object a)
        {
            // The PrivateObject is built with m_privateType, so member lookups resolve against
            // AdminPasswordView's declared members.
            return new AdminPasswordView_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("okButton_Click@2")]
        public void okButton_Click(object sender, RoutedEventArgs e)
        {
            // The Type[] fixes the exact signature (object, RoutedEventArgs) that Invoke matches;
            // this matters because an argument may be null and then carries no type of its own.
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(object);
            a[1] = typeof(RoutedEventArgs);
            object[] d = b;
            int f = 0;
            object h = sender;
            // A null sender is passed on unchanged. Otherwise an accessor wrapper is swapped for
            // its Target, so the handler receives the real object and not the test-side shadow;
            // for example, a CloseNagView_Accessor sender arrives as the CloseNagView it wraps.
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
            // d is the same array as b and f is 0, so this fills b[0]; the event args go into b[1]
            // before the call.
            d[f] = h;
            b[1] = e;
            m_privateObject.Invoke("okButton_Click", a, b);
        }
        
        [ShadowingAttribute("AdminPassword_PasswordChanged@2")]
        public void AdminPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Same argument preparation as okButton_Click: a fixed two-type signature, with the
            // sender unwrapped into slot 0.
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(object);
            a[1] = typeof(RoutedEventArgs);
            object[] d = b;
            int f = 0;
            object h = sender;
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
            m_privateObject.Invoke("AdminPassword_PasswordChanged", a, b);
        }
        
        /// <summary>
        /// An empty Type[] and argument array select the parameterless InitializeComponent.
        /// </summary>
        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("InitializeComponent", a, b);
        }
        
        /// <summary>
        /// Explicit interface implementation, reachable only through an IComponentConnector
        /// reference; the private method is looked up by its interface-qualified name.
        /// </summary>
        [ShadowingAttribute("System.Windows.Markup.IComponentConnector.Connect@2")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(int);
            a[1] = typeof(object);
            // connectionId is boxed into slot 0; slot 1 (e = 1) receives the unwrapped target.
            b[0] = ((object)(connectionId));
            object[] d = b;
            int e = 1;
            object g = target;
            if ((target != null))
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
            m_privateObject.Invoke("System.Windows.Markup.IComponentConnector.Connect", a, b);
        }
        
        [ShadowingAttribute("AdminPassword")]
        public PasswordBox AdminPassword
        {
            get
            {
                // The cast throws if the field holds something other than a PasswordBox; a null
                // field comes back as null.
                return ((PasswordBox)(m_privateObject.GetField("AdminPassword")));
            }
            set
            {
                // Writes the field directly, so none of the view's own code runs on assignment.
                m_privateObject.SetField("AdminPassword", value);
            }
        }
        
        [ShadowingAttribute("okButton")]
        public Button okButton
        {
            get
            {
                return ((Button)(m_privateObject.GetField("okButton")));
            }
            set
            {
                m_privateObject.SetField("okButton", value);
            }
        }
        
        [ShadowingAttribute("cancelButton")]
        public Button cancelButton
        {
            get
            {
                return ((Button)(m_privateObject.GetField("cancelButton")));
            }
            set
            {
                m_privateObject.SetField("cancelButton", value);
            }
        }
        
        [ShadowingAttribute("_contentLoaded")]
        public bool _contentLoaded
        {
            get
            {
                // Unboxes the field's current value on every read; nothing is cached in the
                // accessor.
                return ((bool)(m_privateObject.GetField("_contentLoaded")));
            }
            set
            {
                m_privateObject.SetField("_contentLoaded", value);
            }
        }
    }
}
