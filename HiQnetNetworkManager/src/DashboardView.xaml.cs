using System.Windows;
using System.Windows.Controls;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Interaction logic for DashboardView.xaml
    /// </summary>
    public partial class DashboardView : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DashboardView()
        {
            // The buttons bind to view-model methods of the same names by Caliburn.Micro
            // convention.
            InitializeComponent();
        }
    }
}
