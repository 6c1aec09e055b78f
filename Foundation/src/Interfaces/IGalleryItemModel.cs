/*
 * Gallery entry with an image, text and key, plus double-click, activate, edit and remove actions.
 */
using System.Windows.Media;

namespace Foundation.Interfaces
{
    public interface IGalleryItemModel
    {
        ImageSource Image { get; }

        string Text { get; }

        string Key { get; }

        void DoubleClick();

        void Activate();

        void Edit();

        void Remove();
    }
}
