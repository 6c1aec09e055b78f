using HiQnetNetworkManager;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    ///This is just a fake class that we use to test the DeviceModelFSM
    /// </summary>
    public class MockTCPConnectionStatus : ITCPConnectionStatus
    {
        public bool FakeTCPConnectionMade { get; set; }

        /// <summary>
        /// nodeID is ignored; every node gets FakeTCPConnectionMade, which a test may change
        /// mid-run.
        /// </summary>
        public bool TCPConnectionMade(ushort nodeID)
        {
            return FakeTCPConnectionMade;
        }
    }
}
