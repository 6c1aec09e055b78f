/*
 * Launches device panels and creates designer panels, either handing back a new FormId through an
 * out parameter or recreating a panel from an existing FormId.
 */
using Utilities;

namespace Foundation.Interfaces
{
    public interface IControlPanelFactory
    {
        void LaunchDevicePanel(IVenueDevice model);
        IDesignerPanel CreateDesignerControlPanel(out FormId formId);
        IDesignerPanel RecreateDesignerControlPanel(FormId formId);
    }
}
