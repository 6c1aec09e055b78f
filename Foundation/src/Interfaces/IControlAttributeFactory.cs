/*
 * Factory with one method that returns a control attribute description.
 */
namespace Foundation.Interfaces
{
    public interface IControlAttributeFactory
    {
        IControlAttributeInfo CreateControlAttribute();
    }
}
