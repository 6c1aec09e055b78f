/*
 * Holds four string lists, each created empty by the constructor, and reports through hasData
 * whether any of them has at least one entry.
 */
using System.Collections.Generic;

namespace Utilities
{
    public class CmdLineData
    {
        public List<string> venueFiles;
        public List<string> panelFiles;
        public List<string> testScripts;
        public List<string> ccpPanelNames;

        public CmdLineData()
        {
            venueFiles = new List<string>();
            panelFiles = new List<string>();
            testScripts = new List<string>();
            ccpPanelNames = new List<string>();
        }

        /// <summary>
        /// False on a fresh instance; true as soon as any one of the four lists gets an entry,
        /// whichever it is.
        /// </summary>
        public bool hasData
        {
            get
            {
                if (venueFiles.Count > 0 ||
                    panelFiles.Count > 0 ||
                    testScripts.Count > 0 ||
                    ccpPanelNames.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
