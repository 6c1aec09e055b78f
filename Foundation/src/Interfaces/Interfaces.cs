/*
 * Declares the contracts that the venue, device, preferences, ribbon, search, mode-tracking and
 * wiring code use, plus four delegates, with no behaviour of its own. Venue items form a tree:
 * INodeCollection is itself an IVenueItem and enumerable, so collections can hold other
 * collections, and INodeAggregator exposes the Root of that tree and issues ushort node addresses.
 * Wires are IWireModel instances made by IWiringFactory, each holding way points joined by
 * segments, with IWireDock letting a way point attach at a location. View models for these models
 * come from IViewModelFactory, whose Create overloads each have a matching Release overload.
 * Preference settings are split across focused interfaces that IPreferences combines.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Infragistics.Windows.DockManager;

namespace Foundation.Interfaces
{
   /// <summary>
   /// Byte-level serialization contract. FromByteArray and the second ToByteArray take the position
   /// c by ref, so an implementation can move c past what it read or wrote and the caller sees the
   /// new value; a caller can start at c = 0, pass the same c to the next value, and so fill or
   /// read one buffer in sequence.
   /// </summary>
   public interface INetInfo
   {
      ushort netType { get; }

      /// <summary>
      /// The return type is ushort, so a size above 65535 cannot be reported through this member.
      /// </summary>
      ushort SizeOf();
      void Twiddle();

      void FromByteArray(byte[] array, ref int c);
      /// <summary>
      /// Returns an array, while the overload below writes into a caller-supplied array starting at
      /// c, so there the caller must provide enough room past c.
      /// </summary>
      byte[] ToByteArray();
      void ToByteArray(byte[] array, ref int c);
   }

   /// <summary>
   /// Both calls report their outcome as a bool, and Startup also takes a flag from the caller, so
   /// callers need to check the result of each.
   /// </summary>
   public interface INetworkInitializer
   {
      bool Startup(bool firstAppRunning);
      bool Shutdown();
   }

   /// <summary>
   /// Network settings, many held as List&lt;string&gt;. AddVendorProductVersion and
   /// RemoveVendorProductVersion each take a vendor, product and version as three separate strings,
   /// so a caller passes all three together for every entry, and ClearVendorProductVersion takes
   /// none.
   /// </summary>
   public interface INetworkPreferences
   {
      Guid AppGuid { get; set; }
      List<string> ComPortInfo { get; set; }
      bool GoOnlineCheckedInfo { get; set; }
      ushort AppIQNetAddrInfo { get; set; }
      bool NoOffline { get; set; }
      List<string> EthernetInfo { get; set; }
      List<string> ProxyInfo { get; set; }
      int ConnectionTimeout { get; set; }
      List<string> USB20VendorID { get; set; }
      List<string> USB20ProductID { get; set; }
      List<string> USB20VersionNumber { get; set; }
      List<string> USB20AllowedVendorID { get; set; }
      List<string> USB20AlwaysSuggestVPV { get; set; }
      bool UseHiQnetListener { get; set; }
      bool ShowListenerButton { get; set; }
      bool ShowWarnings { get; set; }
      bool Tracing { get; set; }
      bool DeleteFirmwareUpdatesDirectory { get; set; }
      List<string> StreamDaStartValue { get; set; }
      bool EnableReaddressingButton { get; set; }
      int MeterSubscriptionRate { get; set; }
      bool AutoRunNetworkTroubleshooter { get; set; }
      bool VenueView_AutoPopulateOnDisco { get; set; }

      void RemoveVendorProductVersion(string strVendorID, string strProductID, string strVersionNumber);
      void AddVendorProductVersion(string strVendorID, string strProductID, string strVersionNumber);
      void ClearVendorProductVersion();
   }

   /// <summary>
   /// Exposes the top of the venue tree through Root and changes it through the node and collection
   /// methods below; VenueDeviceCount is read-only.
   /// </summary>
   public interface INodeAggregator
   {
      INodeCollection Root { get; }

      /// <summary>
      /// The device goes into the container named by containerName; location defaults to null, so a
      /// caller may omit a position.
      /// </summary>
      void InsertNode(IVenueDevice device, string containerName, System.Drawing.Point? location = null);
      void RemoveNode(IVenueDevice device);
      /// <summary>
      /// Unlike InsertNode, a move needs the source and destination collections and a non-nullable
      /// point.
      /// </summary>
      void MoveNode(IVenueItem item, INodeCollection source, INodeCollection destination, System.Drawing.Point location);
      void AddCollection(INodeCollection collection);
      void RemoveCollection(INodeCollection collection);
      /// <summary>
      /// Returns a ushort, so addresses fall in 0 to 65535, the same type used by INodeCollection's
      /// address lookups and indexer.
      /// </summary>
      ushort GetNewNodeAddress();

      int VenueDeviceCount { get; }
   }

   /// <summary>
   /// Because this derives from IVenueItem and Add and Insert accept any IVenueItem, one collection
   /// can be placed inside another, which is how nested containers form. The non-generic
   /// IEnumerable yields object, so callers must cast while enumerating.
   /// </summary>
   public interface INodeCollection : IVenueItem, ICanBeExported, System.Collections.IEnumerable
   {
      System.Drawing.Size Size { get; set; }
      Rectangle ImageRectangle { get; }
      double Scale { get; set; }
      int Count { get; }

      void Add(IVenueItem item);
      void Insert(IVenueItem item, System.Drawing.Point position);
      void Remove(IVenueItem item);
      /// <summary>
      /// CanAdd and CanModifyCollection let a caller check before calling Add, Insert or Remove.
      /// </summary>
      bool CanAdd(IVenueItem item);
      bool CanModifyCollection { get; }
      /// <summary>
      /// Three Contains overloads search by element key, by item instance or by ushort address;
      /// GetByElementKey, FindByAddress, FindByGUID and the ushort indexer return the matching item
      /// for each kind of lookup.
      /// </summary>
      bool Contains(IVenueElementKey key);
      bool Contains(IVenueItem findItem);
      bool Contains(ushort address);
      IVenueItem GetByElementKey(IVenueElementKey itemKey);
      IVenueItem FindByAddress(ushort address);
      IVenueItem FindByGUID(GUID_BLOCK_TYPE guid);
      IVenueItem this[ushort address]
      {
         get;
      }
   }

   public interface INodeCollectionFactory
   {
      /// <summary>
      /// key defaults to null, so callers may create a collection without supplying one.
      /// </summary>
      INodeCollection Create(DeviceContainerType type, string name, IVenueElementKey key = null);
   }

   /// <summary>
   /// Events for element adds, removes, moves, renames, node online and offline, address changes
   /// and collection key changes. NodeOnline and NodeOffline share one delegate type, as do
   /// ElementAdded and ElementRemoved and the two key events, so one handler method can be attached
   /// to both events of each pair.
   /// </summary>
   public interface INodeEvents
   {
      event ElementEventDelegate ElementAdded;
      event ElementEventDelegate ElementRemoved;
      event ElementMovedDelegate ElementMoved;

      event NodeOnlineOfflineHandler NodeOnline;
      event NodeOnlineOfflineHandler NodeOffline;

      event NodeAddressChangedHandler NodeAddressChanged;
      event ElementNameChangedDelegate ElementNameChanged;

      event NodeCollectionKeyDelegate NodeCollectionKeyAdded;
      event NodeCollectionKeyDelegate NodeCollectionKeyRemoved;
   }

   public interface IOldProcessingObject
   {
      string GetDefaultInputSignalName(int inputConnectorIndex);
      string GetDefaultOutputSignalName(int outputConnectorIndex);
      int InputConnectorsCount { get; set; }
      int OutputConnectorsCount { get; set; }
      Guid PoGuid { get; }
      System.Windows.Media.Color ProcessingObjectColor { get; set; }
      string ProcessingObjectName { get; set; }
      string ProcessingObjectType { get; set; }
      KnownProcessingObjectTypes Type { get; }
      string ObjectNameValue { get; set; }
      string ShowObjectNameValue { get; set; }
      string ShowObjectTypeValue { get; set; }
   }

   public interface IOrder
   {
      void SendToBackCommand();
      void BringToFrontCommand();
   }

   public interface IPanelContainer
   {
      PanelContainerType PanelContainerType { get; set; }
      bool IsAutoGenerated { get; }
   }

   public interface IPanelPreferences
   {
      bool DockPanels { get; set; }
      FormTypes DevicePanel_DefaultMode { get; set; }
      bool RecycleDevicePanel { get; set; }
      bool RecycleControlPanel { get; set; }
   }

   /// <summary>
   /// Adds a Children list of ISelectable, so selection can be walked as a tree in which any child
   /// may itself be an IParentSelectable.
   /// </summary>
   public interface IParentSelectable : ISelectable
   {
      System.Collections.Generic.IList<ISelectable> Children { get; }
   }

   public interface IPoToolbox
   {
      void ShowPOsFor(IVenueDevice device);
   }

   /// <summary>
   /// Combines the network, venue view, panel, sorted and other preference interfaces with
   /// ICloneable and adds log and sync settings; Copy takes another IPreferences, a second way to
   /// duplicate settings beside Clone.
   /// </summary>
   public interface IPreferences : INetworkPreferences, IVenueViewPrefs, IPanelPreferences, IHiQnetStringPreferences, IGeneralSettingsPreferences, ICustomControlPanelPreferences, ISortedPreferences, ICloneable
   {
      LogPrefs LogPrefs { get; set; }
      SyncPreferences SyncPrefs { get; set; }

      void Copy(IPreferences pref);
   }

   public interface IPreferencesSettingsFactory
   {
      IOptionsPage CreateSettings(SettingsType type);
   }

   /// <summary>
   /// As an IWirable it also exposes Connectors. State variables are listed by uint ID and fetched
   /// one at a time through getStateVariable, matching the uint ID that IStateVariable inherits
   /// from IUniqueDesignation.
   /// </summary>
   public interface IProcessingObject : IWirable
   {
      ReadOnlyCollection<IProcessingProperty> Properties { get; }
      ProcessingObjectType PoType { get; }

      ReadOnlyCollection<uint> StateVariableIDs { get; }
      IStateVariable getStateVariable(uint Id);

      ReadOnlyCollection<IProcessingObject> BuddyObjects { get; }
   }

   public interface IProcessingObjectFactory
   {
      /// <summary>
      /// One call registers a whole collection of types against a single factory delegate.
      /// </summary>
      void DepositNewProcessingObjectTypes(ICollection<ProcessingObjectType> type, ProcessingObjectFactoryDelegate factoryDelegate);
      /// <summary>
      /// Returns an IList rather than one object, so a single request can yield several processing
      /// objects or none; there is an overload for a ProcessingObjectType and one for a
      /// KnownProcessingObjectTypes value.
      /// </summary>
      IList<IProcessingObject> CreateProcessingObject(ProcessingObjectType type);
      IList<IProcessingObject> CreateProcessingObject(KnownProcessingObjectTypes type);
      ReadOnlyCollection<ProcessingObjectType> AllDefinedProcessingObjectTypes { get; }
   }

   /// <summary>
   /// GetConnectorsForWireCreation takes a DockTypes filter, while GetConnectorsForWireCompletion
   /// takes an origin connector and a wire count, so finding where wires can end depends on where
   /// they began.
   /// </summary>
   public interface IProcessingObjectViewModel : IWiringObject, IParentSelectable, ISearchSupport
   {
      IConnectorViewModel[] GetConnectorsForWireCreation(DockTypes dockTypes);
      IConnectorViewModel[] GetConnectorsForWireCompletion(IConnectorViewModel origin, Int32 numberOfWires);
   }

   /// <summary>
   /// Points back to its owning processing object through Parent; IsReadable, IsWritable and
   /// IsValid let callers test the property before reading or writing it.
   /// </summary>
   public interface IProcessingProperty : IExposableVariable, IHighPriorityNotifier
   {
      ProcessingPropertyType PpType { get; }
      bool IsReadable { get; }
      bool IsWritable { get; }
      IProcessingObject Parent { get; }
      bool IsValid { get; }
   }

   /// <summary>
   /// One CreateProduct overload reads a product from an XmlTextReader with a name, product name
   /// and path; the other builds it from an assembly, a type, a ushort id and a stream.
   /// </summary>
   public interface IProductFactory
   {
      IProductInfo CreateProductInfo();
      IVenueDevice CreateProduct(string name, string productName, System.Xml.XmlTextReader r, string path);
      IVenueDevice CreateProduct(System.Reflection.Assembly assm, System.Type type, ushort id, System.IO.Stream stream);
   }

   public interface IProductHost
   {
      void AddProduct(IProductInfo product);
      void LoadingProductsCompleted();
   }

   public interface IProductInfo : ISupportLinqXml
   {
      bool AllowsNameChange { get; }
      string AssemblyClassName { get; set; }
      ushort AvbListenerBlockVersion { get; }
      ushort AvbTalkerBlockVersion { get; }
      string Brand { get; }
      DeviceCategory Category { get; }
      List<string> ChildDevices { get; }
      DeviceContainerType ContainerType { get; set; }
      string DefaultPanelName { get; }
      IDeviceInfo DeviceInfo { get; set; }
      string DllFileName { get; set; }
      string GroupName { get; set; }
      bool HasAvb { get; }
      bool HasAvbPool { get; }
      bool HasMediaPlayer { get; }
      bool HasScheduler { get; }
      bool ImplementsVenueData { get; }
      bool ImplementsVenueDataV3 { get; }
      bool IsComposite { get; }
      bool IsGeneric { get; }
      bool IsPassive { get; }
      bool IsTourManagerDevice { get; }
      bool IsUsb { get; }
      void LoadDeviceInfo();
      ushort NodeClassID { get; }
      string NodeClassName { get; }
      ushort Order { get; }
      uint ProductDefinitionIndex { get; set; }
      string ProductName { get; set; }
      double RackHeightUnits { get; }
      double RackWidthUnits { get; }
      ushort[] SecondaryClassIDs { get; set; }
      string[] SecondaryClassNames { get; set; }
      bool SupportsGrouping { get; }
      System.Drawing.Image ToolBoxImage { get; set; }
      string TreeViewImage { get; }
      string[] TreeViewImages { get; set; }
      /// <summary>
      /// Both awareness checks take the version as a string, so any version comparison happens
      /// inside the implementation.
      /// </summary>
      bool VenueDataAware(string currentVersion);
      bool VenueDataV3Aware(string currentVersion);
      string VenueViewImage { get; set; }
      string VersionString { get; set; }
   }

   /// <summary>
   /// Refresh works at three levels: the whole grid, one target object, or one named property of a
   /// target.
   /// </summary>
   public interface IPropertiesGrid
   {
      object SelectedObject { get; set; }
      object[] SelectedObjects { get; set; }
      void RefreshGrid();
      void RefreshProperty(object target);
      void RefreshProperty(object target, string propName);
   }

   /// <summary>
   /// RegisterCategory pairs a category name with an int order, and GetOrder takes a name and
   /// returns an int order.
   /// </summary>
   public interface IPropertyCategoryRegistry
   {
      void RegisterCategory(string name, int order);
      int GetOrder(string name);
   }

   /// <summary>
   /// ParseProxyInfo returns an int and reports text through the out msg; both it and
   /// GenerateProxyInfo use List&lt;string&gt;, the same type as INetworkPreferences.ProxyInfo.
   /// </summary>
   public interface IProxyInfoParser
   {
      int ParseProxyInfo(List<string> proxyInfo, out string msg);
      List<string> GenerateProxyInfo();
   }

   public interface IReaddress
   {
      void RunReaddress(bool useSelectedControl);
   }

   /// <summary>
   /// Add has a form with and a form without a RibbonTabs target, while Release always takes a tab
   /// together with the view model, mirroring the two-argument Add.
   /// </summary>
   public interface IRibbonComposer
   {
      void Add(object viewModel);
      void Add(RibbonTabs tab, object viewModel);
      void Release(RibbonTabs tab, object viewModel);
      Infragistics.Windows.Ribbon.XamRibbon Ribbon { get; }
   }

   public interface IRibbonContextManager
   {
      void AddControl(System.Windows.Controls.Control control, IRibbonItemModel model);
      void Handle(WorkspaceChangedMessage message);
   }

   /// <summary>
   /// Describes one ribbon tool. Tabs is an array, so one item can be placed on several tabs;
   /// PropertyToBind and ModeToBindTo name what the tool binds to, and Order is an int.
   /// </summary>
   public interface IRibbonItemModel
   {
      string Content { get; }
      object DataContext { get; }
      RibbonGroups Group { get; }
      System.Reflection.MemberTypes MemberType { get; }
      Enum ModeToBindTo { get; }
      string Name { get; }
      int Order { get; }
      DependencyProperty PropertyToBind { get; }
      Type PropertyType { get; }
      Infragistics.Windows.Ribbon.RibbonToolSizingMode Size { get; }
      object[] SubItems { get; }
      RibbonTabs[] Tabs { get; }
      ToolType ToolType { get; }
   }

   public interface ISearchCollection
   {
      System.ComponentModel.ICollectionView CollectionView { get; }
   }

   /// <summary>
   /// Inherits SearchContent and IsMatchCase from ISearchSettings and adds stepping forward and
   /// back through results plus a NoResults flag.
   /// </summary>
   public interface ISearchElement : ISearchSettings
   {
      void FindNext();
      void FindPrevious();
      bool NoResults { get; }
   }

   public interface ISearchSettings
   {
      string SearchContent {get;set;}
      bool IsMatchCase { get; set; }
   }

   public interface ISearchSupport
   {
      /// <summary>
      /// matchCase is passed in rather than read from ISearchSettings, so one implementation can
      /// serve any source of search settings.
      /// </summary>
      bool ItemMatch(Foundation.Interfaces.ISurfaceObject item, string searchTerm, bool matchCase);
   }

   public interface ISelectable
   {
      bool IsSelected { get; set; }
      Rect RectangleBounds { get; }
   }

   /// <summary>
   /// Being IDisposable, a meter must be disposed by whoever holds it; MeterHeightPercentage is a
   /// read-only float tied to a HostConnector.
   /// </summary>
   public interface ISignalMeter : IDisposable, IHighPriorityNotifier
   {
      float MeterHeightPercentage { get; }
      IAudioSignalConnector HostConnector { get; }
   }

   /// <summary>
   /// The lighter base of IVenueItem; IVenueModel.Find and its indexer return this type, so callers
   /// cast when they need the fuller item.
   /// </summary>
   public interface ISimpleVenueItem : IHaveVenueKey, IHaveContainerType
   {
      System.Drawing.Point LocationHint { get; set; }
      int ItemWidth { get; }
      int ItemHeight { get; }
   }

   public interface ISize
   {
      void SizeToGridCommand();
      void MakeSameWidthCommand();
      void MakeSameHeightCommand();
      void MakeSameUniformCommand();
   }

   public interface ISortedPreferences
   {
      int SortNodes { get; set; }
      int SortVirtualDevices { get; set; }
      int SortObjects { get; set; }
      int SortStateVariables { get; set; }
   }

   public interface ISpace
   {
      void MakeHorizontalSpacingEqualCommand();
      void IncreaseHorizontalSpacingCommand();
      void DecreaseHorizontalSpacingCommand();
      void ConcatenateHorizontalSpacingCommand();
      void MakeVerticalSpacingEqualCommand();
      void IncreaseVerticalSpacingCommand();
      void DecreaseVerticalSpacingCommand();
      void ConcatenateVerticalSpacingCommand();
   }

   public interface IStackOnEnd
   {
      bool IsStackedOnEnd { get; }
      Transform StackedOnEndTransform { get; }
      bool IsUsingArrayFrame { get; }
      System.Windows.Controls.Orientation ArrayFrameOrientation { get; }
   }

   /// <summary>
   /// Every AddRestriction overload returns a Guid identifying the new restriction, and
   /// RemoveRestriction takes that Guid back, so a caller must keep it to lift the restriction. The
   /// overloads accept a from and to mode, a condition with either side, or both sides with a
   /// condition. ActiveModes is a collection, so several modes can be active at once. StartNewTree
   /// begins a tree with a default mode and AppendToTree adds one under a named parent. Subscribe
   /// and Unsubscribe pair a handler with a mode.
   /// </summary>
   public interface IStateMachine
   {
      Guid AddRestriction(Enum from, Enum to);
      Guid AddRestriction(Enum from, RestrictionCondition condition, Enum to);
      Guid AddRestriction(RestrictionCondition condition, Enum to);
      Guid AddRestriction(Enum from, RestrictionCondition condition);
      void RemoveRestriction(Guid restrictionID);
      bool IsTransitionAllowed(Enum fromMode, Enum toMode);
      bool IsTransitionAllowed(Enum toMode);
      void ChangeMode(Enum toMode);
      bool IsInMode(Enum mode);
      ObservableCollection<Enum> ActiveModes { get; }

      void StartNewTree(Enum defaultMode);
      void AppendToTree(Enum defaultMode, Enum parent);
      void Subscribe(object handler, Enum mode);
      void Unsubscribe(object handler, Enum mode);
   }

   /// <summary>
   /// Carries both a uint ID and a uint Address, and settable double UnitMin, UnitMax and
   /// UnitValue; Enabled is read-only.
   /// </summary>
   public interface IStateVariable : IExposableVariable, INamedDesignation, IUniqueDesignation
   {
      uint Address { get; }
      double UnitMin { get; set; }
      double UnitMax { get; set; }
      double UnitValue { get; set; }
      bool Enabled { get; }
   }

   public interface ISubModeChangedMessage : IModeChangedMessage
   {
      /// <summary>
      /// ModesLeft and ModesEntered are HashSets, so a mode appears at most once in each.
      /// </summary>
      HashSet<Enum> ModesLeft { get; }
      HashSet<Enum> ModesEntered { get; }
   }

   public interface ISupportChildLabels
   {
      System.Windows.Point GetLabelPositions(ISurfaceObject child);
      double LabelWidth { get; }
      double RegionWidth { get; }
      Thickness RegionMargin { get; }
   }

   /// <summary>
   /// GetLocationOfChild returns a WPF point for an IContainerChild, the element type of Children.
   /// </summary>
   public interface ISupportChildSelection : ISelectable
   {
      System.Collections.Generic.IEnumerable<IContainerChild> Children { get; }
      SelectionFocus SelectionFocus { get; set; }
      System.Windows.Point GetLocationOfChild(IContainerChild child);
   }

   /// <summary>
   /// Writing has both a streaming XmlTextWriter form and an XElement form, but reading takes only
   /// an XElement.
   /// </summary>
   public interface ISupportLinqXml
   {
      void ToXml(System.Xml.XmlTextWriter w);
      System.Xml.Linq.XElement ToXml();
      void FromXml(System.Xml.Linq.XElement r);
   }

   /// <summary>
   /// LoadPreferences, SavePreferences and ResetPreferences report success as bool;
   /// DisableNetworking and EnableNetworking pair with the read-only NetworkingCurrentlyDisabled,
   /// which exposes the current state.
   /// </summary>
   public interface ISupportOptions
   {
      IPreferences Prefs { get; }
      bool LoadPreferences(bool initNetworkPrefDefaults);
      bool SavePreferences();
      bool ResetPreferences();
      void NetworkConfigChanged(object sender);
      void DisableNetworking();
      void EnableNetworking();
      bool NetworkingCurrentlyDisabled { get; }
   }

   public interface ISupportPanelsModel
   {
      List<string> MasterPanelIds { get; }
      void AddMasterControlPanel(IMasterControlPanelType panelType);
      void AddMasterMonitorPanel(IMasterControlPanelType panelType);
   }

   /// <summary>
   /// Uses the streaming XmlTextWriter and XmlTextReader pair in both directions, unlike
   /// ISupportLinqXml.
   /// </summary>
   public interface ISupportSchedulerIO
   {
      void ToXml(System.Xml.XmlTextWriter writer);
      void FromXml(System.Xml.XmlTextReader reader);
   }

   public interface ISyncChoices
   {
      bool SendSettings { get; set; }
      bool ReceiveSettings { get; set; }
      bool IncludePresets { get; set; }
      bool AlwaysAsk { get; set; }
      void Copy(ISyncChoices syncChoices);
   }

   /// <summary>
   /// Holds two separate sets of choices, one for file load and one for discovered devices, typed
   /// as the concrete SyncChoices rather than ISyncChoices; Copy takes another ISyncPreferences.
   /// </summary>
   public interface ISyncPreferences
   {
      SyncChoices FileLoad { get; set; }
      SyncChoices DiscoveredDevice { get; set; }
      void Copy(ISyncPreferences pref);
   }

   public interface ISystemFunctions
   {
      void CloseApp();
      void SaveAsFile();
      void LogoutMainForm();
      void SwitchUser();
   }

   public interface IThinkICan
   {
      bool CanAlign();
      bool CanAlignMultiple();
      bool CanCopy();
      bool CanPaste();
      bool CanCut();
      bool CanDelete();
      bool CanImportFromClipboard();
      bool CanClearAllParameters();
      bool CanReaddressControls();
      bool CanSize();
      bool CanSpace();
      bool CanOrder();
      bool CanGroupControls();
      bool CanUngroupControls();
      bool CanDuplicate();
      bool CanDuplicateSpecial();
      bool CanCopyVisual();
      bool CanPasteVisual();
      bool CanEditParameters();
      bool CanRemoveParameters();
   }

   /// <summary>
   /// Parent and Children both use ITreeViewItem, so items form a tree; Parent is settable while
   /// Children is get-only, so contents change through the collection itself.
   /// </summary>
   public interface ITreeViewItem : Caliburn.Micro.INotifyPropertyChangedEx, ICollectionViewSupport, IDragSource
   {
      ITreeViewItem Parent { get; set; }
      Caliburn.Micro.IObservableCollection<ITreeViewItem> Children { get; }
      string DisplayName { get; }
      bool IsSelected { get; set; }
      bool IsExpanded { get; set; }
   }

   public interface IUniqueDesignation
   {
      uint ID { get; }
   }

   /// <summary>
   /// The generic form constrains T to IEquatable&lt;T&gt;, so IDs can be compared through a typed
   /// Equals without boxing value types.
   /// </summary>
   public interface IUniqueDesignation<T> where T : IEquatable<T>
   {
      T ID { get; }
   }

   /// <summary>
   /// Adds its own streaming ToXml and FromXml pair, a ClassName and ProductName, and a
   /// VenueDataChanged call that takes no arguments.
   /// </summary>
   public interface IVenueDevice : IVenueItem, ICanBeExported
   {
      void VenueDataChanged();
      string ClassName { get; }
      string ProductName { get; }
      void ToXml(System.Xml.XmlTextWriter w);
      void FromXml(System.Xml.XmlTextReader r);
   }

   /// <summary>
   /// Keys are equatable and comparable to other keys, so they can serve in lookups and sorted
   /// order; VenueElementType and Value are read-only.
   /// </summary>
   public interface IVenueElementKey : ISupportLinqXml, IEquatable<IVenueElementKey>, IComparable<IVenueElementKey>
   {
      Type VenueElementType { get; }
      object Value { get; }
   }

   public interface IVenueInfo : ISupportLinqXml
   {
      Guid Id { get; }
   }

   /// <summary>
   /// Entries are keyed by Guid; ContainsInfo lets a caller check before GetVenueInfo or
   /// RemoveVenueInfo, and the store itself can be written to and read from XML.
   /// </summary>
   public interface IVenueInfoStore : ISupportLinqXml
   {
      bool ContainsInfo(Guid id);
      int Count { get; }
      IVenueInfo GetVenueInfo(Guid id);

      void AddVenueInfo(Guid id, IVenueInfo newData);
      void RemoveVenueInfo(Guid id);
      void Clear();
   }

   /// <summary>
   /// Parent has a setter and there is a separate SetParentBackDoor method, with ParentChanged
   /// declared alongside; Path, ParentPath and FolderPath are read-only strings.
   /// </summary>
   public interface IVenueItem : ISimpleVenueItem, INameable, IDisposable, ICanBeExported
   {
      System.Drawing.Image ItemImage { get; }
      event ParentChangedHandler ParentChanged;
      string Path { get; }
      string ParentPath { get; }
      string FolderPath { get; }
      IVenueItem Parent { get; set; }
      void SetParentBackDoor(IVenueItem parent);
   }

   public interface IVenueModel
   {
      /// <summary>
      /// containerName defaults to a single backslash and location to null, so a bare call passes
      /// only productInfo.
      /// </summary>
      IVenueDevice InsertDevice(IProductInfo productInfo, string containerName = @"\", System.Drawing.Point? location = null);
      void MoveToContainer(IVenueElementKey itemKey, IVenueElementKey parentKey, System.Drawing.Point position);
      INodeCollection AddContainer(DeviceContainerType type, IVenueElementKey key = null);
      void Remove(IVenueElementKey key);

      ISimpleVenueItem Find(IVenueElementKey key);
      ISimpleVenueItem this[IVenueElementKey key]
      {
         get;
      }
   }

   public interface IVenueViewPrefs
   {
      bool RibbonMinimized { get; set; }
      bool TabletMode { get; set; }
      bool ResizeTabletDesktop { get; set; }
      bool KioskMode { get; set; }
      bool SystemView_DrawGrid { get; set; }
      bool SystemView_SnapToGrid { get; set; }
      System.Drawing.Size SystemView_GridSpacing { get; set; }
      System.Drawing.Size RoomDesign_GridSize { get; set; }
      bool VenueView_FindByAddress { get; set; }
      bool VenueView_FindMatchCase { get; set; }
      bool VenueView_ShowNames { get; set; }
      bool VenueView_ShowContainerNames { get; set; }
      bool VenueView_ShowRackArrayPositions { get; set; }
      bool VenueView_AutomaticZoomFitEnabled { get; set; }
   }

   /// <summary>
   /// Each of the eight Create overloads returns a view model type that has a matching Release
   /// overload, so anything made here has a way back through Release. The processing object
   /// overload needs a factory, grid, parent and own keys, undo store, event aggregator, location,
   /// colour and model, and processingObjectID defaults to null.
   /// </summary>
   public interface IViewModelFactory
   {
      Caliburn.Micro.Screen Create(SurfaceType type);
      IVenueObject Create(IVenueItem model);
      ICollectionViewModel Create(INodeCollection model);
      ISearchElement Create(ISearch surface);
      IZoomElement Create(IZoomSupport surface);
      IWayPointViewModel Create(IWayPoint model, IWireViewModel parent);
      IWireSegmentViewModel Create(IWireSegment model, IWireViewModel parent);
      IProcessingObjectViewModel Create(IWiringFactory factory, IGridInfo grid, Guid parentKey, Guid key, IViewModelUndoStore undoStore
            , Caliburn.Micro.IEventAggregator events, System.Windows.Point location, System.Windows.Media.Color backColor, IProcessingObject model
            , string processingObjectID = null);
      void Release(IVenueObject instance);
      void Release(Caliburn.Micro.Screen instance);
      void Release(ICollectionViewModel instance);
      void Release(ISearchElement surface);
      void Release(IZoomElement surface);
      void Release(IWayPointViewModel wayPoint);
      void Release(IWireSegmentViewModel wireSegment);
      void Release(IProcessingObjectViewModel processingObject);
   }

   /// <summary>
   /// All searches are generic over DependencyObject; the Try forms return a bool with the result
   /// in an out parameter, and TryFindFromPoint takes a reference element and a point within it.
   /// </summary>
   public interface IVisualTreeUtility
   {
      T FindChild<T>() where T : DependencyObject;
      T FindChild<T>(Func<T, bool> predicate) where T : DependencyObject;
      IEnumerable<T> FindChildren<T>(Func<T, bool> predicate) where T : DependencyObject;
      bool TryFindChild<T>(out T foundChild) where T : DependencyObject;
      bool TryFindChild<T>(Func<T, bool> predicate, out T foundChild) where T : DependencyObject;
      T TryFindFromPoint<T>(UIElement reference, System.Windows.Point point) where T : DependencyObject;
      T TryFindParent<T>() where T : DependencyObject;
      T TryFindParent<T>(Func<T, bool> predicate) where T : DependencyObject;
   }

   /// <summary>
   /// DockedTo returns the IWireDock it is attached to, and MergeInto takes another way point; Move
   /// shifts by a Vector offset rather than to an absolute location.
   /// </summary>
   public interface IWayPoint : Caliburn.Micro.INotifyPropertyChangedEx
   {
      System.Windows.Point Location { get; }
      void Move(Vector offset);
      IEnumerable<IWireSegment> AttachedSegments { get; }
      bool IsDocked { get; }
      IWireDock DockedTo();
      void MergeInto(IWayPoint pt);
   }

   /// <summary>
   /// WrapControlInContentPane and ExtractControlFromContentPane go in opposite directions between
   /// a WinForms control and a docking ContentPane.
   /// </summary>
   public interface IWinformsToWpfHelper
   {
      System.Windows.Forms.Control ExtractControlFromContentPane(ContentPane cp);
      ContentPane WrapControlInContentPane(System.Windows.Forms.Control content);
      ContentPane EnsureDockWindow(object view);
      void BindViewToViewModel(object content, ContentPane view);
   }

   public interface IWirable : ILowPriorityNotifier
   {
      ReadOnlyCollection<IConnector> Connectors { get; }
   }

   /// <summary>
   /// Dock returns Boolean, so a dock can turn a way point away; Occupied and Contains let callers
   /// check state before docking or undocking.
   /// </summary>
   public interface IWireDock : System.ComponentModel.INotifyPropertyChanged, IDisposable
   {
      System.Windows.Point Location { get; set; }
      DockTypes DockType { get; }

      bool Contains(IWayPoint wayPoint);
      void Move(Vector offset);
      Boolean Dock(IWayPoint wayPoint);
      void UnDock(IWayPoint wayPoint);
      Boolean Occupied { get; }
   }

   /// <summary>
   /// Exposes way points and segments as lists; MakeWireSegment takes two way points, so points are
   /// made before the segment joining them, and the events report additions, removals and moves.
   /// </summary>
   public interface IWireModel : Caliburn.Micro.INotifyPropertyChangedEx
   {
      IList<IWayPoint> WayPoints { get; }
      IList<IWireSegment> Segments { get; }

      Rect BoundingBox { get; }

      IWayPoint MakeWayPoint(System.Windows.Point location);
      IWireSegment MakeWireSegment(IWayPoint p1, IWayPoint p2);

      bool IsWireComplete { get; }
      void RemoveWayPoint(IWayPoint wayPoint);
      void RemoveSegment(IWireSegment segment);
      event WayPointEvent WayPointAdded;
      event WayPointEvent WayPointRemoved;
      event SegmentEvent SegmentAdded;
      event SegmentEvent SegmentRemoved;
      event WireMovedEvent WireMoved;
   }

   public interface IWirePieceViewModel : Caliburn.Micro.INotifyPropertyChangedEx, IDisposable
   {
      System.Windows.Size Size { get; }
   }

   /// <summary>
   /// A segment joins P1 and P2; AllSegmentsInWire and AllWayPointsInWire reach the rest of the
   /// wire from this one segment.
   /// </summary>
   public interface IWireSegment : Caliburn.Micro.INotifyPropertyChangedEx
   {
      IWayPoint P1 { get; }
      IWayPoint P2 { get; }
      System.Windows.Point MidPoint { get; }

      void Move(Vector offset);
      void Remove();
      IEnumerable<IWireSegment> AllSegmentsInWire();
      IEnumerable<IWayPoint> AllWayPointsInWire();
   }

   public interface IWireSegmentViewModel : IWirePieceViewModel
   {
      System.Windows.Point StartPoint { get; }
      System.Windows.Point EndPoint { get; }
      System.Windows.Point MidPoint { get; }
   }

   public interface IWireSurfaceViewModel : ISearch, Caliburn.Micro.IHandle<ProcessingObjectMessage>, IDepricatedClipboardCommands, Foundation.Interfaces.ISearchSupport, ISearchCollection, ISearchSettings, IHandleDrop
   {
      void AddWire(IWireModel wire);
      void RemoveWire(IWireModel wire);
      /// <summary>
      /// Takes the segment to split and the point where the split happens.
      /// </summary>
      void SplitTheWire(IWireSegment wire, System.Windows.Point pointOfSplit);
      IWiringFactory WireFactory { get; }
      bool NoDiagonals { get; }
   }

   public interface IWireViewModel : ISurfaceObject, IMovable, IParentSelectable
   {
      Caliburn.Micro.IObservableCollection<IWayPointViewModel> WayPoints { get; }
      Caliburn.Micro.IObservableCollection<IWireSegmentViewModel> Segments { get; }
      IGridInfo GridInfo { get; }
      System.Windows.Media.Brush Brush { get; }
      Boolean IsWireComplete { get; }
   }

   public interface IWiringChangeBroadcaster
   {
      event WireCreationEvent WireCreated;
      event WireRemovingEvent WireRemoving;
   }

   /// <summary>
   /// Inherits WireCreated and WireRemoving from IWiringChangeBroadcaster; beginning and ending
   /// docks come from separate methods, each taking a location.
   /// </summary>
   public interface IWiringFactory : IWiringChangeBroadcaster
   {
      IWireModel MakeWire();
      IWireDock MakeBeginningWireDock(System.Windows.Point location);
      IWireDock MakeEndingWireDock(System.Windows.Point location);
   }

   public interface IWiringObject : ISurfaceObject, ISelectable, IMovable
   {
      void ApplyOffset(Vector Offset);
      IWireSurfaceViewModel Parent { get; set; }
   }

   public interface IXmlSupport
   {
      void ToXml(System.Xml.XmlTextWriter w);
      void FromXml(System.Xml.XmlTextReader r, XmlArgs args);
   }

   /// <summary>
   /// Scale is settable, while MinimumZoom and MaximumZoom are read-only doubles bounding the zoom
   /// range.
   /// </summary>
   public interface IZoomSupport
   {
      double Scale { get; set; }
      double MinimumZoom { get; }
      double MaximumZoom { get; }
   }

   /// <summary>
   /// Takes a ushort node address, the same type as INodeAggregator.GetNewNodeAddress.
   /// </summary>
   public delegate bool IsNodeLocked(ushort node);
   public delegate void ItemAddedDelegate(IVenueItem item, int column, int row);
   /// <summary>
   /// Arguments come as the previous column and row first, then the new column and row.
   /// </summary>
   public delegate void ItemMovedDelegate(int previousColumn, int previousRow, int newColumn, int newRow);
   public delegate void ItemRemovedDelegate(IVenueItem item, int column, int row);
}
