/*
 * Modal dialog that copies each change to the typed password into its AdminPasswordViewModel data
 * context, and closes with a true dialog result when OK is clicked.
 */
using System.Windows;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Interaction logic for AdminPasswordView.xaml
    /// </summary>
    public partial class AdminPasswordView : Window
    {
        /// <summary>
        /// constructor
        /// </summary>
        public AdminPasswordView()
        {
            InitializeComponent();
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        private void AdminPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            AdminPasswordViewModel model = this.DataContext as AdminPasswordViewModel;
            if (model != null)
            {
                model.AdminPassword = this.AdminPassword.Password;
            }
        }

    }

}
