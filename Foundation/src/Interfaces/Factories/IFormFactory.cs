using System.Windows.Forms;

namespace Foundation.Interfaces.Factories
{
    /// <summary>
    /// Specifies a factory for creating and returning forms.
    /// </summary>
    public interface IFormFactory
    {
        /// <summary>
        /// Create an instance of the specified form type.
        /// </summary>
        /// <param name="type">The type of form to to return (stats, properties, etc).</param>
        Form Create(Tools type);

        /// <summary>
        /// Releases the specified form back to the supporting form factory for memory disposal.
        /// </summary>
        void Release(Form instance);
    }
}
