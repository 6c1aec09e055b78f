using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Threading;

using Caliburn.Micro;
using EventLog;
using TELTANEX.VALRIBEX.Networking;
using Microsoft.Win32;
using Utilities;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// This is ScreenActivate's ViewModel for FiltersView
    /// </summary>
    public class FilterParamsViewModel : 
        PropertyChangedBase, 
        ISynchronizeInvoke, 
        IHandle<AdapterListChangedMessage>, 
        IHandle<RescanNetworkMessage>, 
        IHandle<PopulateDashboardMessage>,
        IHandle<ExitMessage>,
        IHandle<AggregateIsDirtyChangedMessage>
    {
        /// <summary>
        /// Set once in the constructor after the null check; every publish and subscribe in this
        /// class goes through it.
        /// </summary>
        private IEventAggregator _events = null;
        /// <summary>
        /// Stays null if StartEventLog fails, in which case the first ShowEventLog call throws here
        /// and the catch swallows it.
        /// </summary>
        private EventLogPresenter _eventLog = null;
        private FilterParamsModel _model = new FilterParamsModel();
        /// <summary>
        /// Captured on the thread that constructs this view model, so BeginInvoke, Invoke and
        /// InvokeRequired all target that thread's dispatcher.
        /// </summary>
        private Dispatcher _myDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        /// <summary>
        /// Starts true because no edits exist before the first AggregateIsDirtyChangedMessage
        /// arrives.
        /// </summary>
        private bool _isAggregateClean = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="events"></param>
        [ImportingConstructor]
        public FilterParamsViewModel(IEventAggregator events)
            : base()
        {
            // A null aggregator would leave the subscription, the driver and every publish without
            // a target.
            if (events == null)
            {
                throw new ArgumentNullException("IEventAggregator must not be null");
            }

            //save
            _events = events;

            //pub/sub
            _events.Subscribe(this);

            // Initialize the HiQnet driver, assigning a random local HiQnet ID to the driver
            Random random = new Random();
            // Random.Next excludes the upper bound, so the ID falls in 60535 to 65533 and always
            // fits in a ushort.
            _model.LocalHiQnetID = (ushort)random.Next(60535, 65534);
            // The driver must be initialized before StartEventLog and PopulateIPAddressList,
            // because choosing an adapter calls RescanNetwork, which uses
            // NetworkMessagingDriver.Instance.
            NetworkMessagingDriver.Initialize(_events, _model.LocalHiQnetID);

            // The event log is started before the adapter list so its startup work runs before the
            // first rescan triggered by selecting an adapter.
            StartEventLog();

            // Populate the list of ip addresses which may be used to communicate to
            // the device network.
            PopulateIPAddressList();

        }

        /// <summary>
        /// Gets or sets the available IPAddress list of the PC.
        /// </summary>
        public BindableCollection<string> PCAdapterIPAddressList
        {
            get
            {
                return this._model.PCAdapterIPAddressList;
            }
        }

        /// <summary>
        /// Get or sets the IPAddress of the PC that the device network will be 
        /// conversing
        /// </summary>
        public string PCAdapterIPAddress
        {
            get
            {
                return this._model.PCAdapterIPAddress;
            }

            set
            {
                if (this._model.PCAdapterIPAddress != value)
                {
                    this._model.PCAdapterIPAddress = value;
                    NotifyOfPropertyChange(() => this.PCAdapterIPAddress);
                    // Any change of adapter, including to an empty string, shuts the driver down;
                    // a restart is only requested when the new value parses as an IP address.
                    RescanNetwork();
                }
            }
        }

        /// <summary>
        /// Gets or sets the device status filter list.
        /// </summary>
        public BindableCollection<string> DeviceStatusFilterList
        {
            get
            {
                return this._model.DeviceStatusFilterList;
            }
        }

        /// <summary>
        /// Gets or sets the status filter to be applied to the device list grid.
        /// </summary>
        public string DeviceStatusFilter
        {
            get
            {
                return this._model.DeviceStatusFilter;
            }

            set
            {
                if (this._model.DeviceStatusFilter != value)
                {
                    this._model.DeviceStatusFilter = value;
                    NotifyOfPropertyChange(() => this.DeviceStatusFilter);

                    DeviceStatusFilterMessage message = new DeviceStatusFilterMessage()
                    {
                        DeviceStatusFilter = this.DeviceStatusFilter
                    };

                    // The grid view applies the filter on receiving this message; this class only
                    // stores the selected value.
                    _events.Publish(message);
                }
            }
        }

        /// <summary>
        /// Gets or sets a flag that indicates that the edits have all been applied
        /// </summary>
        public bool IsAggregateClean
        {
            get
            {
                return this._isAggregateClean;
            }

            set
            {
                if (this._isAggregateClean != value)
                {
                    this._isAggregateClean = value;
                    NotifyOfPropertyChange(() => this.IsAggregateClean);
                }
            }
        }

        /// <summary>
        /// Shuts down the network messaging driver and sends a notification to restart it
        /// with the current PCAdapterIPAddress.
        /// </summary>
        public void RescanNetwork()
        {
            // Shutdown runs even when the address is invalid, so an empty adapter list leaves
            // networking stopped.
            NetworkMessagingDriver.Instance.Shutdown();

            IPAddress localIPAddress;

            if (this.PCAdapterIPAddress != null && 
                IPAddress.TryParse(this.PCAdapterIPAddress, out localIPAddress))
            {
                // The restart happens in Handle(RescanNetworkMessage), which this class also
                // subscribes to.
                _events.Publish(
                    new RescanNetworkMessage()
                    {
                        LocalHiQnetID = this._model.LocalHiQnetID,
                        LocalIPAddress = localIPAddress
                    });
            }
        }

        /// <summary>
        /// Exports the current device information into a CSV file
        /// </summary>
        public void Export()
        {
            //send save as location back to filters view
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "Untitled"; // Default file name

            dlg.DefaultExt = ".csv"; // Default file extension
            dlg.Filter = "Comma Separated Values (.csv)|*.csv"; // Filter files by extension

            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results
            if (result == true)
            {
                // The file is written by whichever subscriber handles SaveAsMessage; nothing is
                // written when the dialog is cancelled.
                this._events.Publish(new SaveAsMessage { Pathname = dlg.FileName });
            }
        }

        /// <summary>
        /// Shows help
        /// </summary>
        public void ShowHelp()
        {
            // Send a SaveAsMessage to generate a save as file.
            SaveAsMessage message = new SaveAsMessage()
            {
                Pathname = Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, "SaveAs.csv")
            };

            // The device list is saved to the common app data folder before the help file opens.
            this._events.Publish(message);

            // then show help
            System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + "\\HiQnet NetSetter Help.chm");
        }

        /// <summary>
        /// Shows the event log viewer
        /// </summary>
        public void ShowEventLog()
        {
            try
            {
                var viewer = EventLog.TeltaNexEventLogViewer.Instance;

                // Three states: already showing, previously initialized but hidden, or never
                // initialized. Initialize is only called in the last case.
                if (viewer.Visible)
                {
                    // attempt to bring it to the top
                    viewer.Activate();
                }
                else if (viewer.IsinitializeCalled)
                {
                    // it was once opened and maybe is hiding, 
                    // or had a new log specified by external code, such as HPS
                    // it must be reinitialized
                    viewer.Visible = true;
                    // attempt to bring it to the top
                    viewer.Activate();
                }
                else
                {
                    viewer.Initialize();

                    // Connects the presenter to the viewer's log control on the first open only.
                    _eventLog.LogView = viewer.LogViewCtrl;

                    // Sized 1024 by 768 only on first open; later opens keep the size the user
                    // left it at.
                    viewer.Size = new System.Drawing.Size(1024, 768);
                    viewer.Show();
                }
            }
            catch (Exception)
            {
                // Failures to show the event log viewer are ignored.
            }
        }

        /// <summary>
        /// Adds localTestData to the devicelist
        /// This is for debugging only.
        /// </summary>
        public void AddTestData()
        {
            _events.Publish(new PopulateTestDataMessage());
        }

        /// <summary>
        /// This is called by the event aggregator when an AdapterListChangeMessage
        /// is received.
        /// </summary>
        /// <param name="message">sent from the mainviewmodel</param>
        public void Handle(AdapterListChangedMessage message)
        {
            PopulateIPAddressList();
        }

        /// <summary>
        /// This is called by the event aggregator when a RescanNetworkMessage is received.
        /// </summary>
        /// <param name="message"></param>
        public void Handle(RescanNetworkMessage message)
        {
            // A rescan may arrive while the driver is running, so it is stopped before being
            // started again.
            if (NetworkMessagingDriver.Instance.NetworkingStarted)
            {
                NetworkMessagingDriver.Instance.Shutdown();
            }

            // Startup is queued on the UI dispatcher instead of being called here. The argument
            // array holds one element, the IPAddress[] that StartupDelegate expects.
            this._myDispatcher.BeginInvoke(new StartupDelegate(NetworkMessagingDriver.Instance.Startup), new[] { new[] { message.LocalIPAddress } });
        }

        /// <summary>
        /// Rescans the device network.
        /// </summary>
        /// <param name="message">Sent by the MainViewModel.ConfigureWorkspace</param>
        public void Handle(PopulateDashboardMessage message)
        {
            IPAddress localIPAddress;

            // An empty or unparsable adapter address means no dashboard info is published.
            if (IPAddress.TryParse(this.PCAdapterIPAddress, out localIPAddress))
            {
                _events.Publish(
                    new DashboardInfoMessage() 
                    { 
                        Info = new RescanNetworkMessage()
                        {
                            LocalHiQnetID = this._model.LocalHiQnetID,
                            LocalIPAddress = localIPAddress
                        }
                    });
            }
        }

        /// <summary>
        /// Called when an Exit ( Application) is processed.
        /// </summary>
        /// <param name="message">Sent by the ExitCommandMessageHandler</param>
        public void Handle(ExitMessage message)
        {
            // attempt to shut things down at a low priority
            this._myDispatcher.BeginInvokeShutdown(DispatcherPriority.ApplicationIdle);
        }

        /// <summary>
        /// This method compares the list of available in ipaddress with the one currently
        /// in the model (PCAdapterIPAddressList).
        /// If the lists differ, then the model list is updated.
        /// </summary>
        private void PopulateIPAddressList()
        {
            // The list is updated in place, removals first and then additions, so bound controls
            // keep the same collection and existing entries keep their order.
            List<string> ipaddresses = this.MakeIPAddressList();
            List<string> removeList = this.MakeRemoveList(ipaddresses);

            foreach (var ipaddr in removeList)
            {
                this.PCAdapterIPAddressList.Remove(ipaddr);
            }

            foreach (var ipaddr in ipaddresses)
            {
                if (!this.PCAdapterIPAddressList.Contains(ipaddr))
                {
                    this.PCAdapterIPAddressList.Add(ipaddr);
                }
            }

            // With no adapters the selection is set to empty, which triggers RescanNetwork and
            // stops the driver. A selection that is still present is left alone and causes no
            // rescan.
            if (this.PCAdapterIPAddressList.Count == 0)
            {
                this.PCAdapterIPAddress = string.Empty;
            }
            else if (!this.PCAdapterIPAddressList.Contains(this.PCAdapterIPAddress))
            {
                // Select the first item in the list by default.
                this.PCAdapterIPAddress = this.PCAdapterIPAddressList[0];
            }
        }

        /// <summary>
        /// Compare the given list to the current list in the PCAdapterIPAddressList.  
        /// Return a list of addresses to be removed from the 
        /// PCAdapterIPAddressList to make it agree with the given list.
        /// </summary>
        /// <param name="ipaddrs"></param>
        /// <returns></returns>
        private List<string> MakeRemoveList(List<string> ipaddrs)
        {
            List<string> removeList = new List<string>();
            foreach (var ipaddr in this.PCAdapterIPAddressList)
            {
                if ( !ipaddrs.Contains(ipaddr))
                {
                    removeList.Add(ipaddr);
                }
            }

            return removeList;
        }

        /// <summary>
        /// Returns a list of valid (IPAddresses are mapped to the PC.)
        /// </summary>
        /// <returns></returns>
        private List<string> MakeIPAddressList()
        {
            List<string> list = new List<string>();

            // Only interfaces whose NetInfo is TCPIPNetworkInfo contribute an address. Duplicates
            // are not removed here, but PopulateIPAddressList adds each address only once.
            foreach (NetworkInfoInterfaceData data in Router.GetNetworkInterfaceData())
            {
                TCPIPNetworkInfo info = data.NetInfo as TCPIPNetworkInfo;

                if (info != null)
                {
                    list.Add(info.IPAddr.ToString());
                }
            }

            return list;
        }

        /// <summary>
        /// Sets the app name, hooks shutdown cleanup, starts the log, creates the presenter, then
        /// starts the DB readers. Any failure aborts the remaining steps silently.
        /// </summary>
        private void StartEventLog()
        {
            try
            {
                // Order is important here.
                Foundation.TeltaNexStrings.APP_NAME = "HiQnet NetSetter";
                // The shutdown hook is attached before the log starts, so cleanup is registered
                // even if a later step throws.
                this._myDispatcher.ShutdownStarted += this._myDispatcher_ShutdownStarted;
                EventLog.TeltaNexLog.Start("NetworkManagerLog", System.Windows.Forms.Application.ProductVersion, null);
                EventLog.TeltaNexLog.SystemArchitectAddress = 0;   // should already be set to zero

                _eventLog = new EventLogPresenter();
                // Lets the log presenter marshal its calls to the UI thread through this object's
                // ISynchronizeInvoke members.
                _eventLog.Synchronizer = this as ISynchronizeInvoke;

                EventLog.TeltaNexLog.StartDBReaders();
            }
            catch (Exception)
            {

            }
        }

        private void _myDispatcher_ShutdownStarted(object sender, EventArgs e)
        {
            // The handler unsubscribes first so it can run only once.
            this._myDispatcher.ShutdownStarted -= this._myDispatcher_ShutdownStarted;

            try
            {
                // AppShutdownMessage goes out first, then the driver stops, then the log readers,
                // the viewer and the log. A failure partway through skips the remaining steps.
                _events.Publish(new AppShutdownMessage());

                NetworkMessagingDriver.Instance.Shutdown();

                EventLog.TeltaNexLog.StopDBReaders();
                EventLog.TeltaNexEventLogViewer.Instance.Close();
                EventLog.TeltaNexLog.Stop();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This method is required when implementing ISynchronizer.
        /// It is called by the EventLog to ensure it is executing on the proper thread.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            if (this._myDispatcher != null)
            {
                // Fire and forget: null is returned instead of an IAsyncResult, so callers cannot
                // wait on the result.
                this._myDispatcher.BeginInvoke(method, args);
            }

            return null;
        }

        /// <summary>
        /// EndInvoke is required by the ISynchronizeInvoke interface.
        /// This is NOT called.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public object EndInvoke(IAsyncResult result)
        {
            // There is never an IAsyncResult to wait on, because BeginInvoke always returns null.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invoke is required by the ISynchronizeInvoke interface.
        /// This is called on the UI Thread to process the Message
        /// from the active thread.
        /// </summary>
        /// <param name="method">MethodInfo subscribed to ReceivedMessage</param>
        /// <param name="args">The Message</param>
        /// <returns>void</returns>
        public object Invoke(Delegate method, object[] args)
        {
            if (_myDispatcher != null)
            {
                // Blocks until the dispatcher runs the delegate. The delegate's return value is
                // dropped, so this always returns null.
                _myDispatcher.Invoke(method, args);
            }

            return null;
        }

        /// <summary>
        /// InvokeRequired is required by the ISynchronizeInvoke interface.
        /// </summary>
        public bool InvokeRequired
        {
            get 
            {
                // False when there is no dispatcher, so callers then invoke directly on their own
                // thread.
                return (_myDispatcher != null && !_myDispatcher.CheckAccess());
            }
        }

        /// <summary>
        /// This method is called when an Aggregate is dirty.
        /// The IsAggregateClean is set to false.
        /// </summary>
        /// <param name="message"></param>
        public void Handle(AggregateIsDirtyChangedMessage message)
        {
            this.IsAggregateClean = !message.IsDirty;
        }

        delegate void StartupDelegate(IPAddress[] ipaddr);
    }
}
