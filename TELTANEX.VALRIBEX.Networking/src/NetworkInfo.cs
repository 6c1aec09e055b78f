/*
 * Reads and writes the TCP/IP settings of a network interface as a fixed 19-byte record, with an
 * AVB variant that appends 8 bytes for the PTP grandmaster id. NetworkInfoInterfaceData pairs one
 * such record with a maximum message size and a network id. AdapterInfo polls
 * Router.GetNetworkInterfaceData every two seconds on a background thread. It compares the text of
 * all settings with the previous snapshot and raises AdapterListChanged only when that text
 * differs. StartAdapterListChangedThread and StopAdapterListChangedThread share the static thread
 * and stop event, so a start while running and a stop while stopped both do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading;
using Foundation.Interfaces;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// The TCP/IP settings of one interface. On the wire: MAC (6 bytes), DHCP flag (1), IP address,
    /// subnet mask and gateway (4 each), all in network order already.
    /// </summary>
    public class TCPIPNetworkInfo : INetInfo
    {
        private const int MAC_LEN = 6;

        public TCPIPNetworkInfo()
            : this(new byte[MAC_LEN], false, IPAddress.Any, IPAddress.Any, IPAddress.Any)
        {
        }

        public TCPIPNetworkInfo(byte[] mac, bool dhcp, IPAddress ip, IPAddress mask, IPAddress gw)
        {
            MacAddr = mac;
            UseDHCP = dhcp;
            IPAddr = ip;
            SubnetMask = mask;
            Gateway = gw;
        }

        public byte[] MacAddr { get; set; }
        public bool UseDHCP { get; set; }
        public IPAddress IPAddr { get; set; }
        public IPAddress SubnetMask { get; set; }
        public IPAddress Gateway { get; set; }

        public virtual ushort netType
        {
            // PayloadReader.NetInfo builds a TCPIPNetworkInfo for every nonzero type that is not
            // AVB, so this value only needs to differ from the AVB id.
            get { return (ushort)NETWORK_ID.ANY; }
        }

        public virtual ushort SizeOf()
        {
            // 6 MAC bytes + 1 flag + 3 addresses of 4 bytes = 19, the same MAC_LEN + 13 by which
            // both serializers advance c.
            return MAC_LEN + 1 + 12;
        }

        /// <summary>
        /// Nothing to swap: the addresses are kept in network order.
        /// </summary>
        public virtual void Twiddle()
        {
        }

        /// <summary>
        /// Reads at offset c and then moves c past the record, so a caller can read the next field
        /// from the same buffer. The array must hold c + 19 bytes or the copy throws. The MAC is at
        /// c..c+5, the flag at c+6, the IP at c+7, the mask at c+11 and the gateway at c+15.
        /// </summary>
        public virtual void FromByteArray(byte[] array, ref int c)
        {
            MacAddr = new byte[MAC_LEN];
            Buffer.BlockCopy(array, c, MacAddr, 0, MAC_LEN);
            // Any nonzero byte counts as DHCP on.
            UseDHCP = array[c + MAC_LEN] != 0;
            IPAddr = ReadAddress(array, c + MAC_LEN + 1);
            SubnetMask = ReadAddress(array, c + MAC_LEN + 5);
            Gateway = ReadAddress(array, c + MAC_LEN + 9);
            c += MAC_LEN + 13;
        }

        public byte[] ToByteArray()
        {
            // SizeOf and the overload below are virtual, so on an AVBNetworkInfo this buffer is 27
            // bytes and the AVB fields are filled too.
            byte[] array = new byte[SizeOf()];
            int c = 0;
            ToByteArray(array, ref c);
            return array;
        }

        /// <summary>
        /// A MAC shorter than six bytes is padded with zeros.
        /// </summary>
        public virtual void ToByteArray(byte[] array, ref int c)
        {
            // A MAC longer than six bytes is cut to its first six.
            Buffer.BlockCopy(MacAddr, 0, array, c, Math.Min(MAC_LEN, MacAddr.Length));
            array[c + MAC_LEN] = (byte)(UseDHCP ? 1 : 0);
            // Exactly four bytes of each address are copied, the size of an IPv4 address.
            Buffer.BlockCopy(IPAddr.GetAddressBytes(), 0, array, c + MAC_LEN + 1, 4);
            Buffer.BlockCopy(SubnetMask.GetAddressBytes(), 0, array, c + MAC_LEN + 5, 4);
            Buffer.BlockCopy(Gateway.GetAddressBytes(), 0, array, c + MAC_LEN + 9, 4);
            c += MAC_LEN + 13;
        }

        /// <summary>
        /// The four bytes are taken in the order found, matching the network order in which
        /// ToByteArray writes them.
        /// </summary>
        private static IPAddress ReadAddress(byte[] array, int c)
        {
            byte[] address = new byte[4];
            Buffer.BlockCopy(array, c, address, 0, 4);
            return new IPAddress(address);
        }

        public override string ToString()
        {
            // AdapterInfo compares these strings to detect adapter changes, so anything left out
            // of this text is not noticed when it changes.
            return "MAC: " + MacAddress.FormatMacAddress(MacAddr, '-') + " DHCP: " + UseDHCP + " IP: " + IPAddr + " Mask: " + SubnetMask + " Gateway: " + Gateway;
        }
    }

    /// <summary>
    /// TCP/IP settings of an AVB interface and its PTP grandmaster id (8 more bytes).
    /// </summary>
    public class AVBNetworkInfo : TCPIPNetworkInfo
    {
        public AVBNetworkInfo()
        {
        }

        public AVBNetworkInfo(byte[] mac, bool dhcp, IPAddress ip, IPAddress mask, IPAddress gw, ulong ptpGrandMasterID)
            : base(mac, dhcp, ip, mask, gw)
        {
            PTPGrandMasterID = ptpGrandMasterID;
        }

        public ulong PTPGrandMasterID { get; set; }

        public override ushort netType
        {
            get { return (ushort)Foundation.Networks.AVB; }
        }

        public override ushort SizeOf()
        {
            // 19 + 8 = 27 bytes.
            return (ushort)(base.SizeOf() + 8);
        }

        public override void FromByteArray(byte[] array, ref int c)
        {
            base.FromByteArray(array, ref c);
            // The high 32 bits are read from c and the low 32 from c + 4, just after the 19 base
            // bytes; c ends 27 bytes past where the record began.
            PTPGrandMasterID = ((ulong)IQNetHeader.GetUInt(array, c, 4) << 32) | IQNetHeader.GetUInt(array, c + 4, 4);
            c += 8;
        }

        public override void ToByteArray(byte[] array, ref int c)
        {
            base.ToByteArray(array, ref c);
            IQNetHeader.PutUInt(array, c, (uint)(PTPGrandMasterID >> 32), 4);
            // The cast to uint keeps only the low 32 bits; the line above wrote the high half.
            IQNetHeader.PutUInt(array, c + 4, (uint)PTPGrandMasterID, 4);
            c += 8;
        }

        public override string ToString()
        {
            // X16 prints 16 zero-padded hex digits, one per nibble of the 64-bit id.
            return base.ToString() + " PTP grandmaster: " + PTPGrandMasterID.ToString("X16");
        }
    }

    /// <summary>
    /// One interface of a node: the largest message it takes, its network id and its settings.
    /// </summary>
    public class NetworkInfoInterfaceData
    {
        public NetworkInfoInterfaceData(uint maxMessageSize, byte networkID, INetInfo netInfo)
        {
            MaxMessageSize = maxMessageSize;
            NetworkID = networkID;
            NetInfo = netInfo;
            // The list starts empty rather than null, so callers can add to it or enumerate it at
            // once.
            DHCPServerIPAddressList = new List<IPAddress>();
        }

        public uint MaxMessageSize { get; private set; }
        public byte NetworkID { get; private set; }
        public INetInfo NetInfo { get; private set; }

        /// <summary>
        /// The DHCP servers of a local interface that uses DHCP.
        /// </summary>
        public List<IPAddress> DHCPServerIPAddressList { get; set; }
    }

    /// <summary>
    /// Watches this machine's adapters on a thread of its own and raises AdapterListChanged,
    /// through the synchronizer when one is set, when their addresses change.
    /// </summary>
    public static class AdapterInfo
    {
        /// <summary>
        /// A change shows up no later than about two seconds after the next poll begins.
        /// </summary>
        private const int POLL_INTERVAL_MS = 2000;

        public delegate void AdapterListChangedHandler();

        /// <summary>
        /// When set and InvokeRequired is true, handlers are queued with BeginInvoke onto its
        /// thread. Otherwise they run on the watcher thread.
        /// </summary>
        public static ISynchronizeInvoke _Synchronizer;

        public static event AdapterListChangedHandler AdapterListChanged;

        private static Thread _thread;
        private static ManualResetEvent _stop;

        public static void StartAdapterListChangedThread()
        {
            if (_thread != null)
                return;
            // The event is passed to the thread as its start argument, so the loop waits on the
            // very event that Stop later sets.
            _stop = new ManualResetEvent(false);
            _thread = new Thread(WatchAdapters) { IsBackground = true, Name = "AdapterInfo" };
            _thread.Start(_stop);
        }

        public static void StopAdapterListChangedThread()
        {
            if (_thread == null)
                return;
            // Setting the event makes WaitOne return true and end the loop. Join then waits until
            // a handler running on the watcher thread has returned before _thread is cleared.
            _stop.Set();
            _thread.Join();
            _thread = null;
        }

        private static string AdapterList()
        {
            string list = string.Empty;
            // Each interface's NetInfo text is followed by ';', so two snapshots are equal only if
            // every interface prints the same, in the same order.
            foreach (NetworkInfoInterfaceData data in Router.GetNetworkInterfaceData())
                list += data.NetInfo + ";";
            return list;
        }

        private static void WatchAdapters(object stop)
        {
            // The first snapshot is the baseline, so the adapters present at start raise no event.
            string adapters = AdapterList();
            // WaitOne returns false after the 2000 ms timeout, which starts another poll, and true
            // once stopped.
            while (!((ManualResetEvent)stop).WaitOne(POLL_INTERVAL_MS))
            {
                string now = AdapterList();
                if (now == adapters)
                    continue;
                adapters = now;
                // Copying the delegate to a local keeps a handler removed between the null check
                // and the call from causing a null call.
                AdapterListChangedHandler handler = AdapterListChanged;
                if (handler == null)
                    continue;
                ISynchronizeInvoke synchronizer = _Synchronizer;
                if (synchronizer != null && synchronizer.InvokeRequired)
                    synchronizer.BeginInvoke(handler, new object[0]);
                else
                    handler();
            }
        }
    }
}
