/*
 * Gives tests typed access to the non-public members of an AdminPasswordViewModel instance through
 * the MSTest reflection helpers. The static constructor resolves the target type once into
 * m_privateType. AttachShadow wraps an existing view model in a PrivateObject bound to that type,
 * and both properties then read and write through that wrapper. AdminPassword invokes the real
 * getter and setter methods, so their code runs. _adminPassword reads and writes the backing field
 * directly and skips them.
 */
namespace HiQnetNetworkManager
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    ///AdminPasswordViewModel 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.AdminPasswordViewModel")]
    public class AdminPasswordViewModel_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static AdminPasswordViewModel_Accessor()
        {
            // The type is found by assembly display name and full type name. If either cannot be
            // loaded, the failure surfaces as a TypeInitializationException the first time any
            // member of this class is used.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.AdminPasswordViewModel");
        }

        public AdminPasswordViewModel_Accessor(PrivateObject a)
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

        public static AdminPasswordViewModel_Accessor AttachShadow(object a)
        {
            // The object passed in must be an instance of the shadowed type, or building the
            // PrivateObject fails.
            return new AdminPasswordViewModel_Accessor(new PrivateObject(a, m_privateType));
        }

        [ShadowingAttribute("AdminPassword")]
        public string AdminPassword
        {
            [ShadowingAttribute("get_AdminPassword@0")]
            get
            {
                Type[] paramTypes;
                object[] paramValues;
                // The empty type array selects the parameterless overload. get_AdminPassword is
                // the method name C# gives a property getter, so the getter's own code runs.
                paramTypes = new Type[0];
                paramValues = new object[0];
                return ((string)(m_privateObject.Invoke("get_AdminPassword", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_AdminPassword@1")]
            set
            {
                Type[] paramTypes;
                object[] paramValues;
                paramTypes = new Type[1];
                paramValues = new object[1];
                paramTypes[0] = typeof(string);
                paramValues[0] = value;
                m_privateObject.Invoke("set_AdminPassword", paramTypes, paramValues);
            }
        }

        [ShadowingAttribute("_adminPassword")]
        public string _adminPassword
        {
            get
            {
                return ((string)(m_privateObject.GetField("_adminPassword")));
            }
            set
            {
                m_privateObject.SetField("_adminPassword", value);
            }
        }
    }
}
