/*
 * Base mode-change message that carries the calling mode as any enum value.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IModeChangedMessage
    {
        Enum CallingMode { get; }
    }
}
