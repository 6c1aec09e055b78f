namespace Foundation
{
    //
    // Summary:
    //     Changes how Log will grow when full.
    public enum eLogGrowthType : byte
    {
        //
        // Summary:
        //     Log will never grow and new entries will be added at the end of the log.
        Append = 0,
        //
        // Summary:
        //     Log will never grow and new entries will be added at the beginning of the log.
        NewAtStart = 1,
        //
        // Summary:
        //     Log will never grow and new entries at the beginning of the log.  Title will
        //     be changed to include the current log number.
        NewAtMax = 2
    }
}
