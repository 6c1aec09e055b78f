using System;

namespace Foundation
{
    //
    // Summary:
    //     Enumerates the kind of measurement.  This is only used as a hint for the user
    //     interface.
    [Flags]
    public enum eSvUnits : uint
    {
        //
        // Summary:
        //     Unitless
        none = 0x0,
        //
        // Summary:
        //     decibels
        dB = 0x1,
        //
        // Summary:
        //     decibels relative to 1 mw
        dBO = 0x2,
        //
        // Summary:
        //     decibels relative SOL
        dBs = 0x4,
        //
        // Summary:
        //     decibels relative 1 v
        dBu = 0x8,
        //
        // Summary:
        //     decibels relative 1 mw terminated
        dBm = 0x10,
        //
        // Summary:
        //     decibels relative 1 v
        dBv = 0x20,
        //
        // Summary:
        //     decibels relative to digital full scaling
        dBFS = 0x40,
        //
        // Summary:
        //     decibels sound pressure level
        dBSPL = 0x80,
        //
        // Summary:
        //     feet
        ft = 0x200,
        //
        // Summary:
        //     hertz
        Hz = 0x100,
        //
        // Summary:
        //     meters
        m = 0x400,
        //
        // Summary:
        //     octaves
        oct = 0x800,
        //
        // Summary:
        //     seconds
        s = 0x1000,
        //
        // Summary:
        //     watts
        W = 0x2000,
        //
        // Summary:
        //     amperes
        A = 0x4000,
        //
        // Summary:
        //     volts
        V = 0x8000,
        //
        // Summary:
        //     lux
        lx = 0x10000,
        //
        // Summary:
        //     candles
        cd = 0x20000,
        //
        // Summary:
        //     Kelvin
        K = 0x40000,
        //
        // Summary:
        //     Farenheit
        F = 0x80000,
        //
        // Summary:
        //     Celcius
        C = 0x100000
    }
}
