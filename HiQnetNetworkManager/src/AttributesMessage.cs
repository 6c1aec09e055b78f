/*********
 * This message is used to publish the AttributesMessage attributes
 **********/

using System;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Each value property is paired with a bool flag, and both are plain auto-properties, so
    /// nothing here keeps them in step; whoever reads the message must check the flag, because an
    /// unset Guid, uint or UInt16 reads as its default and looks the same as a real zero.
    /// </summary>
    public class AttributesMessage
    {
        public string ClassName { get; set; }
        public bool ClassNameSet { get; set; }
        
        public string Name { get; set; }
        public bool NameSet { get; set; }

        public byte[] AdminPassword { get; set; }
        public bool AdminPasswordSet { get; set; }

        public byte[] ConfigState { get; set; }
        public bool ConfigStateSet { get; set; }

        public string SoftwareVersion { get; set; }
        public bool SoftwareVersionSet { get; set; }

        public Guid SerialNumber { get; set; }
        public bool SerialNumberSet { get; set; }

        public uint DeviceState { get; set; }
        public bool DeviceStateSet { get; set; }

        public string ContainerName { get; set; }
        public bool ContainerNameSet { get; set; }

        public UInt16 ContainerPosition { get; set; }
        public bool ContainerPositionSet { get; set; }

        /// <summary>
        /// Has no companion flag, so an unfilled message leaves this null rather than empty.
        /// </summary>
        public ATTRIB_DATA[] Attributes { get; set; }

        /// <summary>
        /// Null unless the publisher assigns it.
        /// </summary>
        public IQNetAddress Src { get; set; }

        public AttributesMessage() { }
    }
}
