/*
 * Gives tests reflective access to the private members of HiQnetNetworkManager.Views.CloseNagView.
 * The static constructor resolves the view type, and AttachShadow binds an instance to a
 * PrivateObject that every member then calls by name. okButton_Click and Connect unwrap accessor
 * arguments to the objects they wrap before invoking. The two button properties and _contentLoaded
 * read and write fields directly.
 */
namespace HiQnetNetworkManager.Views
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    /// <summary>
    /// CloseNagView_Accessor 的帮助器: 不应用于任何其他用途。
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.Views.CloseNagView")]
    public class CloseNagView_Accessor : BaseShadow, IComponentConnector
    {
        
        /// <summary>
        /// Assigned once by the static constructor and shared by all wrappers of this view type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static CloseNagView_Accessor()
        {
            // The view type sits in the Views namespace, so its full name carries that segment; if
            // it fails to resolve, the static constructor throws and the accessor cannot be used.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null" +
                    "", "HiQnetNetworkManager.Views.CloseNagView");
        }
        
        public CloseNagView_Accessor(PrivateObject a) : 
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
        
        public static CloseNagView_Accessor AttachShadow(object a)
        {
            // Binds the wrapper to the CloseNagView type so lookups resolve against that class's
            // members.
            return new CloseNagView_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("okButton_Click@2")]
        public void okButton_Click(object sender, RoutedEventArgs e)
        {
            // The explicit (object, RoutedEventArgs) signature identifies the handler even when
            // sender or e is null.
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(object);
            a[1] = typeof(RoutedEventArgs);
            object[] d = b;
            int f = 0;
            object h = sender;
            // Null stays null; an accessor sender is replaced by its Target so the handler
            // receives the real object.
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
            // d aliases b and f is 0, so this sets the first argument; the event args follow in
            // slot 1.
            d[f] = h;
            b[1] = e;
            m_privateObject.Invoke("okButton_Click", a, b);
        }
        
        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("InitializeComponent", a, b);
        }
        
        /// <summary>
        /// Explicit interface member, callable only through an IComponentConnector reference; the
        /// target method is found by its interface-qualified name.
        /// </summary>
        [ShadowingAttribute("System.Windows.Markup.IComponentConnector.Connect@2")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(int);
            a[1] = typeof(object);
            // Boxes connectionId into slot 0; the unwrapped target goes into slot 1 (e = 1).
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
        
        [ShadowingAttribute("okButton")]
        public Button okButton
        {
            get
            {
                // The cast throws if the field holds a non-Button object; null is returned as
                // null.
                return ((Button)(m_privateObject.GetField("okButton")));
            }
            set
            {
                // Writes the field without running any of the view's code.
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
                // Unboxes the field's current value on each read.
                return ((bool)(m_privateObject.GetField("_contentLoaded")));
            }
            set
            {
                m_privateObject.SetField("_contentLoaded", value);
            }
        }
    }
}
