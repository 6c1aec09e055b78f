/*
 * A message that states which explorer action it reports.
 */
namespace Foundation.Interfaces
{
    public interface IExplorerItemMessage 
    {
        ExplorerAction Action { get; }
    }
}
