using System.Windows;

namespace Foundation.Interfaces.Controls
{
    /// <summary>
    /// Provides extended editing operations from wiring tools to a master panel
    /// manager that implements the interface.
    /// </summary>
    public interface IToolSupport
    {
        /// <summary>
        /// Setting this property to true instructs the panel to generate
        /// event messages to all connected processing objects. This allows
        /// the condition value of logic rules to be shown as connectors go
        /// active and inactive.
        /// </summary>
        bool RulesEventActive { set; }
    }

}
