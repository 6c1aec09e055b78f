namespace Foundation.Interfaces
{
    /// <summary>
    /// Sorting and filter support for explorer children.
    /// </summary>
    public interface ICollectionViewSupport
    {
        bool AreChildrenSorted { get; }
        bool IsFiltered(ExplorerFilter filter);
    }
}
