/*
 * Extends the basic device description with AVB listener and talker block versions, child device
 * names, custom type, default panel name, venue data support, composite, passive and tour-manager
 * flags, order, grouping support and three image names. ReadDeviceInfo takes a StringReader and
 * returns a bool.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Foundation.Interfaces
{
    public interface IDeviceInfo : IBasicDeviceInfo, ISupportLinqXml
    {
        ushort AvbListenerBlockVersion { get; }

        ushort AvbTalkerBlockVersion { get; }

        List<String> ChildDevices { get; }

        CustomDeviceType CustomType { get; }

        String DefaultPanelName { get; }

        Boolean ImplementsVenueData { get; }

        Boolean ImplementsVenueDataV3 { get; }

        Boolean IsComposite { get; }

        Boolean IsPassive { get; }

        Boolean IsTourManagerDevice { get; }

        ushort Order { get; }

        bool ReadDeviceInfo(StringReader sr);

        bool SupportsGrouping { get; }

        String SystemViewImage { get; }

        String ToolboxImage { get; }

        String TreeviewImage { get; }

        /// <summary>
        /// The two aware-version strings are the only settable members declared in this interface.
        /// </summary>
        String VenueDataAwareVersion { get; set; }
       
        String VenueDataV3AwareVersion { get; set; }
    }
}
