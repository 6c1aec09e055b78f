/*********
This file contains the message 
**********/


namespace HiQnetNetworkManager
{
    /// <summary>
    /// Carries no data. On receipt the dashboard fills in ten sample DHCP server addresses.
    /// </summary>
    public class PopulateTestDataMessage
    {
        public PopulateTestDataMessage() { }
    }
}
