using System.Collections;

namespace Foundation.Interfaces.Application
{
    /// <summary>
    /// Interface for supporting hiding properties on a processing object.
    /// This allows the object to specify properties that should NOT be displayed
    /// by the properties editor.
    /// </summary>
    public interface IHiddenProperties
    {
        /// <summary>
        /// The list of all hide properties. /Getter only.
        /// </summary>
        ArrayList HiddenProperties { get; }

        /// <summary>
        /// The set of properties that are always hidden by the object. Should match returns in the shared methods of the static class
        /// if one is in use. /Getter only.
        /// </summary>
        ArrayList FactoryHiddenProperties { get; }

        /// <summary>
        /// The set of properties that are always hidden -- based on an application state (i.e. in preview mode) The IsHiddenProperty getter will
        /// then return the application state's requested setting. /Getter only.
        /// </summary>
        ArrayList DynamicHiddenProperties { get; }

        /// <summary>
        /// Returns true if the passed in name is to be hidden.
        /// </summary>
        /// <param name="propertyName">Property Name to be checked.</param>
        bool IsHiddenProperty(string propertyName);
    }
}
