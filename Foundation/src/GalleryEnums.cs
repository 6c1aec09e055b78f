/*
 * Declares enums and interfaces shared across the program, including the ICommand and IComposite
 * contracts that Caretaker's undo and redo stacks run on. Description attributes on some members
 * supply display text that differs from the member name.
 */
using System;
using System.ComponentModel;
namespace Foundation
{
    // CUSTOM PANELS

    public enum PanelGenus
    {
        CONTROL,
        MONITOR
    }

    public enum CustomPanelTypes
    {
        /// <summary>
        /// The numbers are explicit, so reordering these members does not change their values.
        /// </summary>
        Standard = 0,
        iPhone = 1,
        iPad = 2,
        [Description("Tablet PC")]
        TabletPC = 3,
    }
    
    public enum GalleryAction
    {
        DoubleClick,
        Activate,
        Edit,
        Remove
    }

    /// <summary>
    /// Each known type has its own bit (1, 2 and 4), and 0 means unknown.
    /// </summary>
    public enum FormTypes : byte
    {
        TypeUnknown = 0x00,
        TypeNormal = 0x01,
        TypeTablet = 0x02,
        TypeSimple = 0x04
    }

    // VIEW (Infragistics)

    public enum PropertyControlType
    {
        Label,
        ComboBox,
        TextBox,
        NumericSpinControl,
        CustomControl
    }

    public enum PropertyGroup
    {
        None,
        General,
        Properties,
        Parameters,
        KeyBindings,
        Subrange,
        Options,
        Filters,
        SignalNames,
        SizeAndAppearence
    }

    public enum CustomDeviceType
    {
        None,
        Non_hiqnet,
        Composite
    }

    public enum DependencyPropertyBindingType
    {
        IsChecked,
        Visibility
    }

    // MAIN RIBBON

    public enum RibbonGroups
    {
        /// <summary>
        /// OfflineWorkflow and OnlineWorkflow share the display text "Workflow". WiringClipboard
        /// and WiringTools likewise reuse "Clipboard" and "Tools", so display text alone does not
        /// identify a group.
        /// </summary>
        [Description("Workflow")]
        OfflineWorkflow,
        [Description("Workflow")]
        OnlineWorkflow,
        Define,
        [Description("Network Tools")]
        NetworkTools,
        Tools,
        View,
        Navigate,
        Events,
        [Description("Room Modeling")]
        RoomModeling,
        AVB,
        Match,
        [Description("User Access")]
        UserAccess,
        [Description("Device Access")]
        DeviceAccess,
        Users,
        [Description("BLU Link")]
        BLULink,
        [Description("")]
        RemoveAssociation,
        Monitoring,
        Control,
        Controls,
        Clipboard,
        Editing,
        [Description("")]
        Locate,
        [Description("Custom Panels")]
        CustomPanels,
        [Description("Master Panels")]
        MasterPanels,
        Transform,
        Show,
        Address,
        Group,
        [Description("Venue Recalls")]
        VenueRecalls,
        Recall,
        Layout,
        Parameters,
        Panels,
        Modes,
        [Description("Clipboard")]
        WiringClipboard,
        Wiring,
        Audio,
        Logic,
        [Description("Tools")]
        WiringTools,
        [Description("")]
        BlankGroup
    }

    // WORKFLOW

    public enum Offline
    {
        None,
        DefineVenue,
        AddDevices,
        RouteAudio,
        ConfigurationMonitor,
        AssociateAmplifiers,
        SoundWebLondon
    }

    public enum Online
    {
        None,
        MatchDevices,
        RouteAVB     
    }
    
    // DEVICES

    public enum DeviceContainerType : ushort
    {
        /// <summary>
        /// VenueData writes this enum as a ushort in its binary form and by member name in its XML
        /// form. Changing a number breaks existing binary data, and renaming a member breaks
        /// existing XML.
        /// </summary>
        None = 0,
        Rack = 1,
        Array = 2,
        GroundStack = 3,
        Cluster = 4,
        VRack = 5,
    }

    public enum DeviceCategory
    {
        Unknown,
        Amplifier,
        LineArray,
        Loudspeaker,
        Processor,
        WMS,
        Controller,
        [DescriptionAttribute("I/O Device")]
        IO,
        Custom,
        Bridge
    }

    // USER ACCESS

    public enum AVBDomains
    {
        All,
        [Description("Default(0)")]
        Default,
    }

    // INTERFACES

    public interface IViewModelUndoStore
    {
        System.Collections.Generic.Dictionary<Guid, Caliburn.Micro.PropertyChangedBase> ViewModels { get; } 
    }

    public interface IToolsViewModel
    {
        void ShowAccessControl();
        void ShowEventLog();
        void ShowLogicRules();
        void ShowScheduler();
        void ShowVenueRecalls();
    }

    public interface ILogicRuleHelper
    {
        void RunRuleWizard(System.Windows.Forms.Form form);
    }

    public interface IHandleDrop
    {
        void HandleDrop(System.Windows.DragEventArgs e);
    }

    /// <summary>
    /// Execute and Unexecute report failure by returning false. Caretaker.ExecuteAdd then disposes
    /// the command instead of recording it, and Undo or Redo dispose it and clear the redo stack.
    /// </summary>
    public interface ICommand
    {
        bool Execute();
        bool Unexecute();
    }

    /// <summary>
    /// Caretaker.Add offers each new command to the top undo entry through CanAdd and nests it
    /// there when that returns true. Caretaker's AutoComposite answers only by its own compositing
    /// flag, whatever the child is.
    /// </summary>
    public interface IComposite
    {
        void Add(ICommand child);
        bool CanAdd(ICommand child);
        void Remove(ICommand child);
        ICommand GetChild(int i);
    }

    public interface IMemento
    {
        object GetState();
        void SetState(object state);
    }
}
