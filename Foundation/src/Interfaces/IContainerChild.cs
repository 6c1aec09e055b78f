/*
 * Item that exposes a settable parent and reports whether it sits in a container.
 */
namespace Foundation.Interfaces
{
    public interface IContainerChild
    {
        ISupportChildSelection Parent { get; set; }

        bool IsInContainer { get; }
    }
}
