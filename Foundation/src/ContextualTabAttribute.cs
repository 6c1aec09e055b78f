/*
 * Declares an attribute with no members, so it works purely as a marker.
 */
namespace Foundation
{
    public class ContextualTabAttribute : System.Attribute
    {
    }
}
