/*
 * Enum of connector directions: in, out, or both.
 */
namespace Foundation.Interfaces
{
    public enum ConnectorDirection
    {
        In,
        Out,
        Both
    }
}
