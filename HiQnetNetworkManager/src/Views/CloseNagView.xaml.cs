using System.Windows;

namespace HiQnetNetworkManager.Views
{
    /// <summary>
    /// Interaction logic for CloseNagView.xaml
    /// </summary>
    public partial class CloseNagView : Window
    {
        /// <summary>
        /// constructor
        /// </summary>
        public CloseNagView()
        {
            // OK returns true from ShowDialog; Cancel or closing the window returns false.
            InitializeComponent();
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

    }

}
