/*
 * General application preferences: converting Q to bandwidth, compressed file format, window size,
 * default start directory, a resolution-change warning, three QAT item lists, the last opened
 * venue file and loading it on startup, navigator and rack-address visibility, and groundstack
 * column and row numbering.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Foundation.Interfaces
{
    public interface IGeneralSettingsPreferences
    {
        //Related to the use of Qs vs Hz on filters and crossovers
        Boolean ConvertQtoBandwidth { get; set; }

        Boolean CompressedFileFormat { get; set; }

        Size WindowSize { get; set; }

        String DefaultStartDirectory { get; set; }

        Boolean WarnChangeResolution { get; set; }

        /// <summary>
        /// EnableHiQExportParameterClipboards is the only get-only member of this interface.
        /// </summary>
        bool EnableHiQExportParameterClipboards { get; }

        List<string> QATItems { get; set; }

        List<string> TourMgrQATItems { get; set; }

        List<string> TabletModeQATItems { get; set; }

        String LastOpenedVenueFile { get; set; }

        Boolean LoadVenueFileOnStartup { get; set; }

        Boolean ShowNavigatorWindow { get; set; }

        Boolean ShowChangeRackAddress { get; set; }

        Boolean DPDAGroundstacksUseColRowNumbering { get; set; }
    }
}
