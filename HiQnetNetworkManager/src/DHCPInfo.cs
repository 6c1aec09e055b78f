/*
 * Read-only record of one DHCP lease (address, subnet, lease time) whose equality, ordering and
 * hash all depend only on the address.
 */
using System;

namespace HiQnetNetworkManager
{
    public class DHCPInfo : IComparable<DHCPInfo>
    {
        private System.Net.IPAddress _address;
        private System.Net.IPAddress _subnet;
        private System.TimeSpan _lease;
        

        public System.Net.IPAddress Address
        {
            get 
            {
                return _address;
            }
        }

        public System.Net.IPAddress Subnet
        {
            get
            {
                return _subnet;
            }
        }

        public System.TimeSpan Lease
        {
            get
            {
                return _lease;
            }
        }


        public DHCPInfo(System.Net.IPAddress address, System.Net.IPAddress subnet, System.TimeSpan lease)
        {
            _address = address;
            _subnet = subnet;
            _lease = lease;
        }

        public int CompareTo(DHCPInfo other)
        {
            return Address.Address.CompareTo(other.Address.Address);
        }

        public override bool Equals(object obj)
        {
            DHCPInfo tempInfo = obj as DHCPInfo;
            if(tempInfo == null)
            {
                // A null or non-DHCPInfo argument falls back to object equality, which is false
                // for null.
                return base.Equals(obj);
            }

            return Address.Equals(tempInfo.Address);
        }

        /// <summary>
        /// Truncates the numeric address to int, so equal addresses give equal hashes, matching
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            /// Since all IP Addresses will be unique, we can just return the unsigned long as an int as the hash, cast to int
            return (int)Address.Address;
        }

        public override string ToString()
        {
            return Address.ToString();
        }
        
    }
}
