/*
 * Enum of the two keys an explorer can sort on: name or ID.
 */
namespace Foundation.Interfaces
{
    public enum ExplorerSortDescriptions
    {
        Name,
        ID
    }
}
