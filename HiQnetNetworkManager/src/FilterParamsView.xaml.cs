using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Interaction logic for FilterParamsView.xaml
    /// </summary>
    public partial class FilterParamsView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FilterParamsView()
        {
            // The buttons bind to FilterParamsViewModel methods of the same names by
            // Caliburn.Micro convention.
            InitializeComponent();
        }
    }
}
