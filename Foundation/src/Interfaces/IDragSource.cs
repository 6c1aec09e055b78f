/*
 * Says whether an object can act as a drag source and supplies its data object.
 */
namespace Foundation.Interfaces
{
    public interface IDragSource
    {
        bool IsDragSource { get; }

        object ProvideDataObject();
    }
}
