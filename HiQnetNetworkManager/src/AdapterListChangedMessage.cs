/*********
 * This message is emty and simply used to publish a messaging indicating that there has been a change with the adapter list list box.
 **********/


namespace HiQnetNetworkManager
{
    /// <summary>
    /// Carries no data, so subscribers must read the adapter list again themselves.
    /// </summary>
    public class AdapterListChangedMessage
    {
        public AdapterListChangedMessage() { }
    }

}
