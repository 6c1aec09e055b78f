namespace Foundation
{
    //
    // Summary:
    //     Specifies the types of collapse behavior an oppposing connector attachments
    //     should follow when moving a connector.
    public enum eCollapseType
    {
        //
        // Summary:
        //     Do not collapse connector attachments.
        None,
        //
        // Summary:
        //     Collapse attachments when moving in either direction
        Both,
        //
        // Summary:
        //     Collapse attachment moving towards increasing values.
        UpOnly,
        //
        // Summary:
        //     Collapse attachment moving towards decreasing values.
        DnOnly
    }
}
