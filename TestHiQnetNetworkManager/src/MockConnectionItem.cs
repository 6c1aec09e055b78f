using System.Collections;
using TELTANEX.VALRIBEX.Networking;

namespace TestHiQnetNetworkManager
{
	// this class is used to help with using a mock implementation of the Router class for testing Connections

	/// <summary>
	/// Internal representation of a connection
	/// </summary>
	class MockConnectionItem : IConnectionItem
	{
		#region IConnectionItem Members

		public MockConnectionItem() {
			NodeCostItemList = new ArrayList();
		}

		public Protocol _Protocol { get; set; }
		public ArrayList NodeCostItemList { get; set; }

		public bool Active {
			get { return true; }
		}

		public bool isProtocolIQTCP {
			get {

				// Only a MockIQTCP protocol counts, so a null or other protocol gives false.
				if((_Protocol != null) && (_Protocol is MockIQTCP)) {
					return true;
				}
				return false;
			}
		}

		public string adapterIPAddress {
			get {
				// Null when the protocol is not a MockIQTCP, since only that type has an address.
				return isProtocolIQTCP ? ((MockIQTCP)_Protocol).IpAddr : null;
			}
		}
		#endregion
	}
}
