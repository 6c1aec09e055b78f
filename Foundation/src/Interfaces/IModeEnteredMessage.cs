/*
 * Mode-entered message that also carries the set of modes left.
 */
using System;
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public interface IModeEnteredMessage : IModeChangedMessage
    {
        HashSet<Enum> ModesLeft { get; }
    }
}
