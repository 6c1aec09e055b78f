namespace Foundation.Interfaces
{
    /// <summary>
    /// A venue device reachable by HiQnet address.
    /// </summary>
    public interface IAddressableDevice : IVenueDevice
    {
        // HiQnet address
        ushort Address { get; }

        // Whether the device is online
        bool Online { get; }

        // Whether the locate button has been pressed
        bool IsLocateOn {get;}

        // Whether the HiQ.net Clip status is set
        bool Clipped { get;}

        /// <summary>
        /// Only member here with a setter.
        /// </summary>
        bool IsMatched { get; set; }
    }
}
