/*
 * Code-behind for the device grid. It lets a fixed set of columns start editing on a single click,
 * commits the whole row when a cell edit is committed, and makes a click on a descending column
 * clear the sort. The view model asks for filter refreshes through a callback registered at load.
 * These refreshes are throttled by a two-second idle timer and skipped while a cell is being
 * edited. The collection view source filter defers to the view model's device status filter, and
 * the view prompts for the admin password with a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

namespace HiQnetNetworkManager
{
    /// <summary>
    /// Interaction logic for DevicesView.xaml
    /// </summary>
    public partial class DevicesView : UserControl, IAskUserForAdminPassword
    {
        /// <summary>
        /// Display indexes that OnCurrentCellChanged checks to decide which columns begin editing
        /// on a single click. They must match the grid's column order: if the device name column
        /// moves away from index 9, it no longer enters edit on click.
        /// </summary>
        private const int IPADDRESS_COL = 2;
        private const int SUBNETMASK_COL = 3;
        private const int DEFAULTGATEWAY_COL = 4;
        private const int HIQNETID_COL = 5;
        private const int DEVICENAME_COL = 9;

        /// <summary>
        /// Set while OnCellEditEnding calls CommitEdit, since committing the row raises
        /// CellEditEnding again; the flag turns that nested call into a no-op.
        /// </summary>
        private bool _inOnCellEditEnding = false;
        /// <summary>
        /// True from the start of a cell edit until its end; RefreshCollectionViewSource skips the
        /// refresh while it is set.
        /// </summary>
        private bool _inCellEdit = false;
        /// <summary>
        /// Non-null only while a throttled refresh is pending; RefreshFilter refreshes at once only
        /// when this is null.
        /// </summary>
        private DispatcherTimer _collectionViewSourceRefreshTimer = null;
        /// <summary>
        /// Records that a refresh was requested since the last one ran.
        /// </summary>
        private bool _refreshCollectionViewSource = false;

        /// <summary>
        /// constructor
        /// </summary>
        public DevicesView()
        {
            InitializeComponent();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            DevicesViewModel model = this.DataContext as DevicesViewModel;
            if (model != null)
            {
                // The callback is registered only if the data context is already a
                // DevicesViewModel when the view loads.
                model.RegisterRefreshFilter(this.RefreshFilter);
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // Stopping the timer on unload keeps a pending tick from touching the grid after it
            // leaves the visual tree.
            if (this._collectionViewSourceRefreshTimer != null)
            {
                this._collectionViewSourceRefreshTimer.Stop();
                this._collectionViewSourceRefreshTimer = null;
            }
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the editable columns enter the edit mode.
                if (this._grid.CurrentCell.IsValid)
                {
                    // Listed columns break out of the switch and reach BeginEdit; any other column
                    // returns without starting an edit.
                    switch (this._grid.CurrentCell.Column.DisplayIndex)
                    {
                        case IPADDRESS_COL: // IPAddress (Not used)
                            break;
                        case SUBNETMASK_COL: // Subnet mask (Not used)
                            break;
                        case DEFAULTGATEWAY_COL: // DefaultGateway (Not used)
                            break;
                        case HIQNETID_COL: // A2B Address
                            break;
                        case DEVICENAME_COL: // DeviceName
                            break;
                        default:
                            return;
                    }

                    // BeginEdit starts editing of the current cell.
                    this._grid.BeginEdit();
                }
            }
            catch (Exception)
            {
                // Do not worry about exceptions here.  This event handler allows editing
                // to occur when a single click is registered (in addition to the
                // normal, double-click is required).
            }
        }

        private void OnTemplateColumnLoaded(object sender, RoutedEventArgs e)
        {
            Grid grid = sender as Grid;
            if (grid != null)
            {
                // Focuses the first child of the template cell's panel as it loads, so the editor
                // takes keystrokes at once.
                grid.Children[0].Focus();
            }
        }

        private void OnTemplateColumnGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null && !string.IsNullOrEmpty(textBox.Text))
            {
                // Selecting all lets typing replace the current value; empty text needs no
                // selection.
                textBox.SelectAll();
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DevicesViewModel model = this.DataContext as DevicesViewModel;
            if (model != null)
            {
                // The model receives the grid's SelectedItems list on every selection change.
                model.SelectedItems = this._grid.SelectedItems;

                // Invoke the HiQnet I/O asynchronously to avoid perturbing the display update response speed.
                this.Dispatcher.BeginInvoke(new InvokeCheckUserUnlockedDelegate(this.InvokeCheckUserUnlocked), new object[] { model });
            }
        }

        /// <summary>
        /// Matches InvokeCheckUserUnlocked so it can be queued through Dispatcher.BeginInvoke with
        /// the model as its one argument.
        /// </summary>
        private delegate void InvokeCheckUserUnlockedDelegate(DevicesViewModel devicesViewModel);

        private void InvokeCheckUserUnlocked(DevicesViewModel devicesViewModel)
        {
            // If not user unlocked, they have to use the Configure Device dialog box to log in.
            if (devicesViewModel.CheckUserUnlocked(this))
            {
                // The view passes itself as IAskUserForAdminPassword so the model can prompt
                // through AskUserForAdminPassword; when the check returns true, the pending row
                // edit is cancelled.
                this._grid.CancelEdit(DataGridEditingUnit.Row);
            }
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Cleared for commit and cancel alike, before the recursion guard, so throttled
            // refreshes can run again.
            this._inCellEdit = false;

            // Avoid recursive call.
            if (!this._inOnCellEditEnding)
            {
                // Only Commit is handled; a cancelled edit falls through with no action.
                switch (e.EditAction)
                {
                    case DataGridEditAction.Commit:
                        {
                            try
                            {
                                this._inOnCellEditEnding = true;

                                DataGrid dataGrid = sender as DataGrid;

                                if (dataGrid != null)
                                {
                                    // Promotes the cell commit to a row commit so the whole row's
                                    // edits reach the bound item; this re-raises CellEditEnding,
                                    // which the guard ignores.
                                    dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
                                }
                            }
                            finally
                            {
                                // Reset in finally so a throwing commit does not leave later edit
                                // endings ignored.
                                this._inOnCellEditEnding = false;
                            }

                            break;
                        }
                }
            }
        }

        private void OnCellEditBeginning(object sender, DataGridBeginningEditEventArgs e)
        {
            this._inCellEdit = true;
        }

        private void OnSorting(object sender, DataGridSortingEventArgs e)
        {
            // A column with no direction, or an ascending one, is left to the grid's default
            // sorting.
            if (e.Column.SortDirection != null)
            {
                switch (e.Column.SortDirection.Value)
                {
                    case ListSortDirection.Ascending:
                        break;
                    case ListSortDirection.Descending:
                        // Clearing the arrow and every sort description, then marking the event
                        // handled, stops the grid from re-sorting. The cycle is ascending,
                        // descending, unsorted, and sorts on other columns are dropped too.
                        e.Column.SortDirection = null;
                        this._grid.Items.SortDescriptions.Clear();
                        e.Handled = true;
                        break;
                }
            }
        }

        private void RefreshFilter()
        {
            // Setup the timer to refresh the filter after a time period to inhibit
            // frequent refreshes (which cause user actions to abort: the datagrid
            // will take care of the refresh on cell edit commit).
            this._refreshCollectionViewSource = true;

            // The first call refreshes at once and starts a 2 s timer. Calls within those 2 s only
            // set the flag; the tick refreshes once and removes the timer, so a burst of ten calls
            // gives at most two refreshes.
            if (this._collectionViewSourceRefreshTimer == null)
            {
                this.RefreshCollectionViewSource(this, new EventArgs());
                // ApplicationIdle priority delays the tick until the dispatcher has no
                // higher-priority work queued.
                this._collectionViewSourceRefreshTimer = new DispatcherTimer(TimeSpan.FromSeconds(2.0), DispatcherPriority.ApplicationIdle, this.RefreshCollectionViewSource, Dispatcher.CurrentDispatcher);
                this._collectionViewSourceRefreshTimer.Start();
            }
        }

        private void RefreshCollectionViewSource(object sender, EventArgs args)
        {
            // Do not perturb the different view if input is pending.
            if (this._refreshCollectionViewSource && !this._inCellEdit)
            {
                try
                {
                    // In case of pending cell edit, terminate it. Otherwise,
                    // updating the view source will fail (since not supported
                    // during editing).
                    this._grid.CancelEdit(DataGridEditingUnit.Row);

                    // If the resource keyed cvs is not found, no refresh happens; Refresh re-runs
                    // DeviceStatusFilter on each item.
                    CollectionViewSource collectionViewSource = this.TryFindResource("cvs") as CollectionViewSource;
                    if (collectionViewSource != null)
                    {
                        collectionViewSource.View.Refresh();
                    }
                }
                catch (Exception)
                {

                }
            }

            // The timer is removed after its first tick even when the refresh was skipped for an
            // active edit. Because the flag is also cleared, a skipped refresh waits for the next
            // RefreshFilter call.
            if (this._collectionViewSourceRefreshTimer != null)
            {
                this._collectionViewSourceRefreshTimer.Stop();
                this._collectionViewSourceRefreshTimer = null;
            }

            this._refreshCollectionViewSource = false;
        }

        private void DeviceStatusFilter(object sender, FilterEventArgs e)
        {
            DevicesViewModel model = this.DataContext as DevicesViewModel;
            if (model != null)
            {
                // The view model decides visibility per item; with no view model attached, every
                // item passes.
                e.Accepted = model.PassesDeviceStatusFilter(e.Item);
            }
            else
            {
                e.Accepted = true;
            }
        }

        /// <summary>
        /// Shows a fresh password dialog modally. It returns true with the typed password only when
        /// the dialog closed with a true result; otherwise it returns false with an empty string.
        /// </summary>
        public bool AskUserForAdminPassword(out string adminPassword)
        {
            AdminPasswordView adminPasswordView = new AdminPasswordView();
            AdminPasswordViewModel adminPasswordViewModel = new AdminPasswordViewModel();

            adminPasswordView.DataContext = adminPasswordViewModel;
            adminPassword = string.Empty;

            // GetValueOrDefault turns a null result, such as closing the window without OK, into
            // false.
            if (adminPasswordView.ShowDialog().GetValueOrDefault())
            {
                adminPassword = adminPasswordViewModel.AdminPassword;

                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
