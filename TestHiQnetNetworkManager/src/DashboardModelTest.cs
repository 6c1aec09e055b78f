using Microsoft.VisualStudio.TestTools.UnitTesting;
using HiQnetNetworkManager;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// This is a test class for DashboardModelTest and is intended
    /// to contain all DashboardModelTest Unit Tests
    /// </summary>
    [TestClass()]
    public class DashboardModelTest
    {
        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext { get; set; }

        /// <summary>
        ///A test for DashboardModel Constructor
        ///</summary>
        [TestMethod()]
        public void DashboardModelConstructorTest()
        {
            // The model holds numeric and IPAddress values; each is compared below through its
            // ToString form.
            DashboardModel target = new DashboardModel()
            {
                NumberDiscoveredDevices = 5,
                DHCPServerIPAddress = new System.Net.IPAddress[] { System.Net.IPAddress.Parse("192.168.1.10") },
                LocalHiQnetID = 4000,
                LocalIPAddress = System.Net.IPAddress.Parse("10.1.19.247"),
                LocalSubnetMask = System.Net.IPAddress.Parse("255.255.0.0")
            };

            Assert.AreEqual("5", target.NumberDiscoveredDevices.ToString());
            // Only the first DHCP server in the array is checked.
            Assert.AreEqual("192.168.1.10", target.DHCPServerIPAddress[0].ToString());
            Assert.AreEqual("4000", target.LocalHiQnetID.ToString());
            Assert.AreEqual("10.1.19.247", target.LocalIPAddress.ToString());
            Assert.AreEqual("255.255.0.0", target.LocalSubnetMask.ToString());
        }
    }
}
