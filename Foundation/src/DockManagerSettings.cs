/*
 * Holds display settings for one docked pane. All four values are fixed by the constructor and are
 * read-only afterwards.
 */
using Infragistics.Windows.DockManager;

namespace Foundation
{
    public class DockManagerSettings
    {
        public object Context { get; private set; }
        public bool SelectWhenShown { get; private set; }
        public InitialPaneLocation DockState { get; private set; }
        public bool ShouldDisplayHeader { get; private set; }

        /// <summary>
        /// Every argument is optional. So new DockManagerSettings() means no context, selected when
        /// shown, docked left and header shown.
        /// </summary>
        public DockManagerSettings(object context = null, bool selectWhenShown = true, InitialPaneLocation dockState = InitialPaneLocation.DockedLeft, bool shouldDisplayHeader = true)
        {
            Context = context;
            SelectWhenShown = selectWhenShown;
            DockState = dockState;
            ShouldDisplayHeader = shouldDisplayHeader;
        }
    }
}
