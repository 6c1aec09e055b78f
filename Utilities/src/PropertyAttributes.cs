namespace Utilities
{
    /// <summary>
    /// What a view model provides about a property for the property grid.
    /// </summary>
    public class PropertyAttributes
    {
    }
}
