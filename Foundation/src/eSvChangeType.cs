namespace Foundation
{
    //
    // Summary:
    //     State variable change type.
    public enum eSvChangeType : byte
    {
        //
        // Summary:
        //     Data type has been changed.
        DataType,
        //
        // Summary:
        //     Name has been changed.
        Name,
        //
        // Summary:
        //     Minimum value has been changed.
        Min,
        //
        // Summary:
        //     Maximum value has been changed.
        Max,
        //
        // Summary:
        //     Control law has been changed.
        ControlLaw,
        //
        // Summary:
        //     Flags have been changed.
        Flags,
        //
        // Summary:
        //     Default value has been changed.
        DefaultValue,
        //
        // Summary:
        //     Control primitive has been changed.
        ControlPrimitive,
        //
        // Summary:
        //     Control coordinates have been changed.
        ControlCoordinates,
        //
        // Summary:
        //     Encoder mode has been changed.
        EncoderMode,
        //
        // Summary:
        //     Access rights have been changed.
        AccessRights,
        //
        // Summary:
        //     Actual value has been changed.
        Value,
        //
        // Summary:
        //     State variable has been disposed.
        Disposed,
        //
        // Summary:
        //     Permissions has been changed.
        Permissions
    }
}
