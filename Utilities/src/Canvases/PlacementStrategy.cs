/*
 * Lists two placement choices: stacking items vertically or stacking them horizontally.
 */
namespace Utilities.Canvases
{
    public enum PlacementStrategy
    {
        VerticalStack,
        HorizontalStack
    }
}
