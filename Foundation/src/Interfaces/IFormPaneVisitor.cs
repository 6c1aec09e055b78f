/*
 * Visitor with one Visit method that takes a form pane.
 */
namespace Foundation.Interfaces
{
    public interface IFormPaneVisitor
    {
        void Visit(IFormPane formPane);
    }
}
