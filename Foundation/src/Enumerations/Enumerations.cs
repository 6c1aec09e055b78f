/*
 * Declares enums for import and export file formats, search direction, and transform operations;
 * three TransformOperations members carry display text through Description.
 */
using System.ComponentModel;

namespace Foundation.Enumerations
{
    public enum ImportExportFiles { AutoCAD, Revit }
    public enum SearchType { Forward, Backward }
    public enum TransformOperations
    {
        Horizontal,
        Vertical,
        [Description("Clockwise 90º")]
        Clockwise90,
        [Description("Counter-clockwise 90º")]
        CounterClockwise90,
        [Description("180º")]
        Flip180
    }
}
