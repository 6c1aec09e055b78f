/*
 * Settable preferences for HiQnet strings: visibility, serial connection, hex display, a
 * controller template, byte prefix and separator strings, a value placeholder switch and a UInt16
 * source address.
 */
using System;

namespace Foundation.Interfaces
{
    public interface IHiQnetStringPreferences
    {
        Boolean EnableHiQnetStringVisibility { get; set; }
        Boolean SerialConnection { get; set; }
        Boolean DisplayMessageInHex { get; set; }
        String ControllerTemplate { get; set; }
        String BytePrefix { get; set; }
        String ByteSeparator { get; set; }
        Boolean ValuePlaceholder { get; set; }
        UInt16 SourceAddress { get; set; }
    }
}
