/*
 * Supplies a fixed device record for tests through IDeviceModel. Nearly every setting is a
 * hard-coded literal, and the derived values (numeric IP, HiQnet ID text, network info) are
 * recomputed from those literals on each read. The two public fields are the only state a test can
 * change: SortableHiQnetID and HiQnetID follow _sortableHiQnetID, and IsRandomID follows
 * _isRandomID. Every IsDirty flag reports true.
 */
using System;
using Foundation.Interfaces;
using HiQnetNetworkManager;
using TELTANEX.VALRIBEX.Networking;
using System.Net;

namespace TestHiQnetNetworkManager {
    internal class FakeDeviceModel : IDeviceModel {
        /// <summary>
        /// Public so a test can assign a different ID. With the default, HiQnetID reads "58354".
        /// </summary>
        public ushort _sortableHiQnetID = 58354;
        public bool _isRandomID;

        public ushort SortableHiQnetID {
            get { return this._sortableHiQnetID; }
        }

        public bool AttributesReceived {
            get;
            set;
        }

        public uint SortableDeviceIPAddress {
            // The IPv4 address fits in 32 bits, so narrowing IPAddress.Address to uint keeps every
            // bit; the octets are packed in network order in memory.
            get { return (uint)IPAddress.Parse(this.DeviceIPAddress).Address; }
        }

        public bool IsLocked {
            get;
            set;
        }

        public Guid SerialNumber {
            get;
            set;
        }

        public MACAddressItem MACAddress {
            // A new item is built on each read, so callers never share one byte array.
            get { return new MACAddressItem(new byte[] { 0xF1, 0xF2, 0xF3, 0xF4, 0xF5, 0xF6 }); }
        }

        public bool? IsDHCP {
            get { return true; }
        }

        public string DeviceIPAddress {
            get { return "192.168.75.163"; }
        }

        public string SubnetMask {
            get { return "255.255.255.0"; }
        }

        public string DefaultGateway {
            get { return "192.168.75.1"; }
        }

        public string HiQnetID {
            get { return SortableHiQnetID.ToString(); }
        }

        /// <summary>
        /// Always has a value, never null, because it wraps a plain bool.
        /// </summary>
        public bool? IsRandomID {
            get { return _isRandomID; }
        }

        public string DeviceName {
            get { return "DeviceName"; }
        }

        public string ContainerName {
            get { return string.Empty; }
        }

        public ushort SortableContainerPosition {
            get { return 0; }
        }

        public bool IsDirtyIsDHCP {
            get { return true; }
        }

        public bool IsDirtyDeviceIPAddress {
            get { return true; }
        }

        public bool IsDirtySubnetMask {
            get { return true; }
        }

        public bool IsDirtyDefaultGateway {
            get { return true; }
        }

        public bool IsDirtyHiQnetID {
            get { return true; }
        }

        public bool IsDirtyDeviceName {
            get { return true; }
        }

        public bool IsDirtyVenueData {
            get { return true; }
        }

        public ushort NodeID {
            get { return 58300; }
        }

        public byte NetworkID {
            get { return 1; }
        }

        public INetInfo NetInfo {
            // Rebuilt from the other properties on each read. IsDHCP always returns true, so the
            // fallback to false is never taken.
            get { return new TCPIPNetworkInfo(MACAddress.MacAddrBytes, IsDHCP ?? false, IPAddress.Parse(DeviceIPAddress), IPAddress.Parse(SubnetMask), IPAddress.Parse(DefaultGateway)); }
        }
    }
}
