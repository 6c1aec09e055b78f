/*
 * Gives unit tests access to the non-public members of HiQnetNetworkManager.DevicesModel through
 * MSTest's PrivateType and PrivateObject reflection helpers. The static constructor resolves the
 * target type once into m_privateType. Each accessor instance wraps one target object in a
 * PrivateObject and hands it to the BaseShadow base, whose m_privateObject all instance members
 * use; AttachShadow builds that wrapper from a raw object. Property and method shadows forward by
 * member name, with a parameter-type array and an argument array, while field shadows read and
 * write fields directly through GetField and SetField. Static members go through m_privateType and
 * need no instance. Every result comes back as object and is cast to the declared type, so a
 * renamed member or a changed type in the target fails only at run time.
 */
using Caliburn.Micro;
using Foundation.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Net;
namespace HiQnetNetworkManager
{


    /// <summary>
    ///DevicesModel_Accessor is used to access the internals of the type DevicesModel.
    ///This class should be used for testing purposes only.
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.DevicesModel")]
    public class DevicesModel_Accessor : BaseShadow, IDevice_Accessor, IDeviceModel_Accessor
    {

        #region Class Construction/Destruction

        /// <summary>
        ///Initializes static members of the DevicesModel_Accessor class.
        ///</summary>
        static DevicesModel_Accessor()
        {
            // Runs once per AppDomain, before the first use of any member of this class. The
            // target is named only by assembly display name and full type name strings, so the
            // compiler cannot check them. If this lookup throws, the type initializer fails, and
            // every later touch of the class raises TypeInitializationException instead of the
            // original error.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.DevicesModel");
        }

        /// <summary>
        ///Initializes a new instance of the DevicesModel_Accessor class that can access the
        /// given object.
        ///</summary>
        public DevicesModel_Accessor(PrivateObject a)
            :
            base(a)
        {

        }

        /// <summary>
        /// The type the shadow class has been implemented for.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        ///Returns type shadowed by this class.
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Returns the single PrivateType shared by all instances. Test code can use it to
            // reach static members that have no shadow here.
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches shadow to an instance of target type.
        /// </summary>
        /// <param name="a">Instance of the target type this shadow is to attach to.</param>
        public static DevicesModel_Accessor AttachShadow(object a)
        {
            // Builds a fresh accessor on each call. Accessors made from the same object all wrap
            // that one target, so a value set through one accessor is seen through the others.
            // Binding the PrivateObject to m_privateType makes member lookups search
            // DevicesModel's declared members, including non-public ones.
            return new DevicesModel_Accessor(new PrivateObject(a, m_privateType));
        }
        #endregion


        #region Shadow Property

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.MACAddressList shadow property
        /// </summary>
        [ShadowingAttribute("MACAddressList")]
        public BindableCollection<MACAddressItem> MACAddressList
        {
            // A C# property named X compiles to methods get_X and set_X, and this accessor calls
            // those methods by name. The @0 and @1 suffixes in the attribute record how many
            // parameters each one takes.
            [ShadowingAttribute("get_MACAddressList@0")]
            get
            {
                // Both arrays must keep the same length and order. The type array picks the
                // overload and the object array supplies the arguments. Here both are empty
                // because a getter takes no parameters.
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Invoke returns object, and the cast fails with InvalidCastException if the
                // target property returns something other than this collection type. The caller
                // receives the reference the target getter returns; nothing here copies the
                // collection.
                return (BindableCollection<MACAddressItem>)((object)(this.m_privateObject.Invoke("get_MACAddressList", param_i_args_types, param_i_args)));
            }

            // set_X always takes exactly one parameter, the new value, so both arrays have length
            // one.
            [ShadowingAttribute("set_MACAddressList@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                // The lookup matches against this type, so it has to name the parameter type that
                // the target setter declares.
                param_i_args_types[0] = typeof(BindableCollection<MACAddressItem>);
                param_i_args[0] = value;
                // The result of Invoke is discarded because compiled setters return void.
                this.m_privateObject.Invoke("set_MACAddressList", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.MACAddress shadow property
        /// </summary>
        [ShadowingAttribute("MACAddress")]
        public MACAddressItem MACAddress
        {
            [ShadowingAttribute("get_MACAddress@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // A null result from the target comes back as null only if MACAddressItem is a
                // reference type. If it were a value type, unboxing null would throw.
                return (MACAddressItem)((object)(this.m_privateObject.Invoke("get_MACAddress", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_MACAddress@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(MACAddressItem);
                param_i_args[0] = value;
                // The value is handed to the target setter unchanged. Any checks or change
                // notification belong to the target, not to this accessor.
                this.m_privateObject.Invoke("set_MACAddress", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDHCP shadow property
        /// </summary>
        [ShadowingAttribute("IsDHCP")]
        public bool? IsDHCP
        {
            [ShadowingAttribute("get_IsDHCP@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Casting object to bool? works for both outcomes. A boxed bool becomes a value,
                // and a null reference becomes a nullable with no value, so a target value of null
                // survives the round trip.
                return (bool?)((object)(this.m_privateObject.Invoke("get_IsDHCP", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDHCP@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                // typeof(bool?) is Nullable<bool>, so the lookup looks for a setter that declares
                // a nullable parameter, not a plain bool. When value is null, a null reference is
                // placed in the argument array.
                param_i_args_types[0] = typeof(bool?);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDHCP", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DeviceIPAddress shadow property
        /// </summary>
        [ShadowingAttribute("DeviceIPAddress")]
        public string DeviceIPAddress
        {
            [ShadowingAttribute("get_DeviceIPAddress@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // The property returns the address as a string. A field named _deviceIPAddress,
                // shadowed below, holds an IPAddress, so tests can read either form.
                return (string)((object)(this.m_privateObject.Invoke("get_DeviceIPAddress", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_DeviceIPAddress@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                // The text goes to the target setter exactly as given. Nothing in this accessor
                // parses or validates it.
                this.m_privateObject.Invoke("set_DeviceIPAddress", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SortableDeviceIPAddress shadow property
        /// </summary>
        [ShadowingAttribute("SortableDeviceIPAddress")]
        public uint SortableDeviceIPAddress
        {
            // Only a getter is shadowed here, so tests can read this value through the accessor
            // but cannot assign it.
            [ShadowingAttribute("get_SortableDeviceIPAddress@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Unboxing to uint succeeds only when the target returns a boxed uint. A target
                // property of another integer type would throw InvalidCastException here, even if
                // the number fits.
                return (uint)((object)(this.m_privateObject.Invoke("get_SortableDeviceIPAddress", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SubnetMask shadow property
        /// </summary>
        [ShadowingAttribute("SubnetMask")]
        public string SubnetMask
        {
            [ShadowingAttribute("get_SubnetMask@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Same string-based reading as DeviceIPAddress. The field _subnetMask below holds
                // the IPAddress form.
                return (string)((object)(this.m_privateObject.Invoke("get_SubnetMask", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_SubnetMask@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                // Assigning through the property runs the target's set_SubnetMask. Writing
                // _subnetMask directly does not run it.
                this.m_privateObject.Invoke("set_SubnetMask", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SortableSubnetMask shadow property
        /// </summary>
        [ShadowingAttribute("SortableSubnetMask")]
        public uint SortableSubnetMask
        {
            [ShadowingAttribute("get_SortableSubnetMask@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only, like SortableDeviceIPAddress, and it has the same uint unboxing
                // requirement.
                return (uint)((object)(this.m_privateObject.Invoke("get_SortableSubnetMask", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DefaultGateway shadow property
        /// </summary>
        [ShadowingAttribute("DefaultGateway")]
        public string DefaultGateway
        {
            [ShadowingAttribute("get_DefaultGateway@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Returned as a string. The matching IPAddress value is held in the
                // _defaultGateway field shadow further down.
                return (string)((object)(this.m_privateObject.Invoke("get_DefaultGateway", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_DefaultGateway@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_DefaultGateway", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SortableDefaultGateway shadow property
        /// </summary>
        [ShadowingAttribute("SortableDefaultGateway")]
        public uint SortableDefaultGateway
        {
            [ShadowingAttribute("get_SortableDefaultGateway@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Only a getter is shadowed. The result must be a boxed uint, or the unboxing
                // throws.
                return (uint)((object)(this.m_privateObject.Invoke("get_SortableDefaultGateway", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.HiQnetID shadow property
        /// </summary>
        [ShadowingAttribute("HiQnetID")]
        public string HiQnetID
        {
            [ShadowingAttribute("get_HiQnetID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // The identifier is a string here, while the _hiQnetID field shadow reads a
                // ushort. The two can be compared in a test to check how one is derived from the
                // other.
                return (string)((object)(this.m_privateObject.Invoke("get_HiQnetID", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_HiQnetID@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                // The string is passed through as is. The target setter decides how to interpret
                // it.
                this.m_privateObject.Invoke("set_HiQnetID", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SortableHiQnetID shadow property
        /// </summary>
        [ShadowingAttribute("SortableHiQnetID")]
        public ushort SortableHiQnetID
        {
            [ShadowingAttribute("get_SortableHiQnetID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Unboxing requires a boxed ushort exactly. A target returning int would throw
                // InvalidCastException.
                return (ushort)((object)(this.m_privateObject.Invoke("get_SortableHiQnetID", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsRandomID shadow property
        /// </summary>
        [ShadowingAttribute("IsRandomID")]
        public bool? IsRandomID
        {
            [ShadowingAttribute("get_IsRandomID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Tri-state value: null, true and false all come back intact through the bool?
                // cast.
                return (bool?)((object)(this.m_privateObject.Invoke("get_IsRandomID", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsRandomID@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool?);
                param_i_args[0] = value;
                // typeof(bool?) makes the lookup match a nullable-parameter setter. Passing null
                // clears the target value rather than setting false.
                this.m_privateObject.Invoke("set_IsRandomID", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DisplayableDeviceStatus shadow property
        /// </summary>
        [ShadowingAttribute("DisplayableDeviceStatus")]
        public string DisplayableDeviceStatus
        {
            [ShadowingAttribute("get_DisplayableDeviceStatus@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only string. Only a getter is shadowed, so tests observe it but cannot set
                // it.
                return (string)((object)(this.m_privateObject.Invoke("get_DisplayableDeviceStatus", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DeviceStatus shadow property
        /// </summary>
        [ShadowingAttribute("DeviceStatus")]
        public DeviceStatus DeviceStatus
        {
            [ShadowingAttribute("get_DeviceStatus@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Unboxing to DeviceStatus checks the boxed type but not whether the number is a
                // defined member of the enum.
                return (DeviceStatus)((object)(this.m_privateObject.Invoke("get_DeviceStatus", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_DeviceStatus@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(DeviceStatus);
                param_i_args[0] = value;
                // Goes through the target's set_DeviceStatus. The _deviceStatus field shadow below
                // writes the field without calling that setter.
                this.m_privateObject.Invoke("set_DeviceStatus", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DeviceType shadow property
        /// </summary>
        [ShadowingAttribute("DeviceType")]
        public string DeviceType
        {
            [ShadowingAttribute("get_DeviceType@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Plain string read through get_DeviceType. A null result stays null.
                return (string)((object)(this.m_privateObject.Invoke("get_DeviceType", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_DeviceType@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_DeviceType", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DeviceName shadow property
        /// </summary>
        [ShadowingAttribute("DeviceName")]
        public string DeviceName
        {
            [ShadowingAttribute("get_DeviceName@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads through the property getter. The _deviceName field shadow reads the stored
                // field directly, so the two may differ if the getter transforms the value.
                return (string)((object)(this.m_privateObject.Invoke("get_DeviceName", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_DeviceName@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                // Calls the target setter, so whatever that setter does with _isDirtyDeviceName
                // happens here. A direct write to _deviceName does not trigger it.
                this.m_privateObject.Invoke("set_DeviceName", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ContainerName shadow property
        /// </summary>
        [ShadowingAttribute("ContainerName")]
        public string ContainerName
        {
            [ShadowingAttribute("get_ContainerName@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // String read. The field shadow _containerName gives the raw field for comparison.
                return (string)((object)(this.m_privateObject.Invoke("get_ContainerName", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_ContainerName@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_ContainerName", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ContainerPosition shadow property
        /// </summary>
        [ShadowingAttribute("ContainerPosition")]
        public string ContainerPosition
        {
            [ShadowingAttribute("get_ContainerPosition@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // The position is a string here, while the _containerPosition field shadow and
                // SortableContainerPosition are ushort.
                return (string)((object)(this.m_privateObject.Invoke("get_ContainerPosition", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_ContainerPosition@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(string);
                param_i_args[0] = value;
                // The text is handed to set_ContainerPosition unchanged. No conversion to a number
                // happens in this accessor.
                this.m_privateObject.Invoke("set_ContainerPosition", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SortableContainerPosition shadow property
        /// </summary>
        [ShadowingAttribute("SortableContainerPosition")]
        public ushort SortableContainerPosition
        {
            [ShadowingAttribute("get_SortableContainerPosition@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Only a getter exists. The boxed result must be a ushort for the unboxing to
                // succeed.
                return (ushort)((object)(this.m_privateObject.Invoke("get_SortableContainerPosition", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ShowContainerPosition shadow property
        /// </summary>
        [ShadowingAttribute("ShowContainerPosition")]
        public bool ShowContainerPosition
        {
            [ShadowingAttribute("get_ShowContainerPosition@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Non-nullable results such as this bool are unboxed, so a null from the call
                // would throw NullReferenceException rather than give false.
                return (bool)((object)(this.m_privateObject.Invoke("get_ShowContainerPosition", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ContainerNamePositionSort shadow property
        /// </summary>
        [ShadowingAttribute("ContainerNamePositionSort")]
        public string ContainerNamePositionSort
        {
            [ShadowingAttribute("get_ContainerNamePositionSort@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only string. Only the getter is shadowed.
                return (string)((object)(this.m_privateObject.Invoke("get_ContainerNamePositionSort", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsLocate shadow property
        /// </summary>
        [ShadowingAttribute("IsLocate")]
        public bool? IsLocate
        {
            [ShadowingAttribute("get_IsLocate@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Nullable, so an unset state returns null rather than false.
                return (bool?)((object)(this.m_privateObject.Invoke("get_IsLocate", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsLocate@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool?);
                param_i_args[0] = value;
                // Assigning here runs the target setter. The separate _isLocate field shadow
                // writes the field without it.
                this.m_privateObject.Invoke("set_IsLocate", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDeviceLocatable shadow property
        /// </summary>
        [ShadowingAttribute("IsDeviceLocatable")]
        public bool IsDeviceLocatable
        {
            [ShadowingAttribute("get_IsDeviceLocatable@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only bool. It has no setter shadow, so it is observed only.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDeviceLocatable", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirty shadow property
        /// </summary>
        [ShadowingAttribute("IsDirty")]
        public bool IsDirty
        {
            [ShadowingAttribute("get_IsDirty@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads through get_IsDirty. Whatever combination of the individual dirty flags it
                // reflects is computed in the target.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirty", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirty@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                // Sets through the target setter. The per-field _isDirty... field shadows below
                // change individual flags without calling any setter.
                this.m_privateObject.Invoke("set_IsDirty", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyIsDHCP shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyIsDHCP")]
        public bool IsDirtyIsDHCP
        {
            [ShadowingAttribute("get_IsDirtyIsDHCP@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // The property is named IsDirtyIsDHCP, while its field shadow below is
                // _isDirtyisDHCP with a lowercase i. Each name must match the target's spelling
                // exactly.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyIsDHCP", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyIsDHCP@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyIsDHCP", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyDeviceIPAddress shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyDeviceIPAddress")]
        public bool IsDirtyDeviceIPAddress
        {
            [ShadowingAttribute("get_IsDirtyDeviceIPAddress@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Property-level view of the IP dirty flag. _isDirtyDeviceIPAddress reads the
                // field without going through this getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyDeviceIPAddress", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyDeviceIPAddress@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyDeviceIPAddress", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtySubnetMask shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtySubnetMask")]
        public bool IsDirtySubnetMask
        {
            [ShadowingAttribute("get_IsDirtySubnetMask@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads the subnet-mask dirty flag through the target getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtySubnetMask", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtySubnetMask@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtySubnetMask", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyDefaultGateway shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyDefaultGateway")]
        public bool IsDirtyDefaultGateway
        {
            [ShadowingAttribute("get_IsDirtyDefaultGateway@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads the default-gateway dirty flag through the target getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyDefaultGateway", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyDefaultGateway@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyDefaultGateway", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyHiQnetID shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyHiQnetID")]
        public bool IsDirtyHiQnetID
        {
            [ShadowingAttribute("get_IsDirtyHiQnetID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads the identifier dirty flag through the target getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyHiQnetID", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyHiQnetID@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyHiQnetID", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyDeviceName shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyDeviceName")]
        public bool IsDirtyDeviceName
        {
            [ShadowingAttribute("get_IsDirtyDeviceName@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads the device-name dirty flag through the target getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyDeviceName", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyDeviceName@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyDeviceName", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDirtyVenueData shadow property
        /// </summary>
        [ShadowingAttribute("IsDirtyVenueData")]
        public bool IsDirtyVenueData
        {
            [ShadowingAttribute("get_IsDirtyVenueData@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Reads the venue-data dirty flag through the target getter. There is no
                // field-level shadow for ContainerName dirtiness apart from _isDirtyVenueData.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDirtyVenueData", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_IsDirtyVenueData@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                this.m_privateObject.Invoke("set_IsDirtyVenueData", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SerialNumber shadow property
        /// </summary>
        [ShadowingAttribute("SerialNumber")]
        public Guid SerialNumber
        {
            [ShadowingAttribute("get_SerialNumber@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Guid is a value type, so the result is unboxed. A null result would throw
                // NullReferenceException.
                return (Guid)((object)(this.m_privateObject.Invoke("get_SerialNumber", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_SerialNumber@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(Guid);
                param_i_args[0] = value;
                // The Guid is boxed for the call and passed to set_SerialNumber. The _serialNumber
                // field shadow writes the field without this setter.
                this.m_privateObject.Invoke("set_SerialNumber", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsLocked shadow property
        /// </summary>
        [ShadowingAttribute("IsLocked")]
        public bool IsLocked
        {
            [ShadowingAttribute("get_IsLocked@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only bool. Only the getter is shadowed.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsLocked", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IsDHCPOrIsLocked shadow property
        /// </summary>
        [ShadowingAttribute("IsDHCPOrIsLocked")]
        public bool IsDHCPOrIsLocked
        {
            [ShadowingAttribute("get_IsDHCPOrIsLocked@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read-only and derived in the target. This accessor has no way to set it except
                // by changing the values it is computed from.
                return (bool)((object)(this.m_privateObject.Invoke("get_IsDHCPOrIsLocked", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.Equals shadow method
        /// </summary>
        [ShadowingAttribute("Equals@1")]
        public override bool Equals(object obj)
        {
            // Equals takes one parameter of type object, so that is the type named for the lookup.
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            param_i_args_types[0] = typeof(object);
            // If the argument is another shadow, its Target is passed instead. Comparing two
            // accessors then compares the underlying DevicesModel objects, not the wrapper
            // instances.
            param_i_args[0] = ((obj is BaseShadow) ? ((BaseShadow)(obj)).Target : obj);
            // The target's Equals decides the result, so accessor equality follows the model's
            // equality rules.
            return (bool)((object)(this.m_privateObject.Invoke("Equals", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.GetHashCode shadow method
        /// </summary>
        [ShadowingAttribute("GetHashCode@0")]
        public override int GetHashCode()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // Forwarded to the target so the hash agrees with the forwarded Equals. Accessors
            // wrapping equal models then hash alike in dictionaries and sets.
            return (int)((object)(this.m_privateObject.Invoke("GetHashCode", param_i_args_types, param_i_args)));
        }
///<summary>
        /// HiQnetNetworkManager.DevicesModel.ToString shadow method
        /// </summary>
        [ShadowingAttribute("ToString@0")]
        public override string ToString()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // Returns the target's own ToString text, not this wrapper's type name.
            return (string)((object)(this.m_privateObject.Invoke("ToString", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.Header shadow property
        /// </summary>
        [ShadowingAttribute("Header")]
        public static string Header
        {
            [ShadowingAttribute("get_Header@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Header is static, so it is read through m_privateType with InvokeStatic and
                // needs no target instance.
                return (string)((object)(m_privateType.InvokeStatic("get_Header", param_i_args_types, param_i_args)));
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.RevertEdits shadow method
        /// </summary>
        [ShadowingAttribute("RevertEdits@0")]
        public bool RevertEdits()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // The bool result comes straight from the target's RevertEdits. This accessor restores
            // nothing on its own.
            return (bool)((object)(this.m_privateObject.Invoke("RevertEdits", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ApplyEdits shadow method
        /// </summary>
        [ShadowingAttribute("ApplyEdits@1")]
        public bool ApplyEdits(IApplyDeviceEdits network)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            // The declared interface type is used so that the lookup finds
            // ApplyEdits(IApplyDeviceEdits), whatever concrete class the argument is.
            param_i_args_types[0] = typeof(IApplyDeviceEdits);
            param_i_args[0] = network;
            // The network object is passed as is, so a test can supply its own IApplyDeviceEdits
            // implementation and observe the calls the model makes on it.
            return (bool)((object)(this.m_privateObject.Invoke("ApplyEdits", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.ClearContainerInfo shadow method
        /// </summary>
        [ShadowingAttribute("ClearContainerInfo@0")]
        public bool ClearContainerInfo()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // Parameterless call. Its bool result is unboxed and returned unchanged.
            return (bool)((object)(this.m_privateObject.Invoke("ClearContainerInfo", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.Locate shadow method
        /// </summary>
        [ShadowingAttribute("Locate@1")]
        public bool Locate(bool on)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            // Plain bool is named here, which selects Locate(bool). SendLocateToDevice, below,
            // takes bool? instead.
            param_i_args_types[0] = typeof(bool);
            param_i_args[0] = on;
            // The boxed bool is passed and the bool result unboxed. A null return would throw.
            return (bool)((object)(this.m_privateObject.Invoke("Locate", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DeviceStatusTransition shadow method
        /// </summary>
        [ShadowingAttribute("DeviceStatusTransition@2")]
        public void DeviceStatusTransition(DeviceStatus deviceStatus, Action action)
        {
            Type[] param_i_args_types = new Type[2];
            object[] param_i_args = new object[2];
            // Types are listed in the target's parameter order, status first and delegate second.
            // Swapping either array would make the lookup find no method.
            param_i_args_types[0] = typeof(DeviceStatus);
            param_i_args_types[1] = typeof(Action);
            param_i_args[0] = deviceStatus;
            param_i_args[1] = action;
            // The Action is handed over without being invoked. Whether and when it runs is decided
            // by the target method.
            this.m_privateObject.Invoke("DeviceStatusTransition", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.UpdateTCPIPNetworkInfo shadow method
        /// </summary>
        [ShadowingAttribute("UpdateTCPIPNetworkInfo@1")]
        public void UpdateTCPIPNetworkInfo(NetworkInfoMessage message)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            // The message object is passed by reference to the target's UpdateTCPIPNetworkInfo.
            // Any changes the target makes to it are visible to the caller.
            param_i_args_types[0] = typeof(NetworkInfoMessage);
            param_i_args[0] = message;
            this.m_privateObject.Invoke("UpdateTCPIPNetworkInfo", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SetNetInfo shadow method
        /// </summary>
        [ShadowingAttribute("SetNetInfo@1")]
        public void SetNetInfo(TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo netInfo)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            // The concrete TCPIPNetworkInfo class is named, which keeps this lookup distinct from
            // the INetInfo type used by the NetInfo property.
            param_i_args_types[0] = typeof(TELTANEX.VALRIBEX.Networking.TCPIPNetworkInfo);
            param_i_args[0] = netInfo;
            this.m_privateObject.Invoke("SetNetInfo", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SetUserAdminPassword shadow method
        /// </summary>
        [ShadowingAttribute("SetUserAdminPassword@1")]
        public bool SetUserAdminPassword(string password)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            param_i_args_types[0] = typeof(string);
            param_i_args[0] = password;
            // The plain string goes to the target, and its bool result is returned unchanged.
            return (bool)((object)(this.m_privateObject.Invoke("SetUserAdminPassword", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.Handle shadow method
        /// </summary>
        [ShadowingAttribute("Handle@1")]
        public void Handle(AttributesMessage message)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            param_i_args_types[0] = typeof(AttributesMessage);
            param_i_args[0] = message;
            // Calls the target's Handle overload for AttributesMessage. The type array selects it
            // if other Handle overloads exist.
            this.m_privateObject.Invoke("Handle", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.GoDiscovering shadow method
        /// </summary>
        [ShadowingAttribute("GoDiscovering@0")]
        public void GoDiscovering()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // Parameterless void call. Any state change it causes is observed afterwards through
            // DeviceStatus or _deviceStatus.
            this.m_privateObject.Invoke("GoDiscovering", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.GoConflicting shadow method
        /// </summary>
        [ShadowingAttribute("GoConflicting@0")]
        public void GoConflicting()
        {
            Type[] param_i_args_types = new Type[0];
            object[] param_i_args = new object[0];
            // Parameterless void call, forwarded without checks.
            this.m_privateObject.Invoke("GoConflicting", param_i_args_types, param_i_args);
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.PasswordIsSet shadow method
        /// </summary>
        [ShadowingAttribute("PasswordIsSet@1")]
        public bool PasswordIsSet(byte[] p)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            param_i_args_types[0] = typeof(byte[]);
            param_i_args[0] = p;
            // The byte array reference is passed, not a copy. The target reads the caller's array.
            return (bool)((object)(this.m_privateObject.Invoke("PasswordIsSet", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.hashPassword shadow method
        /// </summary>
        [ShadowingAttribute("hashPassword@1")]
        public byte[] hashPassword(string password)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            param_i_args_types[0] = typeof(string);
            param_i_args[0] = password;
            // Returns whatever array the target produces. Its length and contents are not checked
            // here.
            return (byte[])((object)(this.m_privateObject.Invoke("hashPassword", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.AreEqual shadow method
        /// </summary>
        [ShadowingAttribute("AreEqual@3")]
        public static bool AreEqual(byte[] a, byte[] b, int len)
        {
            Type[] param_i_args_types = new Type[3];
            object[] param_i_args = new object[3];
            // AreEqual is static, so it runs through m_privateType with no instance and can be
            // called before any accessor exists.
            param_i_args_types[0] = typeof(byte[]);
            param_i_args_types[1] = typeof(byte[]);
            param_i_args_types[2] = typeof(int);
            param_i_args[0] = a;
            param_i_args[1] = b;
            param_i_args[2] = len;
            // The int length is boxed with the two arrays. All three are passed in the target's
            // parameter order, and the bool result is unboxed.
            return (bool)((object)(m_privateType.InvokeStatic("AreEqual", param_i_args_types, param_i_args)));
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SendLocateToDevice shadow method
        /// </summary>
        [ShadowingAttribute("SendLocateToDevice@1")]
        public void SendLocateToDevice(bool? value)
        {
            Type[] param_i_args_types = new Type[1];
            object[] param_i_args = new object[1];
            // typeof(bool?) selects the nullable overload, so null can be passed as a distinct
            // third state.
            param_i_args_types[0] = typeof(bool?);
            param_i_args[0] = value;
            this.m_privateObject.Invoke("SendLocateToDevice", param_i_args_types, param_i_args);
        }
        #region IDeviceModel_Accessor Members

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.NodeID shadow property
        /// </summary>
        [ShadowingAttribute("NodeID")]
        public ushort NodeID
        {
            [ShadowingAttribute("get_NodeID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Unboxing requires a boxed ushort. A different integer type from the target would
                // throw InvalidCastException.
                return (ushort)((object)(this.m_privateObject.Invoke("get_NodeID", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_NodeID@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(ushort);
                param_i_args[0] = value;
                // The ushort is boxed and must match the declared type of set_NodeID.
                this.m_privateObject.Invoke("set_NodeID", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.NetworkID shadow property
        /// </summary>
        [ShadowingAttribute("NetworkID")]
        public byte NetworkID
        {
            [ShadowingAttribute("get_NetworkID@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Unboxing requires a boxed byte exactly. Even a small int value would fail to
                // unbox.
                return (byte)((object)(this.m_privateObject.Invoke("get_NetworkID", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_NetworkID@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(byte);
                param_i_args[0] = value;
                // The byte is boxed for set_NetworkID. The type array names byte so the lookup
                // matches that setter.
                this.m_privateObject.Invoke("set_NetworkID", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.NetInfo shadow property
        /// </summary>
        [ShadowingAttribute("NetInfo")]
        public INetInfo NetInfo
        {
            [ShadowingAttribute("get_NetInfo@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Cast to the INetInfo interface. A null result stays null, and an object not
                // implementing INetInfo throws InvalidCastException.
                return (INetInfo)((object)(this.m_privateObject.Invoke("get_NetInfo", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_NetInfo@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(INetInfo);
                param_i_args[0] = value;
                // The interface type is named, so the lookup finds set_NetInfo declared with an
                // INetInfo parameter.
                this.m_privateObject.Invoke("set_NetInfo", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.SuppressNetworkInfoRequest shadow property
        /// </summary>
        [ShadowingAttribute("SuppressNetworkInfoRequest")]
        public bool SuppressNetworkInfoRequest
        {
            [ShadowingAttribute("get_SuppressNetworkInfoRequest@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Plain bool read through the target getter.
                return (bool)((object)(this.m_privateObject.Invoke("get_SuppressNetworkInfoRequest", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_SuppressNetworkInfoRequest@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                // Assigned through the target setter, so any side effects of
                // set_SuppressNetworkInfoRequest run.
                this.m_privateObject.Invoke("set_SuppressNetworkInfoRequest", param_i_args_types, param_i_args);
            }
        }

        #endregion

        #region IDevice_Accessor Members

        /// <summary>
        /// IDevice.AllowUpdateLocateState shadow property
        /// </summary>
        [ShadowingAttribute("AllowUpdateLocateState")]
        public bool AllowUpdateLocateState
        {
            [ShadowingAttribute("get_AllowUpdateLocateState@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read through get_AllowUpdateLocateState on the target.
                return (bool)((object)(this.m_privateObject.Invoke("get_AllowUpdateLocateState", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_AllowUpdateLocateState@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                // Assigned through the target setter rather than a field write.
                this.m_privateObject.Invoke("set_AllowUpdateLocateState", param_i_args_types, param_i_args);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.AttributesReceived shadow property
        /// </summary>
        [ShadowingAttribute("AttributesReceived")]
        public bool AttributesReceived
        {
            [ShadowingAttribute("get_AttributesReceived@0")]
            get
            {
                Type[] param_i_args_types = new Type[0];
                object[] param_i_args = new object[0];
                // Read through the target getter. Its value can be checked after calling Handle
                // with an AttributesMessage.
                return (bool)((object)(this.m_privateObject.Invoke("get_AttributesReceived", param_i_args_types, param_i_args)));
            }

            [ShadowingAttribute("set_AttributesReceived@1")]
            set
            {
                Type[] param_i_args_types = new Type[1];
                object[] param_i_args = new object[1];
                param_i_args_types[0] = typeof(bool);
                param_i_args[0] = value;
                // Lets a test set the flag through the property setter without sending a message.
                this.m_privateObject.Invoke("set_AttributesReceived", param_i_args_types, param_i_args);
            }
        }

        #endregion
        #endregion

        #region Field Shadows

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._events accessor
        /// </summary>
        [ShadowingAttribute("_events")]
        public IEventAggregator _events
        {
            get
            {
                // Read-only shadow. It returns the event aggregator reference the model holds, so
                // a test can inspect it but cannot replace it through this accessor.
                return (IEventAggregator)this.m_privateObject.GetField("_events");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._macAddressList accessor
        /// </summary>
        [ShadowingAttribute("_macAddressList")]
        public BindableCollection<MACAddressItem> _macAddressList
        {
            get
            {
                // GetField reads the field directly and skips the MACAddressList property getter.
                object field = this.m_privateObject.GetField("_macAddressList");
                Type fieldType = typeof(BindableCollection<MACAddressItem>);
                // If the declared field type were itself a shadow class, its value would be
                // wrapped in a new accessor rather than returned as the raw private object.
                if (fieldType.IsSubclassOf(typeof(BaseShadow)))
                {
                    // AttachShadow is found by name and called as a static method, so the target
                    // argument is null.
                    System.Reflection.MethodInfo attachShadowMethod = fieldType.GetMethod("AttachShadow");
                    object[] param_i_args = new object[1];
                    param_i_args[0] = field;
                    field = attachShadowMethod.Invoke(null, param_i_args);
                }
                // The value is returned as the collection type. A field holding another runtime
                // type would throw InvalidCastException.
                return (BindableCollection<MACAddressItem>)((object)((BindableCollection<MACAddressItem>)(field)));
            }

            set
            {
                // SetField replaces the field without calling set_MACAddressList, so nothing that
                // setter does takes place.
                this.m_privateObject.SetField("_macAddressList", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._serialNumber accessor
        /// </summary>
        [ShadowingAttribute("_serialNumber")]
        public Guid _serialNumber
        {
            get
            {
                // Unboxes the stored Guid. This reads the field, not the SerialNumber property.
                return (Guid)this.m_privateObject.GetField("_serialNumber");
            }

            set
            {
                // Writes the Guid directly. The SerialNumber setter does not run.
                this.m_privateObject.SetField("_serialNumber", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._macAddress accessor
        /// </summary>
        [ShadowingAttribute("_macAddress")]
        public MACAddressItem _macAddress
        {
            get
            {
                // Reads the raw field, bypassing get_MACAddress.
                return (MACAddressItem)this.m_privateObject.GetField("_macAddress");
            }

            set
            {
                this.m_privateObject.SetField("_macAddress", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDHCP accessor
        /// </summary>
        [ShadowingAttribute("_isDHCP")]
        public bool? _isDHCP
        {
            set
            {
                // Write-only shadow. Setting the field skips the IsDHCP setter, and _isDirtyisDHCP
                // keeps whatever value it had.
                this.m_privateObject.SetField("_isDHCP", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyisDHCP accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyisDHCP")]
        public bool _isDirtyisDHCP
        {
            get
            {
                // The field name is spelled _isDirtyisDHCP with a lowercase i. Reflection lookups
                // here match names by exact case.
                return (bool)this.m_privateObject.GetField("_isDirtyisDHCP");
            }

            set
            {
                this.m_privateObject.SetField("_isDirtyisDHCP", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._deviceIPAddress accessor
        /// </summary>
        [ShadowingAttribute("_deviceIPAddress")]
        public IPAddress _deviceIPAddress
        {
            get
            {
                // The field holds an IPAddress, while the DeviceIPAddress property exposes text. A
                // null field returns null.
                return (IPAddress)this.m_privateObject.GetField("_deviceIPAddress");
            }

            set
            {
                // Direct field write. It skips whatever the DeviceIPAddress setter does, and
                // _isDirtyDeviceIPAddress keeps its value unless set separately.
                this.m_privateObject.SetField("_deviceIPAddress", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyDeviceIPAddress accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyDeviceIPAddress")]
        public bool _isDirtyDeviceIPAddress
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtyDeviceIPAddress");
            }

            set
            {
                // Lets a test set or clear the flag independently of any address change.
                this.m_privateObject.SetField("_isDirtyDeviceIPAddress", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._subnetMask accessor
        /// </summary>
        [ShadowingAttribute("_subnetMask")]
        public IPAddress _subnetMask
        {
            get
            {
                // Reads the IPAddress held for the subnet mask.
                return (IPAddress)this.m_privateObject.GetField("_subnetMask");
            }

            set
            {
                // Direct field write, so _isDirtySubnetMask is not touched.
                this.m_privateObject.SetField("_subnetMask", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtySubnetMask accessor
        /// </summary>
        [ShadowingAttribute("_isDirtySubnetMask")]
        public bool _isDirtySubnetMask
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtySubnetMask");
            }

            set
            {
                this.m_privateObject.SetField("_isDirtySubnetMask", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._defaultGateway accessor
        /// </summary>
        [ShadowingAttribute("_defaultGateway")]
        public IPAddress _defaultGateway
        {
            get
            {
                // Reads the IPAddress held for the default gateway.
                return (IPAddress)this.m_privateObject.GetField("_defaultGateway");
            }

            set
            {
                // Direct field write. The gateway dirty flag is left unchanged.
                this.m_privateObject.SetField("_defaultGateway", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyDefaultGateway accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyDefaultGateway")]
        public bool _isDirtyDefaultGateway
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtyDefaultGateway");
            }

            set
            {
                this.m_privateObject.SetField("_isDirtyDefaultGateway", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._hiQnetID accessor
        /// </summary>
        [ShadowingAttribute("_hiQnetID")]
        public ushort _hiQnetID
        {
            get
            {
                // Numeric form of the identifier, stored as ushort. HiQnetID exposes it as a
                // string.
                return (ushort)this.m_privateObject.GetField("_hiQnetID");
            }

            set
            {
                // Writes the ushort directly. _isDirtyHiQnetID is not changed by this.
                this.m_privateObject.SetField("_hiQnetID", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyHiQnetID accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyHiQnetID")]
        public bool _isDirtyHiQnetID
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtyHiQnetID");
            }

            set
            {
                this.m_privateObject.SetField("_isDirtyHiQnetID", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isRandomID accessor
        /// </summary>
        [ShadowingAttribute("_isRandomID")]
        public bool? _isRandomID
        {
            set
            {
                // Write-only shadow for the nullable flag. Null can be stored directly.
                this.m_privateObject.SetField("_isRandomID", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._deviceStatus accessor
        /// </summary>
        [ShadowingAttribute("_deviceStatus")]
        public DeviceStatus _deviceStatus
        {
            get
            {
                // Unboxes the stored enum. The value reflects the field, which may differ from
                // what the DeviceStatus getter computes.
                return (DeviceStatus)this.m_privateObject.GetField("_deviceStatus");
            }

            set
            {
                // Writes the status field directly. Neither set_DeviceStatus nor
                // DeviceStatusTransition runs.
                this.m_privateObject.SetField("_deviceStatus", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._className accessor
        /// </summary>
        [ShadowingAttribute("_className")]
        public string _className
        {
            get
            {
                // String field read directly. There is no property shadow under the same name.
                return (string)this.m_privateObject.GetField("_className");
            }

            set
            {
                this.m_privateObject.SetField("_className", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._deviceName accessor
        /// </summary>
        [ShadowingAttribute("_deviceName")]
        public string _deviceName
        {
            get
            {
                return (string)this.m_privateObject.GetField("_deviceName");
            }

            set
            {
                // Direct write. _isDirtyDeviceName keeps its value.
                this.m_privateObject.SetField("_deviceName", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyDeviceName accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyDeviceName")]
        public bool _isDirtyDeviceName
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtyDeviceName");
            }

            set
            {
                this.m_privateObject.SetField("_isDirtyDeviceName", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._containerName accessor
        /// </summary>
        [ShadowingAttribute("_containerName")]
        public string _containerName
        {
            get
            {
                // Raw field value behind ContainerName.
                return (string)this.m_privateObject.GetField("_containerName");
            }

            set
            {
                this.m_privateObject.SetField("_containerName", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._containerPosition accessor
        /// </summary>
        [ShadowingAttribute("_containerPosition")]
        public ushort _containerPosition
        {
            get
            {
                // Numeric position field, stored as ushort, while ContainerPosition exposes a
                // string.
                return (ushort)this.m_privateObject.GetField("_containerPosition");
            }

            set
            {
                this.m_privateObject.SetField("_containerPosition", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isDirtyVenueData accessor
        /// </summary>
        [ShadowingAttribute("_isDirtyVenueData")]
        public bool _isDirtyVenueData
        {
            get
            {
                return (bool)this.m_privateObject.GetField("_isDirtyVenueData");
            }

            set
            {
                // Sets the venue dirty flag without changing the container name or position.
                this.m_privateObject.SetField("_isDirtyVenueData", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._isLocate accessor
        /// </summary>
        [ShadowingAttribute("_isLocate")]
        public bool? _isLocate
        {
            set
            {
                // Write-only shadow. Storing here skips the IsLocate setter and
                // SendLocateToDevice.
                this.m_privateObject.SetField("_isLocate", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._userAdminPassword accessor
        /// </summary>
        [ShadowingAttribute("_userAdminPassword")]
        public byte[] _userAdminPassword
        {
            get
            {
                // GetField returns the array reference the model holds. Changing its bytes changes
                // the model's stored value too.
                object field = this.m_privateObject.GetField("_userAdminPassword");
                if (field == null)
                {
                    field = (byte[])field;
                }
                // A null field stays null through the cast.
                return (byte[])field;
            }

            set
            {
                // Stores the caller's array reference in the model, not a copy made here.
                this.m_privateObject.SetField("_userAdminPassword", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel._deviceAdminPassword accessor
        /// </summary>
        [ShadowingAttribute("_deviceAdminPassword")]
        public byte[] _deviceAdminPassword
        {
            get
            {
                // Returns the model's own array reference, so the bytes are shared with the
                // target.
                object field = this.m_privateObject.GetField("_deviceAdminPassword");
                if (field == null)
                {
                    field = (byte[])field;
                }
                return (byte[])field;
            }

            set
            {
                // The caller's array becomes the model's field value.
                this.m_privateObject.SetField("_deviceAdminPassword", value);
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.emptyPasswordGuts accessor
        /// </summary>
        [ShadowingAttribute("emptyPasswordGuts")]
        public static byte[] emptyPasswordGuts
        {
            get
            {
                // Static field read from the type, not an instance. The array returned is the one
                // shared by every DevicesModel in the AppDomain.
                object field = m_privateType.GetStaticField("emptyPasswordGuts");
                if (field == null)
                {
                    field = (byte[])field;
                }
                return (byte[])field;
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.emptyPasswordZeroes accessor
        /// </summary>
        [ShadowingAttribute("emptyPasswordZeroes")]
        public static byte[] emptyPasswordZeroes
        {
            get
            {
                // Same static, shared-array reading as emptyPasswordGuts. Its contents are left as
                // the target defines them.
                object field = m_privateType.GetStaticField("emptyPasswordZeroes");
                if (field == null)
                {
                    field = (byte[])field;
                }
                return (byte[])field;
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.INITIALIZING_STATUS accessor
        /// </summary>
        [ShadowingAttribute("INITIALIZING_STATUS")]
        public static string INITIALIZING_STATUS
        {
            get
            {
                // Works whether the target field is const or static readonly, since reflection
                // treats both as static fields.
                return (string)m_privateType.GetStaticField("INITIALIZING_STATUS");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DISCOVERED_STATUS accessor
        /// </summary>
        [ShadowingAttribute("DISCOVERED_STATUS")]
        public static string DISCOVERED_STATUS
        {
            get
            {
                // Read fresh on each access. Nothing is cached in this accessor.
                return (string)m_privateType.GetStaticField("DISCOVERED_STATUS");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.DISCOVERING_STATUS accessor
        /// </summary>
        [ShadowingAttribute("DISCOVERING_STATUS")]
        public static string DISCOVERING_STATUS
        {
            get
            {
                // Static string read through m_privateType. A missing field name throws at the
                // call.
                return (string)m_privateType.GetStaticField("DISCOVERING_STATUS");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.HIQNETCONFLICT_STATUS accessor
        /// </summary>
        [ShadowingAttribute("HIQNETCONFLICT_STATUS")]
        public static string HIQNETCONFLICT_STATUS
        {
            get
            {
                // Static string. A null field value returns null through the cast.
                return (string)m_privateType.GetStaticField("HIQNETCONFLICT_STATUS");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.IPCONFLICT_STATUS accessor
        /// </summary>
        [ShadowingAttribute("IPCONFLICT_STATUS")]
        public static string IPCONFLICT_STATUS
        {
            get
            {
                // Static string read by exact field name.
                return (string)m_privateType.GetStaticField("IPCONFLICT_STATUS");
            }
        }

        /// <summary>
        /// HiQnetNetworkManager.DevicesModel.LOCKED_STATUS accessor
        /// </summary>
        [ShadowingAttribute("LOCKED_STATUS")]
        public static string LOCKED_STATUS
        {
            get
            {
                // Static string read by exact field name, like the other status fields.
                return (string)m_privateType.GetStaticField("LOCKED_STATUS");
            }
        }        

        #endregion
    }
}
