/*
 * Enum of tool control kinds: three button kinds, two menu kinds, a combo box, a checkbox and a
 * gallery.
 */
namespace Foundation
{
    public enum ToolType
    {
        Button,
        ToggleButton,
        RadioButton,
        Menu,
        SegmentedMenu,
        ComboBox,
        Checkbox,
        Gallery
    }
}
