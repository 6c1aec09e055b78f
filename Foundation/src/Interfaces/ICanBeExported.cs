/*
 * A single flag that tells whether an object can be exported.
 */
namespace Foundation.Interfaces
{
    public interface ICanBeExported
    {
        bool CanBeExported { get; }
    }
}
