namespace Foundation.Interfaces.Processing_Objects
{
    /// <summary>
    /// Add support for queuing updates into the main network manager thread.
    /// </summary>
    public interface IUpdateQueue
    {
        /// <summary>
        /// Notify that a high-priority property change has happened.
        /// </summary>
        /// <param name="objectChanged">Interface to the object changed.</param>
        /// <param name="propertyChanged">Property name that was changed.</param>
        void Notify(IHighPriorityNotifier objectChanged, string propertyChanged);

        /// <summary>
        /// Notify that a low-priority property change has happened.
        /// </summary>
        /// <param name="objectChanged">Interface to the object changed.</param>
        /// <param name="propertyChanged">Property name that was changed.</param>
        void Notify(ILowPriorityNotifier objectChanged, string propertyChanged);
    }
}
