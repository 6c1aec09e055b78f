/*
 * Wraps a MAC address byte array and uses its first six bytes, written as uppercase hex pairs
 * joined by hyphens, as the text for display, equality, hashing and ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// This class is used to expose a MAC address byte array as a string;
    /// the string will be used in the GridView so it has a DisplayMemberPath
    /// of MACAddress.
    /// </summary>
    public class MACAddressItem : PropertyChangedBase, IComparable
    {
        public const int MACADDR_LEN = 6;

        /// <summary>
        /// A shared fallback for null or short input; every such item points at this one array.
        /// </summary>
        public static readonly byte[] MACADDR_EMPTY = new byte[MACADDR_LEN];

        private byte[] _macAddr;

        public MACAddressItem(byte[] macAddr)
        {
            // The caller's array is kept by reference, not copied, so later changes the caller
            // makes to it show through in this item.
            _macAddr = macAddr;
            if (_macAddr == null || _macAddr.Length < MACADDR_LEN)
            {
                _macAddr = MACADDR_EMPTY;
            }
        }

        public byte[] MacAddrBytes
        {
            get
            {
                // Returns a copy, so callers cannot change the internal array or the shared
                // fallback. Input longer than six bytes comes back whole, although only six bytes
                // are formatted.
                byte[] macAddrReturn = new byte[_macAddr.Length];
                _macAddr.CopyTo(macAddrReturn, 0);
                return macAddrReturn;
            }
        }

        public string MACAddress
        {
            get
            {
                System.Text.StringBuilder rv = new System.Text.StringBuilder();
                for (int i = 0; i < MACADDR_LEN; ++i)
                {
                    // For example, the bytes 00 1A 2B 3C 4D 5E give "00-1A-2B-3C-4D-5E".
                    rv.AppendFormat("{0}", _macAddr[i].ToString("X2"));
                    if (i < (MACADDR_LEN - 1))
                    {
                        rv.Append("-");
                    }
                }
                return rv.ToString();
            }
        }

        public override string ToString()
        {
            return MACAddress;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Compares against obj.ToString(), so an item also equals a string, or any object,
            // whose text matches.
            return this.MACAddress.Equals(obj.ToString());
        }

        public override int GetHashCode()
        {
            // Hashes the same text that Equals compares, which keeps the two consistent.
            return MACAddress.GetHashCode();
        }

        public static bool operator !=(MACAddressItem a, MACAddressItem b)
        {
            return !(a == b);
        }

        public static bool operator ==(MACAddressItem a, MACAddressItem b)
        {
            // Checks for null through object so that this operator is not called again
            // recursively.
            if (((object)a) == null)
                return ((object)b) == null;
            return a.Equals(b);
        }


        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is MACAddressItem)
            {
                return this.MACAddress.CompareTo((obj as MACAddressItem).MACAddress);
            }
            else if (obj is string)
            {
                return this.MACAddress.CompareTo(obj as string);
            }
            // Null and every other type sort before this item.
            return -1;
        }
        #endregion
    }
}
