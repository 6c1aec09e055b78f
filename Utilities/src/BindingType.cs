/*
 * Lists two binding targets: a boolean value or a visibility value.
 */
namespace Utilities
{
    public enum BindingType
    {
        Bool,
        Visibility
    }
}
