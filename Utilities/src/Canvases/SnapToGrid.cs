using System;
using System.Windows;
using Foundation.Interfaces;

namespace Utilities.Canvases
{
    public static class SnapToGrid
    {
        /// <summary>
        /// Extension method to all Point.Snap()'
        /// </summary>
        /// <param name="point"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        public static Point Snap(this Point point, IGridInfo grid)
        {
            return SnapPointToGrid(point, grid);
        }

        /// <summary>
        /// Snap To Grid
        /// </summary>
        /// <param name="point">Point</param>
        /// <param name="grid">Space between the lines in the canvas</param>
        /// <returns>Point</returns>
        public static Point SnapPointToGrid(Point point, IGridInfo grid)
        {
            point.X += GridOffset(point.X, grid);
            point.Y += GridOffset(point.Y, grid);

            return point;
        }

        /// <summary>
        /// Grid Offset
        /// </summary>
        /// <param name="value">Axis Value</param>
        /// <param name="grid">Space between the lines in the canvas</param>
        /// <returns></returns>
        static double GridOffset(double value, IGridInfo grid)
        {
            double offset = 0;
            if (grid.Enabled)
            {
                // The remainder keeps the sign of the value, so negative coordinates give a
                // negative offset and need their own branch.
                offset = value % grid.GridSize;

                // Values within half a cell of the lower line round down; for grid 10, 23 gives
                // offset -3 and lands on 20.
                if (Math.Abs(offset) <= grid.GridSize / 2)
                {
                    offset *= -1;
                }
                else if (offset >= 0 )
                {
                    // For grid 10, 27 leaves 7, so adding 3 lands on 30.
                    offset = grid.GridSize - offset;
                }
                else
                {
                    // For grid 10, -27 leaves -7, so adding -3 lands on -30.
                    offset = -(grid.GridSize + offset);
                }
            }

            return offset;
        }
    }
}
