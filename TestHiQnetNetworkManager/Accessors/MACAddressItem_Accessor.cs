/*
 * Lets tests reach the non-public members of HiQnetNetworkManager.MACAddressItem by forwarding
 * each call through reflection. Instance properties and the ToString, Equals, GetHashCode and
 * CompareTo overrides invoke the wrapped item through the PrivateObject kept by BaseShadow. The
 * static fields and the equality operators go through the static PrivateType instead. Equals and
 * CompareTo first unwrap any BaseShadow argument to its Target, so the item's own comparison logic
 * receives the real object. AttachShadow builds the wrapper around an existing item.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;


    [ShadowingAttribute("HiQnetNetworkManager.MACAddressItem")]
    public class MACAddressItem_Accessor : BaseShadow, IComparable
    {

        #region Class Static Fields
        /// <summary>
        /// Shared by the static members below, which read fields or call operators without an
        /// instance.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.MACAddressItem");
        #endregion


        #region Constructor
        public MACAddressItem_Accessor(PrivateObject a):
                base(a)
        {
        }
        #endregion


        #region Properties
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }


        /// <summary>
        /// Only a getter is shadowed, so tests can read these bytes but cannot assign them through
        /// this property.
        /// </summary>
        [ShadowingAttribute("MacAddrBytes")]
        public byte[] MacAddrBytes
        {
            [ShadowingAttribute("get_MacAddrBytes@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                return (byte[])m_privateObject.Invoke("get_MacAddrBytes", types, args);
            }
        }


        [ShadowingAttribute("MACAddress")]
        public string MACAddress
        {
            [ShadowingAttribute("get_MACAddress@0")]
            get
            {
                Type[] types = new Type[0];
                object[] args = new object[0];
                // Returns whatever text form the item builds from its stored address.
                return (string)m_privateObject.Invoke("get_MACAddress", types, args);
            }
            [ShadowingAttribute("set_MACAddress@1")]
            set
            {
                Type[] types = new Type[1];
                object[] args = new object[1];
                types[0] = typeof(string);
                args[0] = value;
                m_privateObject.Invoke("set_MACAddress", types, args);
            }
        }


        /// <summary>
        /// Reads and writes the private field directly with GetField and SetField, without going
        /// through the MACAddress setter.
        /// </summary>
        [ShadowingAttribute("_macAddr")]
        public byte[] _macAddr
        {
            get
            {
                object fieldValue = m_privateObject.GetField("_macAddr");
                if (fieldValue == null) 
                {
                    fieldValue = (byte[])fieldValue;
                }
                return (byte[])fieldValue;
            }
            set
            {
                m_privateObject.SetField("_macAddr", value);
            }
        }


        [ShadowingAttribute("MACADDR_EMPTY")]
        public static byte[] MACADDR_EMPTY
        {
            get
            {
                // Because this is a static field, it is read through the PrivateType rather than
                // the wrapped instance.
                object fieldValue = m_privateType.GetStaticField("MACADDR_EMPTY");
                if (fieldValue == null) 
                {
                    fieldValue = (byte[])fieldValue;
                }
                return (byte[])fieldValue;
            }
        }


        [ShadowingAttribute("MACADDR_LEN")]
        public static int MACADDR_LEN
        {
            get
            {
                // If the field is null or not an int, the int? conversion yields null and the cast
                // throws.
                return (int)(m_privateType.GetStaticField("MACADDR_LEN") as int?);
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// This is the entry point for tests: pass a real MACAddressItem, and the PrivateType ties
        /// member lookups to that type.
        /// </summary>
        public static MACAddressItem_Accessor AttachShadow(object a)
        {
            return new MACAddressItem_Accessor(new PrivateObject(a, m_privateType));
        }


        [ShadowingAttribute("ToString@0")]
        public override string ToString()
        {
            // Invoking by name runs the item's own ToString, not BaseShadow's.
            Type[] types = new Type[0];
            object[] args = new object[0];
            return (string)m_privateObject.Invoke("ToString", types, args);
        }


        [ShadowingAttribute("Equals@1")]
        public override bool Equals(object obj)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            // The arguments alias and index 0 fill the single slot of args that is passed to
            // Invoke.
            object[] arguments = args;
            int index = 0;
            object target = obj;
            if (obj != null) 
            {
                object candidate = target;
                // If a test passes another accessor, its Target is used, so the item's Equals sees
                // a MACAddressItem rather than the wrapper. A null argument is passed through as
                // null.
                if (candidate is BaseShadow)
                {
                    target = (candidate as BaseShadow).Target;
                }
                else
                {
                    target = candidate;
                }
            }
            arguments[index] = target;
            // Declaring the parameter as object selects the Equals(object) override.
            types[0] = typeof(object);
            return (bool)(m_privateObject.Invoke("Equals", types, args) as bool?);
        }


        [ShadowingAttribute("GetHashCode@0")]
        public override int GetHashCode()
        {
            Type[] types = new Type[0];
            object[] args = new object[0];
            // The item's own hash code is returned, so it agrees with the item's Equals.
            return (int)(m_privateObject.Invoke("GetHashCode", types, args) as int?);
        }


        /// <summary>
        /// These static methods take real MACAddressItem values, not accessors. The two-entry type
        /// array selects the binary operator overload.
        /// </summary>
        [ShadowingAttribute("op_Inequality@2"), SpecialName]
        public static bool op_Inequality(MACAddressItem a, MACAddressItem b)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(MACAddressItem);
            types[1] = typeof(MACAddressItem);
            args[0] = a;
            args[1] = b;
            // Operators are static, so the call goes through the PrivateType with no instance.
            return (bool)(m_privateType.InvokeStatic("op_Inequality", types, args) as bool?);
        }


        [ShadowingAttribute("op_Equality@2"), SpecialName]
        public static bool op_Equality(MACAddressItem a, MACAddressItem b)
        {
            Type[] types = new Type[2];
            object[] args = new object[2];
            types[0] = typeof(MACAddressItem);
            types[1] = typeof(MACAddressItem);
            args[0] = a;
            args[1] = b;
            return (bool)(m_privateType.InvokeStatic("op_Equality", types, args) as bool?);
        }


        /// <summary>
        /// Unwraps the argument the same way Equals does: an accessor is replaced by its Target,
        /// and null passes through unchanged.
        /// </summary>
        [ShadowingAttribute("CompareTo@1")]
        public int CompareTo(object obj)
        {
            Type[] types = new Type[1];
            object[] args = new object[1];
            object[] arguments = args;
            int index = 0;
            object target = obj;
            if (obj != null) 
            {
                object candidate = target;
                if (candidate is BaseShadow)
                {
                    target = (candidate as BaseShadow).Target;
                }
                else
                {
                    target = candidate;
                }
            }
            arguments[index] = target;
            types[0] = typeof(object);
            // A null result makes the cast throw, so the item's CompareTo must return an int.
            return (int)(m_privateObject.Invoke("CompareTo", types, args) as int?);
        }
        #endregion

    }
}
