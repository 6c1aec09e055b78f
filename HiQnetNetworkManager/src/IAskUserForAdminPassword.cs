namespace HiQnetNetworkManager
{
    /// <summary>
    /// Exposes method that is called if some action fails because user not logged in.
    /// But if the user enters a valid user name and password, we will log the user in 
    /// and retry the action.
    /// </summary>
    public interface IAskUserForAdminPassword
    {
        /// <summary>
        /// Ask user for admin password so user can log in.
        /// </summary>
        /// <param name="adminPassword">Output - the admin password that the user entered, if user logged on successfully</param>
        bool AskUserForAdminPassword( out string adminPassword );
    }
}
