using System;
using System.Collections.ObjectModel;

namespace Foundation.Interfaces
{
    /// <summary>
    /// A connection point on a wirable parent that attaches to other connectors.
    /// </summary>
    public interface IConnector : ILowPriorityNotifier
    {
        ConnectorDirection Direction { get; }
        IWirable Parent { get; }
        bool HasParent { get; }
        UInt32 Index { get; }

        /// <summary>
        /// Check IsAttachmentValid first so no invalid link is created.
        /// </summary>
        void CreateAttachment(IConnector otherConnector);

        // Used to determine whether a connector attachmenet is valid for this connecter.
        bool IsAttachmentValid(IConnector otherConnector);

        // Returned when connector is attached to this connector, or 
        // another connector that's attached to this connector.
        Boolean IsValid { get; }
        /// <summary>
        /// Undoes an attachment made by CreateAttachment.
        /// </summary>
        void BreakAttachment(IConnector otherConnector);

        /// <summary>
        /// Read-only view; change attachments only through create and break.
        /// </summary>
        ReadOnlyCollection<IConnector> AttachedConnectors { get; }

        // Similar to the standard WPF tag property, but for instantiating the 
        // connector with temporary data.
        Object CompilerTag { get; }
    }
}
