/*
 * Gives tests access to FilterParamsModel's non-public members through MSTest's reflection
 * helpers. A static PrivateType names the target type, and each instance wraps a PrivateObject
 * that BaseShadow holds as m_privateObject. Every property forwards its get or set to the model's
 * accessor method by name through Invoke. It passes a parameter-type array to pick the method and
 * an argument array to supply values. Tests build one either from a PrivateObject or by calling
 * AttachShadow on an existing model.
 */
using System;
using Caliburn.Micro;

namespace HiQnetNetworkManager
{
	[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("HiQnetNetworkManager.FilterParamsModel")]
	public class FilterParamsModel_Accessor : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
	{
		/// <summary>
		/// Shared by all instances and set once in the static constructor; AttachShadow reuses it
		/// so every wrapped object resolves against the same type.
		/// </summary>
		protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;

		static FilterParamsModel_Accessor()
		{
			// The type is looked up by assembly display name plus full type name, so renaming the
			// class or changing the assembly identity means updating both strings here.
			m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.FilterParamsModel");
		}

		/// <summary>
		/// The PrivateObject goes to BaseShadow, which exposes it as m_privateObject for every
		/// property below.
		/// </summary>
		public FilterParamsModel_Accessor(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a)
			: base(a)
		{
		}

		public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
		{
			get
			{
				return m_privateType;
			}
		}

		/// <summary>
		/// Pairs the given object with the shared PrivateType, so member lookups use
		/// FilterParamsModel's definitions.
		/// </summary>
		public static FilterParamsModel_Accessor AttachShadow(object a)
		{
			return new FilterParamsModel_Accessor(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PCAdapterIPAddressList")]
		public Caliburn.Micro.BindableCollection<string> PCAdapterIPAddressList
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PCAdapterIPAddressList@0")]
			get
			{
				// Empty type and argument arrays select the parameterless getter.
				global::System.Type[] a = new global::System.Type[0];
				object[] b = new object[0];
				// The cast throws InvalidCastException if the model returns anything other than a
				// BindableCollection<string>.
				return (BindableCollection<string>)m_privateObject.Invoke("get_PCAdapterIPAddressList", a, b);
			}
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PCAdapterIPAddressList@1")]
			set
			{
				global::System.Type[] a = new global::System.Type[1];
				object[] b = new object[1];

				// This one parameter type selects the setter overload that takes the collection;
				// value is passed through unchanged, including null.
				a[0] = typeof(Caliburn.Micro.BindableCollection<string>);
				b[0] = value;

				m_privateObject.Invoke("set_PCAdapterIPAddressList", a, b);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("PCAdapterIPAddress")]
		public string PCAdapterIPAddress
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_PCAdapterIPAddress@0")]
			get
			{
				global::System.Type[] a = new global::System.Type[0];
				object[] b = new object[0];
				// A null result casts to string without error.
				return (string)m_privateObject.Invoke("get_PCAdapterIPAddress", a, b);
			}
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_PCAdapterIPAddress@1")]
			set
			{
				global::System.Type[] a = new global::System.Type[1];
				object[] b = new object[1];

				// The setter is matched by this parameter type, so it must stay in step with the
				// model's property type.
				a[0] = typeof(string);
				b[0] = value;

				m_privateObject.Invoke("set_PCAdapterIPAddress", a, b);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceStatusFilterList")]
		public Caliburn.Micro.BindableCollection<string> DeviceStatusFilterList
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceStatusFilterList@0")]
			get
			{
				global::System.Type[] a = new global::System.Type[0];
				object[] b = new object[0];
				// Same lookup pattern as the other collection getter, by the generated get_ method
				// name.
				return (BindableCollection<string>)m_privateObject.Invoke("get_DeviceStatusFilterList", a, b);
			}
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DeviceStatusFilterList@1")]
			set
			{
				global::System.Type[] a = new global::System.Type[1];
				object[] b = new object[1];

				a[0] = typeof(Caliburn.Micro.BindableCollection<string>);
				b[0] = value;

				m_privateObject.Invoke("set_DeviceStatusFilterList", a, b);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeviceStatusFilter")]
		public string DeviceStatusFilter
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_DeviceStatusFilter@0")]
			get
			{
				global::System.Type[] a = new global::System.Type[0];
				object[] b = new object[0];
				// Returns the model's current filter string as-is.
				return (string)m_privateObject.Invoke("get_DeviceStatusFilter", a, b);
			}
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_DeviceStatusFilter@1")]
			set
			{
				global::System.Type[] a = new global::System.Type[1];
				object[] b = new object[1];

				a[0] = typeof(string);
				b[0] = value;

				m_privateObject.Invoke("set_DeviceStatusFilter", a, b);
			}
		}

		[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("LocalHiQnetID")]
		public ushort LocalHiQnetID
		{
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("get_LocalHiQnetID@0")]
			get
			{
				global::System.Type[] a = new global::System.Type[0];
				object[] b = new object[0];
				// Unboxing needs the boxed result to be exactly a ushort; a boxed int would throw
				// InvalidCastException.
				return (ushort)m_privateObject.Invoke("get_LocalHiQnetID", a, b);
			}
			[global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("set_LocalHiQnetID@1")]
			set
			{
				global::System.Type[] a = new global::System.Type[1];
				object[] b = new object[1];

				// typeof(ushort) must match the setter's parameter, or Invoke finds no matching
				// method.
				a[0] = typeof(ushort);
				b[0] = value;

				m_privateObject.Invoke("set_LocalHiQnetID", a, b);
			}
		}
	}
}
