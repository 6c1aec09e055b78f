/*********
 * This message tells the device browser to reset the visibilty of the device based on its container's position
 * Used for revert edits and clear container
 **********/


namespace HiQnetNetworkManager
{
    /// <summary>
    /// Carries no data. The dashboard's ClearContainer action publishes it.
    /// </summary>
    public class ClearContainerMessage
    {
        public ClearContainerMessage() { }
    }
}
