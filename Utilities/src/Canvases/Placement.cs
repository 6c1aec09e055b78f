using System.Windows;
using Foundation.Interfaces;
using System.Collections.Generic;

namespace Utilities.Canvases
{
    /// <summary>
    /// Lays out surface objects one after another along one axis.
    /// </summary>
    public class Placement
    {
        /// <summary>
        /// Holds INTIALIZE_LOCATION
        /// </summary>
        public static readonly System.Drawing.Point UNINITIALIZED_LOCATION = new System.Drawing.Point(-1, -1);

        /// <summary>
        /// Places a single item on components at a given location using the given strategy.
        /// </summary>
        /// <remarks>Moves item to specified location.</remarks>
        /// <param name="item">Item to be placed.</param>
        /// <param name="initialLocation">Intial starting location for first placement.</param>
        /// <param name="strategy"></param>
        /// <param name="margin">Empty space between components.</param>
        public static void Place(ISurfaceObject item, Point initialLocation = new Point(), PlacementStrategy strategy = PlacementStrategy.VerticalStack, Vector margin = new Vector())
        {
            Place(new List<ISurfaceObject>() { item }, initialLocation, strategy, margin);
        }

        /// <summary>
        /// Places multiple components at a given location in number order, using a given strategy.
        /// </summary>
        /// <remarks>Moves items to specified locations.</remarks>
        /// <param name="items">Items to be placed</param>
        /// <param name="initialLocation">Intial starting location for first placement.</param>
        /// <param name="strategy"></param>
        /// <param name="margin">Empty space between components.</param>
        public static void Place(IEnumerable<ISurfaceObject> items, Point initialLocation = new Point(), PlacementStrategy strategy = PlacementStrategy.VerticalStack, Vector margin = new Vector())
        {
            switch (strategy)
            {
                case PlacementStrategy.VerticalStack:
                    {
                        // The running offset starts at initialLocation.Y and is assigned to each
                        // item's Y.
                        double placeY = initialLocation.Y;

                        // Each item must be both IMovable and ISelectable, or the foreach
                        // conversion or the cast throws partway and leaves earlier items moved.
                        foreach (IMovable item in items)
                        {
                            item.Location = new Point(initialLocation.X + margin.X,
                                                    placeY);

                            // The next item starts below this one by its height plus margin.Y; for
                            // example heights 40 and 60 with margin 10 from Y 0 give offsets 0 and
                            // 50.
                            placeY += ((ISelectable)item).RectangleBounds.Height + margin.Y;
                        }
                    } break;
                case PlacementStrategy.HorizontalStack:
                    {
                        double placeX = initialLocation.X;

                        foreach (IMovable item in items)
                        {
                            // Same as the vertical case along X, with the margin added to the
                            // fixed Y.
                            item.Location = new Point(placeX,
                                                    initialLocation.Y + margin.Y);

                            placeX += ((ISelectable)item).RectangleBounds.Width + margin.X;
                        }
                    } break;
            }
        }
    }
}
