/*
 * Settable preferences for the custom panel designer: grid size, grid display, snap to grid, snap
 * lines, two warning toggles and control transparency.
 */
namespace Foundation.Interfaces
{
    public interface ICustomControlPanelPreferences
    {

        System.Drawing.Size CustomPanel_GridSize { get; set; }

        bool CustomPanel_ShowGrid { get; set; }

        bool CustomPanel_SnapToGrid { get; set; }

        bool CustomPanel_SnapLines { get; set; }

        bool ShowCustomPanelPresetWarning { get; set; }

        bool ShowPropagateToPanelWarning { get; set; }

        bool EnableControlTransparency { get; set; }
    }
}
