using System;
using System.Windows;

namespace Utilities.Canvases
{
    public static class CanvasUtilities
    {
        /// <summary>
        /// True when the mouse has moved far enough from where it was pressed to start a drag.
        /// </summary>
        public static bool IsDragMovement(Vector movement)
        {
            return Math.Abs(movement.X) >= SystemParameters.MinimumHorizontalDragDistance
                || Math.Abs(movement.Y) >= SystemParameters.MinimumVerticalDragDistance;
        }
    }
}
