using System.Windows;
using Caliburn.Micro;

namespace Utilities
{
	/// <summary>
	/// The attached property provider is needed for enumerations. The assembly name combined with the enum declaration won't give us the enum id
	/// required by the PropertyGridHosExtender here. Since the view cannot provide the name of the assembly, we need the view model
	/// to do it in our stead.
	/// </summary>
    public delegate void PropertyAttributesProvider(PropertyAttributes propertyAttributes);
}
