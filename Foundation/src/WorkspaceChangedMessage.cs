/*
 * Carries one screen, given to the constructor and read-only afterwards, as the payload of a
 * workspace message.
 */
using Caliburn.Micro;
using Foundation.Interfaces;

namespace Foundation
{
    public class WorkspaceChangedMessage
    {
        public IScreen Workspace { get; private set; }

        public WorkspaceChangedMessage(IScreen workspace)
        {
            Workspace = workspace;
        }
    }
}
