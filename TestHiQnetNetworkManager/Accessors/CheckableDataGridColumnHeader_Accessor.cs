/*
 * Gives tests reach into HiQnetNetworkManager.CheckableDataGridColumnHeader through the MSTest
 * reflection helpers PrivateType and PrivateObject. The static PrivateType names the target by
 * assembly and type name. AttachShadow wraps a live header in a PrivateObject, and IsChecked
 * forwards each get and set through that object's Invoke. IsCheckedProperty reads a static field
 * through the PrivateType. Nothing is cached, so every access reflects on the target again.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    /// <summary>
    /// CheckableDataGridColumnHeader_Accessor
    /// </summary>
    [ShadowingAttribute("HiQnetNetworkManager.CheckableDataGridColumnHeader")]
    public class CheckableDataGridColumnHeader_Accessor : BaseShadow
    {
        /// <summary>
        /// ShadowedType
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// CheckableDataGridColumnHeader_Accessor
        /// </summary>
        static CheckableDataGridColumnHeader_Accessor() { m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.CheckableDataGridColumnHeader"); }

        /// <summary>
        /// CheckableDataGridColumnHeader_Accessor
        /// </summary>
        /// <param name="a">Private Target</param>
        public CheckableDataGridColumnHeader_Accessor(PrivateObject a) : 
                base(a)
        {
        }

        /// <summary>
        /// ShadowedType
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // One PrivateType is shared by every accessor instance; the static constructor
                // assigns it once, when the class is first used.
                return m_privateType;
            }
        }

        /// <summary>
        /// AttachShadow
        /// </summary>
        /// <param name="a">a</param>
        /// <returns>CheckableDataGridColumnHeader_Accessor</returns>
        public static CheckableDataGridColumnHeader_Accessor AttachShadow(Object a)
        {
            // The PrivateObject is built with the shared PrivateType, so member lookups on the
            // wrapped header go against the shadowed type.
            return new CheckableDataGridColumnHeader_Accessor(new PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// IsChecked, Type: System.Nullable`1[System.Boolean], Declaring Type: HiQnetNetworkManager.CheckableDataGridColumnHeader
        /// </summary>
        [ShadowingAttribute("IsChecked")]
        public System.Nullable<bool> IsChecked
        {
            // The text after @ in each ShadowingAttribute is the member's parameter count: 0 for
            // the getter, 1 for the setter.
            [ShadowingAttribute("get_IsChecked@0")]
            get
            {
                // Empty type and argument arrays select the parameterless get_IsChecked.
                System.Type[] types = new System.Type[0];
                object[] parameters = new object[0];
                // A boxed bool unboxes into the nullable, and a null return becomes a null
                // IsChecked.
                return ((System.Nullable<bool>)(m_privateObject.Invoke("get_IsChecked", types, parameters)));
            }
            [ShadowingAttribute("set_IsChecked@1")]
            set
            {
                // The parameter type is given explicitly because a null value boxes to null and
                // would carry no type to match set_IsChecked by.
                System.Type[] types = new System.Type[1];
                object[] parameters = new object[1];
                types[0] = typeof(System.Nullable<bool>);
                // Assigning false stores a boxed false here, and assigning null stores null.
                parameters[0] = value;
                m_privateObject.Invoke("set_IsChecked", types, parameters);
            }
        }
        /// <summary>
        /// IsCheckedProperty, Type: System.Windows.DependencyProperty, Declaring Type: HiQnetNetworkManager.CheckableDataGridColumnHeader
        /// </summary>
        [ShadowingAttribute("IsCheckedProperty")]
        public static System.Windows.DependencyProperty IsCheckedProperty
        {
            get
            {
                // The field is read on every access rather than kept in the accessor.
                return ((System.Windows.DependencyProperty)(m_privateType.GetStaticField("IsCheckedProperty")));
            }
        }
    }
}
