// Stand-in for the Infragistics WPF DockManager and Ribbon (a commercial suite, not served):
// only the types and members this solution names. The pane is a plain WPF content control.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Windows.DockManager
{
    public enum PaneLocation
    {
        Unknown,
        DockedLeft,
        DockedTop,
        DockedRight,
        DockedBottom,
        Document,
        Floating
    }

    public enum InitialPaneLocation
    {
        DockedLeft,
        DockedTop,
        DockedRight,
        DockedBottom,
        DockableFloating,
        FloatingOnly
    }

    /// <summary>A dockable pane: its location, its options menu and its closing.</summary>
    public class ContentPane : ContentControl
    {
        public PaneLocation PaneLocation { get; set; }

        public event EventHandler<Events.PaneOptionsMenuOpeningEventArgs> OptionsMenuOpening;

        public event EventHandler<RoutedEventArgs> Closed;
    }
}

namespace Infragistics.Windows.DockManager.Events
{
    public class PaneOptionsMenuOpeningEventArgs : RoutedEventArgs
    {
        private readonly List<object> _items = new List<object>();

        public IList<object> Items
        {
            get { return _items; }
        }
    }
}

namespace Infragistics.Windows.Ribbon
{
    public enum RibbonToolSizingMode
    {
        ImageOnly,
        ImageAndTextNormal,
        ImageAndTextLarge
    }

    public class XamRibbon : Control
    {
    }
}
