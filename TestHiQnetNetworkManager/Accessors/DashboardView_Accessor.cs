/*
 * Gives tests reflective access to the private parts of HiQnetNetworkManager.DashboardView. The
 * static constructor resolves the view type into m_privateType, and AttachShadow binds a live view
 * to a PrivateObject of that type. Every member then forwards to it by name: InitializeComponent
 * and Connect through Invoke, and the four buttons and the _contentLoaded flag through GetField
 * and SetField. The Connect target is unwrapped to the real object whenever it is another
 * accessor.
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
    /// DashboardView_Accessor 的帮助器: 不应用于任何其他用途。
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.DashboardView")]
    public class DashboardView_Accessor : BaseShadow, IComponentConnector
    {
        
        /// <summary>
        /// Set once by the static constructor and shared by all instances; AttachShadow depends on
        /// it being resolved.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static DashboardView_Accessor()
        {
            // If the assembly name or type name does not resolve, the static constructor throws
            // and every later use of this accessor type fails.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null" +
                    "", "HiQnetNetworkManager.DashboardView");
        }
        
        /// <summary>
        /// The PrivateObject passed here becomes the base class's m_privateObject, the target of
        /// all calls below.
        /// </summary>
        public DashboardView_Accessor(PrivateObject a) : 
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
        
        public static DashboardView_Accessor AttachShadow(object a)
        {
            // Binds the wrapper to the DashboardView type and not to the instance's runtime type,
            // so lookups match that view's members.
            return new DashboardView_Accessor(new PrivateObject(a, m_privateType));
        }
        
        [ShadowingAttribute("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] a = new Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("InitializeComponent", a, b);
        }
        
        /// <summary>
        /// Explicit interface member, so it can only be called through an IComponentConnector
        /// reference; the private method is found by its interface-qualified name.
        /// </summary>
        [ShadowingAttribute("System.Windows.Markup.IComponentConnector.Connect@2")]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            Type[] a = new Type[2];
            object[] b = new object[2];
            a[0] = typeof(int);
            a[1] = typeof(object);
            // Boxes connectionId into slot 0; slot 1 (e = 1) takes the target.
            b[0] = ((object)(connectionId));
            object[] d = b;
            int e = 1;
            object g = target;
            // A null target stays null; an accessor wrapper is replaced by its Target so the view
            // receives the real element.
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
        
        [ShadowingAttribute("ClearContainer")]
        public Button ClearContainer
        {
            get
            {
                // Reads the field each time; the cast throws if the field holds a non-Button
                // object.
                return ((Button)(m_privateObject.GetField("ClearContainer")));
            }
            set
            {
                // Assigns the field directly, so the view runs no code of its own on assignment.
                m_privateObject.SetField("ClearContainer", value);
            }
        }
        
        [ShadowingAttribute("RevertEdits")]
        public Button RevertEdits
        {
            get
            {
                return ((Button)(m_privateObject.GetField("RevertEdits")));
            }
            set
            {
                m_privateObject.SetField("RevertEdits", value);
            }
        }
        
        [ShadowingAttribute("ApplyEdits")]
        public Button ApplyEdits
        {
            get
            {
                return ((Button)(m_privateObject.GetField("ApplyEdits")));
            }
            set
            {
                m_privateObject.SetField("ApplyEdits", value);
            }
        }
        
        [ShadowingAttribute("ApplyAndExit")]
        public Button ApplyAndExit
        {
            get
            {
                return ((Button)(m_privateObject.GetField("ApplyAndExit")));
            }
            set
            {
                m_privateObject.SetField("ApplyAndExit", value);
            }
        }
        
        [ShadowingAttribute("_contentLoaded")]
        public bool _contentLoaded
        {
            get
            {
                // Unboxes the current field value on each read.
                return ((bool)(m_privateObject.GetField("_contentLoaded")));
            }
            set
            {
                m_privateObject.SetField("_contentLoaded", value);
            }
        }
    }
}
