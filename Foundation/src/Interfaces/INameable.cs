/*
 * Anything with a settable string name.
 */
namespace Foundation.Interfaces
{
    public interface INameable
    {
        string Name { get; set; }
    }
}
