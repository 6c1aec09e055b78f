using Caliburn.Micro;


namespace Foundation
{
    /// <summary>
    /// Used to communicate to DetailedPropertiesViewModel to update the viewmodel
    /// </summary>
    public class DeviceDetailsMessage
    {
        /// <summary>
        /// The new model to bind the DetailedPropertiesViewModel to
        /// </summary>
        public IScreen DeviceDetailsViewModel;
    }
}
