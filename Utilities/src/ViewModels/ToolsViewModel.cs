/*
 * Drives the tools commands. Each tool form is created on first use, shown in the dock manager and
 * kept until it closes; the event log is handed to a separate displayer. The four Can* properties
 * are true only while the node aggregator reports at least one venue device. Element add and
 * remove events re-notify them when the count reaches 1 or 0, and open forms are closed at 0.
 * Workspace-change messages decide whether the properties grid pane is shown. A closed or disposed
 * form is released to the form factory and its field reset to null, so the next Show builds a new
 * one.
 */
using System;
using Caliburn.Micro;
using Foundation;
using Foundation.Interfaces;
using Foundation.Interfaces.Factories;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;

namespace Utilities.ViewModels
{
    using System.Windows.Forms;

    public class ToolsViewModel : PropertyChangedBase, IToolsViewModel, IHandle<WorkspaceChangedMessage>, IDisposable
    {
        private readonly IStateMachine _stateMachine;
        private readonly IDockAwareFormManager _dockAwareFormManager;
        private readonly IFormFactory _formFactory;
        private readonly IRibbonComposer _ribbonComposer;
        private readonly ILogicRuleHelper _logicRuleHelper;
        private readonly IEventAggregator _events;
        private readonly IPropertiesGrid _propertiesGridViewModel;
        private readonly INodeAggregator _nodeAggregator;
        private readonly IDisplayEventLog _displayEventLog;
        
        /// <summary>
        /// Each field is null until its tool is first shown and is set back to null by DisposeForm;
        /// IsToolsForm compares workspaces against these instances.
        /// </summary>
        private LegacyScreen _accessControlForm;
        private LegacyScreen _schedulerForm;
        private LegacyScreen _logicRuleForm;
        private LegacyScreen _venueRecallForm;
        /// <summary>
        /// Handle reads this flag first and overwrites it last, so on each message it describes the
        /// previous workspace.
        /// </summary>
        private bool _isPreviousSurfaceIsTooltype; // set it true if any tool form is active while Workspace Changed
        
        public ToolsViewModel(IEventAggregator events,
            IStateMachine stateMachine, 
            IDockAwareFormManager dockAwareFormManager,
            IFormFactory formFactory,
            IRibbonComposer ribbonComposer,
            ILogicRuleHelper logicRuleHelper,
            IPropertiesGrid propertiesGridViewModel,
            INodeAggregator nodeAggregator,
            IDisplayEventLog displayEventLog)
        {
            // Any missing dependency throws ArgumentException before anything is subscribed or
            // registered.
            if (events == null || stateMachine == null || dockAwareFormManager == null || formFactory == null || ribbonComposer == null || logicRuleHelper == null || displayEventLog == null || propertiesGridViewModel == null || nodeAggregator == null)
            {
                throw new ArgumentException("ToolsViewModel constructor");
            }

            _events = events;
            // Subscribing routes WorkspaceChangedMessage to Handle.
            _events.Subscribe(this);

            _stateMachine = stateMachine;
            _dockAwareFormManager = dockAwareFormManager;
            _formFactory = formFactory;
            _logicRuleHelper = logicRuleHelper;
            _ribbonComposer = ribbonComposer;
            _ribbonComposer.Add(this);
            _propertiesGridViewModel = propertiesGridViewModel;
            _nodeAggregator = nodeAggregator;
            _displayEventLog = displayEventLog;
            // Device-count changes are observed only when the aggregator also implements
            // INodeEvents; otherwise the Can* properties are never re-notified.
            if (_nodeAggregator is INodeEvents)
            {
                var n = _nodeAggregator as INodeEvents;
                n.ElementAdded += OnElementAdded;
                n.ElementRemoved += OnElementRemoved;
            }
        }

        public void ShowScheduler()
        {
            // Scheduler and logic rules open as floating windows, with their pane options menu
            // emptied.
            DisplayFormForTool(ref _schedulerForm, Tools.Scheduler, true, true);
        }

        public void ShowLogicRules()
        {
            // Captured before the call, because DisplayFormForTool fills the field. The rule
            // wizard then runs only when the form is newly created, not when an existing one is
            // shown again.
            var newWidow = _logicRuleForm == null;
            DisplayFormForTool(ref _logicRuleForm, Tools.LogicRules, true, true);
            if (newWidow)
            {
                _logicRuleHelper.RunRuleWizard(_logicRuleForm);
            }
        }

        public void ShowAccessControl()
        {
            // Access control and venue recall open as document windows and keep the default pane
            // menu.
            DisplayFormForTool(ref _accessControlForm, Tools.AccessControl);
        }

        public void ShowVenueRecalls()
        {
            DisplayFormForTool(ref _venueRecallForm, Tools.VenueRecall);
        }

        public void ShowEventLog()
        {
            // The event log is not tracked here and is not released in Dispose.
            _displayEventLog.Display(_dockAwareFormManager);
        }

        /// <summary>
        /// The properties grid is shown for any non-tool workspace. For a tool form it stays
        /// visible only when the previous workspace was not a tool form and the pane sits in the
        /// document or floating location. For example, switching from the scheduler to the logic
        /// rules form hides the grid, and so does a repeated message for the same tool form.
        /// </summary>
        public void Handle(WorkspaceChangedMessage message)
        {
            var isToolsForm = false;
            ContentPane contentPane = null;
            var isVisible = false;

            // A workspace that is not a WinForms Control counts as a non-tool workspace, so the
            // grid is shown.
            if (message.Workspace is Control)
            {
                isToolsForm = IsToolsForm(message.Workspace as Control);
                contentPane = _dockAwareFormManager.Find(message.Workspace as Control);
            }

            if (isToolsForm)
            {
                if (_isPreviousSurfaceIsTooltype == false && contentPane != null && (contentPane.PaneLocation == PaneLocation.Document || contentPane.PaneLocation == PaneLocation.Floating))
                {
                    isVisible = true;
                }
            }
            else
            {
                isVisible = true;
            }
            UpdatePropertiesWindowVisibility(isVisible);            
            // Stored after the visibility update, so the next message is compared with this one.
            _isPreviousSurfaceIsTooltype = isToolsForm;
        }

        public void Dispose()
        {
            DisposeForm(ref _schedulerForm);
            DisposeForm(ref _accessControlForm);
            DisposeForm(ref _logicRuleForm);
            DisposeForm(ref _venueRecallForm);

            // Detaching the handlers stops the aggregator's events from keeping this instance
            // alive.
            if (_nodeAggregator != null && _nodeAggregator is INodeEvents)
            {
                var n = _nodeAggregator as INodeEvents;
                n.ElementAdded -= OnElementAdded;
                n.ElementRemoved -= OnElementRemoved;
            }
        }

        /// <summary>
        /// All four Can* getters share one rule, which is why the node handlers always notify all
        /// four together.
        /// </summary>
        public bool CanShowScheduler
        {
            get { return CanEnableToolsButtons(); }
        }

        public bool CanShowAccessControl
        {
            get { return CanEnableToolsButtons(); }
        }

        public bool CanShowLogicRules
        {
            get { return CanEnableToolsButtons(); }
        }

        public bool CanShowVenueRecalls
        {
            get { return CanEnableToolsButtons(); }
        } 

        
        private bool CanEnableToolsButtons()
        {
            // Zero devices disables every tools button; one or more enables them all.
            return _nodeAggregator.VenueDeviceCount > 0;
        }
        private void OnElementAdded(IVenueItem venueItem)
        {
            // Notifies only when the count reads exactly 1, the first device; at 2 or more the
            // buttons are already enabled.
            if (_nodeAggregator.VenueDeviceCount == 1)
            {
                NotifyOfPropertyChange(() => CanShowAccessControl);
                NotifyOfPropertyChange(() => CanShowScheduler);
                NotifyOfPropertyChange(() => CanShowLogicRules);
                NotifyOfPropertyChange(() => CanShowVenueRecalls);
            }
        }

        private void OnElementRemoved(IVenueItem venueItem)
        {
            // While any device remains, nothing changes.
            if (CanEnableToolsButtons()) 
                return;

            //we just hit 0 nodes so disable the buttons
            NotifyOfPropertyChange(() => CanShowAccessControl);
            NotifyOfPropertyChange(() => CanShowScheduler);
            NotifyOfPropertyChange(() => CanShowLogicRules);
            NotifyOfPropertyChange(() => CanShowVenueRecalls);
            // With no device left, each open tool form is asked to close.
            if (_schedulerForm != null) _schedulerForm.TryClose();
            if (_accessControlForm != null) _accessControlForm.TryClose();
            if (_logicRuleForm != null) _logicRuleForm.TryClose();
            if (_venueRecallForm != null) _venueRecallForm.TryClose();
        }

        private bool IsToolsForm(Control control)
        {
            // Compares by reference, so only the instances currently held in the four fields
            // match.
            if (ReferenceEquals(control, _schedulerForm)
                || ReferenceEquals(control, _logicRuleForm)
                || ReferenceEquals(control, _accessControlForm)
                || ReferenceEquals(control, _venueRecallForm))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// On first use this creates, wires and shows the form; later calls only show the existing
        /// instance again. The ref parameter lets the new form land in the caller's field.
        /// </summary>
        private void DisplayFormForTool(ref LegacyScreen form, Tools tool, bool limitPaneContextMenu = false, bool isFloatingWindow = false)
        {
            if (form == null)
            {
                form = _formFactory.Create(tool) as LegacyScreen;

                // Lets FormClosed release the form and clear its field when it closes.
                form.Closed += new EventHandler(FormClosed);

                DisplayFormForTool(form, isFloatingWindow);

                // The state machine changes mode only when a form is created, not when it is shown
                // again.
                _stateMachine.ChangeMode(tool);

                if (limitPaneContextMenu)
                {
                    // Looked up after the form is shown; if no pane is found, the menu restriction
                    // is skipped.
                    var pane = _dockAwareFormManager.Find(form);
                    if (pane != null)
                    {
                        pane.OptionsMenuOpening += ToolsContentPaneOptionsMenuOpening;
                        // When the pane closes, both handlers are detached, so the pane no longer
                        // references this view model.
                        pane.Closed += UnRegisterPaneEvent;
                    }
                }
            }
            else
            {
                DisplayFormForTool(form, isFloatingWindow);
            }
        }

        private void DisplayFormForTool(LegacyScreen form, bool isFloatingWindow)
        {
            if (isFloatingWindow)
                _dockAwareFormManager.ShowFloatingWindow(form,null);
            else
                _dockAwareFormManager.ShowDocumentWindow(form,null);
        }

        private void FormClosed(object sender, EventArgs e)
        {
            // Matches the sender by reference against each field and releases only that form; any
            // other sender is ignored.
            if (sender == _accessControlForm)
                DisposeForm(ref _accessControlForm);
            else if (sender == _logicRuleForm)
                DisposeForm(ref _logicRuleForm);
            else if (sender == _schedulerForm)
                DisposeForm(ref _schedulerForm);
            else if (sender == _venueRecallForm)
                DisposeForm(ref _venueRecallForm);
        }

        /// <summary>
        /// Acts only when the grid view model is a ViewAware whose view is a ContentPane; otherwise
        /// visibility stays unchanged. Collapsed, unlike Hidden, takes no layout space.
        /// </summary>
        private void UpdatePropertiesWindowVisibility(bool isVisible = false)
        {
            var viewAware = _propertiesGridViewModel as ViewAware;
            if (viewAware == null)
                return;
            var view = viewAware.GetView() as ContentPane;
            if(view != null)
                view.Visibility = isVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void DisposeForm(ref LegacyScreen form)
        {
            if(form == null)
                return;
            // Unhooked before release, so a later Closed event from this instance no longer
            // reaches FormClosed.
            form.Closed -= FormClosed;
            _formFactory.Release(form);
            // Clearing the caller's field makes the next Show create a new form and stops
            // IsToolsForm from matching the old one.
            form = null;
        }

        private void ToolsContentPaneOptionsMenuOpening(object sender, PaneOptionsMenuOpeningEventArgs e)
        {
            var contentPane = sender as ContentPane;
            if (contentPane == null)
                return;

            // Removing every item leaves the tool pane's options menu empty.
            e.Items.Clear();
        }

        private void UnRegisterPaneEvent(object sender, System.Windows.RoutedEventArgs e)
        {
            var contentPane = sender as ContentPane;
            if (contentPane != null)
            {
                contentPane.OptionsMenuOpening -= ToolsContentPaneOptionsMenuOpening;
                contentPane.Closed -= UnRegisterPaneEvent;
            }
        }
    }
}
