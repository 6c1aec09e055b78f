/*********
 * This message is empty and simply used to publish a messaging indicating that revert edits has been requested
 **********/


namespace HiQnetNetworkManager
{
    /// <summary>
    /// Carries no data. The dashboard's RevertEdits action publishes it.
    /// </summary>
    public class RevertEditsMessage
    {
        public RevertEditsMessage() { }
    }

    /// <summary>
    /// ApplyAndExit publishes this immediately before ExitMessage.
    /// </summary>
    public class ApplyEditsMessage
    {
        public ApplyEditsMessage() { }
    }

    public class ExitMessage
    {
        public ExitMessage() { }
    }

    public class AppShutdownMessage
    {
        public AppShutdownMessage() { }
    }
}
