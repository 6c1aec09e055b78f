using System.Linq;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Exposes method that tells the device to populate test data.
    /// </summary>
    public interface IPopulateTestData
    {
        /// <summary>
        /// Populates device model from test data we have already loaded
        /// </summary>
        void PopulateTestData();
    }
}
