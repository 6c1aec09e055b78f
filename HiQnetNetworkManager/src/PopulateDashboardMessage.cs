/*********
 * This message populates the adapters list box with 0.0.0.0 as the selected item.
 * The view model will set the selected value with real values once the real values a published from the model
 **********/


namespace HiQnetNetworkManager
{
    public class PopulateDashboardMessage
    {
        public PopulateDashboardMessage() { }
    }

    /// <summary>
    /// The dashboard passes Info straight to its rescan handler, so Info must not be null.
    /// </summary>
    public class DashboardInfoMessage
    {
        public RescanNetworkMessage Info { get; set; }

        public DashboardInfoMessage() { }
    }
}
