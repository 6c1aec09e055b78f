/*
 * A single settable LiveControl switch.
 */
namespace Foundation.Interfaces
{
    public interface ILiveControl
    {
        bool LiveControl { get; set; }
    }
}
