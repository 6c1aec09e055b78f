/*********
 * This view model contains the admin password for an aggregate so that it can be shown on the UI.
 **********/

using System;
using Caliburn.Micro;

namespace HiQnetNetworkManager
{
    public class AdminPasswordViewModel : PropertyChangedBase
    {
        private string _adminPassword;

        public AdminPasswordViewModel() { }

        public string AdminPassword
        {
            get { return _adminPassword; }
            set
            {
                // Null to null is not a change, so no notification is raised.
                if(value == null && _adminPassword == null)
                    return;

                // Value to null also notifies, because Equals(null) is false.
                if (_adminPassword == null || !_adminPassword.Equals(value))
                {
                    _adminPassword = value;
                    NotifyOfPropertyChange(() => AdminPassword);
                }
            }
        }
    }
}
