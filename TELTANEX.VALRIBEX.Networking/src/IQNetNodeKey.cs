/*
 * Identifies a node by its 16-bit address plus a six-byte MAC, with equality, ordering and hashing
 * that agree, so the same pair always maps to the same dictionary entry. Comparison orders by
 * address first, then by MAC bytes from first to last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{

    public class IQNetNodeKey : IComparable<IQNetNodeKey>, IEqualityComparer<IQNetNodeKey>, IEquatable<IQNetNodeKey>
    {
        public const int MACADDR_LEN = 6;

        private ushort _nodeID;
        public ushort NodeID
        {
            get
            {
                return _nodeID;
            }
        }
        /// <summary>
        /// Returns the key's own array, not a copy; changing its bytes while the key is in a
        /// dictionary strands the entry under its old hash.
        /// </summary>
        public byte[] MacAddr
        {
            get
            {
                return _macAddr;
            }
        }
        public IQNetNodeKey(IQNetNode n)
            : this(n.NodeAddr, n.MacAddr)
        {
        }

        private byte[] _macAddr = new byte[MACADDR_LEN];
        public IQNetNodeKey(ushort nodeID, byte[] macAddr)
        {
            _nodeID = nodeID;

            // A MAC that is null or not exactly six bytes is ignored and the array keeps its
            // default contents, so such nodes with the same address end up with equal keys.
            if (macAddr != null && macAddr.Length == MACADDR_LEN)
            {
                Buffer.BlockCopy(macAddr, 0, _macAddr, 0, MACADDR_LEN);
            }
        }
        public override bool Equals(object obj)
        {
            if (obj is IQNetNodeKey)
            {
                return Equals(obj as IQNetNodeKey);
            }
            else
            {
                return base.Equals(obj);
            }
        }
        public override int GetHashCode()
        {
            return GetHashCode(this);
        }
        
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("IQNetNodeKey[NodeID: " + this.NodeID.ToString() + " MacAddr: ");
            sb.Append(MacAddress.FormatMacAddress(this.MacAddr, '-') + "]");

            return sb.ToString();
        }

        #region IComparable<IQNetNodeKey> Members

        public int CompareTo(IQNetNodeKey other)
        {
            int rv = this.NodeID.CompareTo(other.NodeID);
            if (rv != 0)
            {
                return rv;
            }
            for (int i = 0; i < MACADDR_LEN; i++)
            {
                rv = this.MacAddr[i].CompareTo(other.MacAddr[i]);

                if (rv != 0)
                {
                    return rv;
                }
            }

            return 0;
        }

        #endregion

        #region IEqualityComparer<IQNetNodeKey> Members

        public bool Equals(IQNetNodeKey x, IQNetNodeKey y)
        {
            return x.CompareTo(y) == 0;
        }

        public int GetHashCode(IQNetNodeKey obj)
        {
            // Packs the address into the upper 16 bits and the last two MAC bytes below; address 5
            // with a MAC ending 0A-0B hashes to 0x00050A0B. Keys differing only in earlier MAC
            // bytes share a hash but still compare unequal.
            return (obj.NodeID << 16) | (obj.MacAddr[4] << 8) | obj.MacAddr[5];
        }

        #endregion
  

        #region IEquatable<IQNetNodeKey> Members

        public bool Equals(IQNetNodeKey other)
        {
            return this.CompareTo(other) == 0;
        }

        #endregion
    }
}
