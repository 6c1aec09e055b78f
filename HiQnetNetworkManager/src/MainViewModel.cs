using System;
using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// The main window's view model: it sets the workspace up and handles the exit command.
    /// </summary>
    public class MainViewModel
    {
        private readonly IEventAggregator _events;

        public MainViewModel(IEventAggregator events)
        {
            _events = events;
            ConfigureWorkspace();
        }

        public FilterParamsViewModel FilterParams { get; private set; }

        public DevicesViewModel Devices { get; private set; }

        public DashboardViewModel Dashboard { get; private set; }

        /// <summary>
        /// Creates the view models in the order their code needs: the filter view model
        /// initialises the driver, which the devices view model reads, and it answers the
        /// dashboard's populate request.
        /// </summary>
        public void ConfigureWorkspace()
        {
            FilterParams = new FilterParamsViewModel(_events);
            Devices = new DevicesViewModel(_events);
            Dashboard = new DashboardViewModel(_events);
        }

        /// <summary>
        /// The exit command handler: with unapplied edits it asks first, and a refusal keeps the
        /// program running. Returns true when it publishes ExitMessage.
        /// </summary>
        public bool Exit(Func<bool> confirmDiscardEdits)
        {
            if (Dashboard.IsDirty && !confirmDiscardEdits())
                return false;
            _events.Publish(new ExitMessage());
            return true;
        }
    }
}
