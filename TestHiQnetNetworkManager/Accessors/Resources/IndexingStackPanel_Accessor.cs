/*
 * Lets tests call the non-public and static members of IndexingStackPanel through MSTest
 * reflection. Static members go through m_privateType, which the static constructor resolves once.
 * The one instance member, MeasureOverride, goes through the PrivateObject passed to the
 * constructor or built by AttachShadow. There is no parameterless constructor, so a test must
 * attach to a panel it already has. Each static Get and Set pair takes a DependencyObject and
 * reads or writes one value, and the matching Property members return the panel's static
 * DependencyProperty fields.
 */
namespace HiQnetNetworkManager.Resources
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    ///IndexingStackPanel 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.Resources.IndexingStackPanel")]
    public class IndexingStackPanel_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static IndexingStackPanel_Accessor()
        {
            // If the assembly or type cannot be loaded, the static constructor throws and every
            // member of this accessor then fails with a TypeInitializationException.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.Resources.IndexingStackPanel");
        }

        public IndexingStackPanel_Accessor(PrivateObject a)
            :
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

        public static IndexingStackPanel_Accessor AttachShadow(object a)
        {
            // Only MeasureOverride needs this wrapper; the static helpers below work without any
            // instance.
            return new IndexingStackPanel_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// The number after @ in each shadowing name equals the parameter count of the member it
        /// maps to. For example, GetIndex@1 takes one argument and SetIndex@2 takes two.
        /// </summary>
        [ShadowingAttribute("GetIndex@1")]
        public static int GetIndex(System.Windows.DependencyObject obj)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            // The method is found by the declared type in paramTypes, not by obj's runtime type,
            // so an object of a derived class still matches the DependencyObject signature.
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramValues[0] = obj;
            // InvokeStatic passes no instance. The result is unboxed, so a null or non-int return
            // throws instead of yielding a number.
            return ((int)(m_privateType.InvokeStatic("GetIndex", paramTypes, paramValues)));
        }

        [ShadowingAttribute("SetIndex@2")]
        public static void SetIndex(System.Windows.DependencyObject obj, int value)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[2];
            paramValues = new object[2];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramTypes[1] = typeof(int);
            paramValues[0] = obj;
            // value is boxed into the object array, and the int entry in paramTypes is what lets
            // reflection find the two-argument SetIndex.
            paramValues[1] = value;
            m_privateType.InvokeStatic("SetIndex", paramTypes, paramValues);
        }

        [ShadowingAttribute("GetSelectionLocation@1")]
        public static SelectionLocation GetSelectionLocation(System.Windows.DependencyObject obj)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramValues[0] = obj;
            // The cast returns the SelectionLocation type the test project references, so the
            // result can be compared directly with SelectionLocation_Accessor.Before, Selected or
            // After.
            return ((SelectionLocation)(m_privateType.InvokeStatic("GetSelectionLocation", paramTypes, paramValues)));
        }

        [ShadowingAttribute("SetSelectionLocation@2")]
        public static void SetSelectionLocation(System.Windows.DependencyObject obj, SelectionLocation value)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[2];
            paramValues = new object[2];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            // Reflection matches the exact declared parameter type, so the enum type itself is
            // listed here rather than its underlying integer type.
            paramTypes[1] = typeof(SelectionLocation);
            paramValues[0] = obj;
            paramValues[1] = value;
            m_privateType.InvokeStatic("SetSelectionLocation", paramTypes, paramValues);
        }

        [ShadowingAttribute("GetStackLocation@1")]
        public static StackLocation GetStackLocation(System.Windows.DependencyObject obj)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramValues[0] = obj;
            return ((StackLocation)(m_privateType.InvokeStatic("GetStackLocation", paramTypes, paramValues)));
        }

        [ShadowingAttribute("SetStackLocation@2")]
        public static void SetStackLocation(System.Windows.DependencyObject obj, StackLocation value)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[2];
            paramValues = new object[2];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramTypes[1] = typeof(StackLocation);
            paramValues[0] = obj;
            paramValues[1] = value;
            m_privateType.InvokeStatic("SetStackLocation", paramTypes, paramValues);
        }

        [ShadowingAttribute("GetIndexOddEven@1")]
        public static IndexOddEven GetIndexOddEven(System.Windows.DependencyObject obj)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramValues[0] = obj;
            return ((IndexOddEven)(m_privateType.InvokeStatic("GetIndexOddEven", paramTypes, paramValues)));
        }

        [ShadowingAttribute("SetIndexOddEven@2")]
        public static void SetIndexOddEven(System.Windows.DependencyObject obj, IndexOddEven value)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[2];
            paramValues = new object[2];
            paramTypes[0] = typeof(System.Windows.DependencyObject);
            paramTypes[1] = typeof(IndexOddEven);
            paramValues[0] = obj;
            paramValues[1] = value;
            m_privateType.InvokeStatic("SetIndexOddEven", paramTypes, paramValues);
        }

        [ShadowingAttribute("MeasureOverride@1")]
        public System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(System.Windows.Size);
            paramValues[0] = constraint;
            // This is the only member here that goes through m_privateObject, so it needs an
            // accessor made from a real panel. Size is a struct, so constraint is boxed into the
            // array and the result is unboxed on return.
            return ((System.Windows.Size)(m_privateObject.Invoke("MeasureOverride", paramTypes, paramValues)));
        }

        [ShadowingAttribute("IndexProperty")]
        public static System.Windows.DependencyProperty IndexProperty
        {
            get
            {
                // Each of these properties reads the static field at call time and returns
                // whatever DependencyProperty the panel type holds; no instance is needed.
                return ((System.Windows.DependencyProperty)(m_privateType.GetStaticField("IndexProperty")));
            }
        }

        [ShadowingAttribute("SelectionLocationProperty")]
        public static System.Windows.DependencyProperty SelectionLocationProperty
        {
            get
            {
                return ((System.Windows.DependencyProperty)(m_privateType.GetStaticField("SelectionLocationProperty")));
            }
        }

        [ShadowingAttribute("StackLocationProperty")]
        public static System.Windows.DependencyProperty StackLocationProperty
        {
            get
            {
                return ((System.Windows.DependencyProperty)(m_privateType.GetStaticField("StackLocationProperty")));
            }
        }

        [ShadowingAttribute("IndexOddEvenProperty")]
        public static System.Windows.DependencyProperty IndexOddEvenProperty
        {
            get
            {
                return ((System.Windows.DependencyProperty)(m_privateType.GetStaticField("IndexOddEvenProperty")));
            }
        }
    }
}
