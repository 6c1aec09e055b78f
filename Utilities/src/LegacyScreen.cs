using System.Windows.Forms;
using Caliburn.Micro;

namespace Utilities
{
    /// <summary>
    /// A WinForms tool form shown as a workspace screen.
    /// </summary>
    public class LegacyScreen : Form, IScreen
    {
        /// <summary>
        /// Closes the form, which raises Closed.
        /// </summary>
        public void TryClose()
        {
            Close();
        }
    }
}
