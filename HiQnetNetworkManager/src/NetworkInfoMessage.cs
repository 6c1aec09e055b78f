/*********
 * This message is used to publish the network info message
 **********/

using System;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace HiQnetNetworkManager
{
    public class NetworkInfoMessage
    {
        public GUID_BLOCK_TYPE Guid { get; set; }
        /// <summary>
        /// The same per-interface data type the dashboard walks to find a subnet mask.
        /// </summary>
        public NetworkInfoInterfaceData[] NetworkInfoData { get; set; }
        public IQNetAddress Src { get; set; }

        public NetworkInfoMessage() { }
    }
}
