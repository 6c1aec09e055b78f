using System;
using System.Windows;
using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// The program's start: one event aggregator, the main view model and its window, each view
    /// joined to its view model; closing the window goes through the exit command.
    /// </summary>
    public static class App
    {
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            MainViewModel main = new MainViewModel(new EventAggregator());
            MainView window = new MainView();
            ViewModelBinder.Bind(main.FilterParams, window.FilterParams, null);
            ViewModelBinder.Bind(main.Devices, window.Devices, null);
            ViewModelBinder.Bind(main.Dashboard, window.Dashboard, null);
            window.Closing += (sender, e) => e.Cancel = !main.Exit(() => new Views.CloseNagView { Owner = window }.ShowDialog() == true);
            application.Run(window);
        }
    }
}
