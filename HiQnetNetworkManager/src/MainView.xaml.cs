using System.Windows;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// The main window: the filter bar, the devices grid and the dashboard.
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
