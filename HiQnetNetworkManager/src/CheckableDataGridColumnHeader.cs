/*
 * Column header that adds a nullable IsChecked dependency property, so styles and bindings can
 * drive a three-state check (true, false, null) on the header.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace HiQnetNetworkManager
{
    public class CheckableDataGridColumnHeader : DataGridColumnHeader
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckableDataGridColumnHeader));

        public bool? IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
    }
}
