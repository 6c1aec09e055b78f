/*
 * Runs cut, copy and paste against a holder of clipboard-ready items, each returning a bool.
 */
namespace Foundation.Interfaces
{
    public interface IClipboardWrapper
    {
        bool Cut(IHaveClipboardReadyItems handler);
        bool Paste(IHaveClipboardReadyItems handler);
        bool Copy(IHaveClipboardReadyItems handler);
    }
}
