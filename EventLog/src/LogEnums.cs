namespace EventLog
{
    /// <summary>
    /// The kind of a log entry.
    /// </summary>
    public enum logType
    {
        StandardEntry,
        OutboundEntry,
        Message
    }

    /// <summary>
    /// The part of the program a log entry is about.
    /// </summary>
    public enum logCategory
    {
        generalCategory,
        commsCategory,
        Data
    }

    public enum logPriority
    {
        lowPriority,
        mediumPriority,
        High
    }
}
