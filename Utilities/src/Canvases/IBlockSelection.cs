namespace Utilities.Canvases
{
    /// <summary>
    /// An element on which a mouse press neither selects nor drags.
    /// </summary>
    public interface IBlockSelection
    {
    }
}
