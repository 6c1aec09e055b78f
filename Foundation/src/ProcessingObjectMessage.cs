using System;
using Foundation.Interfaces;

namespace Foundation
{
    /// <summary>
    /// Used to communicate to DetailedPropertiesViewModel to update the viewmodel
    /// </summary>
    public class ProcessingObjectMessage
    {
        /// <summary>
        /// The new model to bind the DetailedPropertiesViewModel to
        /// </summary>
        public IWiringObject ProcessingObjectViewModel;

        /// <summary>
        /// The Guid of the parent; Guid.Empty if it is never set.
        /// </summary>
        public Guid Parent;

        /// <summary>
        /// Set to true when the object is being created, not just selected.
        /// </summary>
        public bool IsCreating;
    }
}
