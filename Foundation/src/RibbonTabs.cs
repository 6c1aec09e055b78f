/*
 * Lists the ribbon tabs. Description supplies display text, ModeBindingTab ties a tab to a value
 * from Root, Offline, Online, Views or Tools, and ContextualTab marks every tab except the first
 * four.
 */
using System.ComponentModel;

namespace Foundation
{
    public enum RibbonTabs
    {
        /// <summary>
        /// The first four tabs bind to Root values and, unlike all later tabs, have no
        /// ContextualTab attribute.
        /// </summary>
        [Description("Offline Design")]
        [ModeBindingTab(Root.Offline)]
        OfflineDesign,
        /// <summary>
        /// OfflineFullscreen and OnlineFullscreen share the text Full Screen, so the description
        /// alone cannot tell them apart.
        /// </summary>
        [Description("Full Screen")]
        [ModeBindingTab(Root.OfflineFullscreen)]
        OfflineFullscreen,
        [Description("Full Screen")]
        [ModeBindingTab(Root.OnlineFullscreen)]
        OnlineFullscreen,
        [Description("Online Operate")]
        [ModeBindingTab(Root.Online)]
        OnlineOperate,
        [Description("Define Venue")]
        [ModeBindingTab(Offline.DefineVenue)]
        [ContextualTab]
        DefineVenue,
        [Description("Add Devices")]
        [ModeBindingTab(Offline.AddDevices)]
        [ContextualTab]
        AddDevices,
        [Description("Associate Amplifiers")]
        [ModeBindingTab(Offline.AssociateAmplifiers)]
        [ContextualTab]
        AssociateAmplifiers,
        [Description("Route Audio")]
        [ModeBindingTab(Offline.RouteAudio)]
        [ContextualTab]
        OfflineRouteAudio,
        /// <summary>
        /// Despite its name, OnlineRouteAudio binds to Online.RouteAVB and is described as Route
        /// AVB.
        /// </summary>
        [Description("Route AVB")]
        [ModeBindingTab(Online.RouteAVB)]
        [ContextualTab]
        OnlineRouteAudio,
        [Description("Configure Monitoring")]
        [ModeBindingTab(Offline.ConfigurationMonitor)]
        [ContextualTab]
        ConfigureMonitoring,
        [Description("Match Devices")]
        [ModeBindingTab(Online.MatchDevices)]
        [ContextualTab]
        MatchDevices,
        /// <summary>
        /// Data binds to Views.Data but has no Description attribute.
        /// </summary>
        [ModeBindingTab(Views.Data)]
        [ContextualTab]
        Data,
        /// <summary>
        /// Wiring has only ContextualTab, with no Description and no ModeBindingTab, so no mode
        /// maps to it through that attribute.
        /// </summary>
        [ContextualTab]
        Wiring,
        [Description("Access Control")]
        [ModeBindingTab(Tools.AccessControl)]
        [ContextualTab]
        AccessControl,
        /// <summary>
        /// Scheduler binds to Tools.Scheduler but has no Description attribute.
        /// </summary>
        [ModeBindingTab(Tools.Scheduler)]
        [ContextualTab]
        Scheduler,
        [Description("Venue Recalls")]
        [ModeBindingTab(Tools.VenueRecall)]
        [ContextualTab]
        VenueRecalls,
        /// <summary>
        /// CustomPanelDesigner has a Description but no ModeBindingTab, so no mode maps to it
        /// through that attribute.
        /// </summary>
        [Description("Custom Panel Designer")]
        [ContextualTab]
        CustomPanelDesigner
    }
}
