/*
 * Delegate signature for custom panel events, identifying the panel by FormId.
 */
using Utilities;

namespace Foundation.Interfaces
{
    public delegate void CustomPanelChanged(FormId formId);
}
