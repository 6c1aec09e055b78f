/*
 * Moves a group of canvas elements by a mouse delta while keeping the moved selection at least two
 * grid cells from the left and top edges. MoveElements splits the elements into selected and
 * unselected lists. GetMinCoordinateofSelectedItems then scans the selection first, setting the
 * edge flags, the crossing values and the minimum location kept in the instance fields.
 * MoveSelectedElements and MoveUnSelectedElements read that shared state, so they must run after
 * the scan within the same call. The Caretaker singleton's IsAutoCompositing flag is held true for
 * the whole move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Foundation;
using Foundation.Interfaces;
using Foundation.Interfaces.Surfaces;

namespace Utilities.Canvases
{
    /// <summary>
    ///  Class for creating and handling infinitecanvas logic
    /// </summary>       
    public class InfiniteCanvas
    {
        /// <summary>
        /// These two flags are set by the scan when any selected item's new position would fall
        /// below twice the grid size on that axis. When a flag is set, the delta on that axis is
        /// replaced by a clamp.
        /// </summary>
        private bool _isMovedBeyondLeftEdge;
        private bool _isMovedBeyondTopEdge;
        /// <summary>
        /// Holds the new coordinate of the last selected item that crossed the threshold on that
        /// axis, in list order. It stays 0 when nothing crossed.
        /// </summary>
        private double _maxNegativeValueX;
        private double _maxNegativeValueY;
        /// <summary>
        /// Twice this value is the edge margin. At the default of 0, only coordinates that go below
        /// 0 count as beyond the edge.
        /// </summary>
        private int _gridSize;
        private Point _minLocation;


        /// <summary>
        /// Grid size
        /// </summary>     
        public int GridSize
        {
            get { return _gridSize; }
            set { _gridSize = value; }
        }

        /// <summary>
        /// Moves movable elements
        /// </summary>
        /// <param name="movableElementCollection">Elements which need to be moved</param>
        /// <param name="mouseDelta">Amount of change in the position</param>
        public void MoveElements(IList<IMovable> movableElementCollection, Vector mouseDelta)
        {
            if (movableElementCollection == null || movableElementCollection.Count == 0)
            {
                return;
            }

            // All per-move state is reset here, so flags and minimums from an earlier move cannot
            // affect this one.
            _isMovedBeyondLeftEdge = false;
            _isMovedBeyondTopEdge = false;
            _maxNegativeValueX = 0;
            _maxNegativeValueY = 0;
            _minLocation = new Point(0, 0);
            IList<IMovable> selectedElementsList = new List<IMovable>();
            IList<IMovable> unselectedElementsList = new List<IMovable>();
            // Every element must implement ISelectable, because this cast runs before the try
            // block and throws otherwise.
            movableElementCollection.ToList().ForEach(n =>
            {
                if (((ISelectable)n).IsSelected)
                {
                    selectedElementsList.Add(n);
                }
                else
                {
                    unselectedElementsList.Add(n);
                }
            });

            try
            {
                // The finally block resets this flag even when a move throws.
                Caretaker.Instance.IsAutoCompositing = true;
                if (selectedElementsList.Count > 0)
                {
                    // The scan has to run before either move, because it sets the flags and values
                    // that both moves read.
                    _minLocation = GetMinCoordinateofSelectedItems(selectedElementsList, mouseDelta);
                    MoveSelectedElements(selectedElementsList, mouseDelta);
                }

                if (unselectedElementsList.Count > 0)
                {
                    MoveUnSelectedElements(unselectedElementsList);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Caretaker.Instance.IsAutoCompositing = false;
            }
        }

        /// <summary>
        /// Moves selected elements
        /// </summary>
        /// <param name="selectedElementsList">Collection of elements which are selected</param>
        /// <param name="delta">Amount changed</param>
        private void MoveSelectedElements(IList<IMovable> selectedElementsList, Vector delta)
        {
            foreach (var movable in selectedElementsList)
            {
                if (ValidateSelectedItem(movable as ISelectable))
                {
                    Point point = movable.Location;
                    // Crossing the edge aligns the leftmost selected item at twice the grid size.
                    // Example: grid 10, items at X 30 and 50, delta -20 gives new X of 10, which
                    // is below 20. The minimum X is 30, so the items land at 30-30+20=20 and
                    // 50-30+20=40.
                    point.X = _isMovedBeyondLeftEdge
                                  ? point.X - _minLocation.X + (2 * _gridSize)
                                  : point.X + delta.X;
                    point.Y = _isMovedBeyondTopEdge
                                  ? point.Y - _minLocation.Y + (2 * _gridSize)
                                  : point.Y + delta.Y;
                    movable.Location = point;
                }
            }
        }

        /// <summary>
        /// Moves elements which are not selected
        /// </summary>
        /// <param name="unselectedElementsList">Collection of elements which are unselected</param>
        private void MoveUnSelectedElements(IList<IMovable> unselectedElementsList)
        {
            // Unselected items move only when the selection hit an edge. Otherwise they stay where
            // they are.
            if (!_isMovedBeyondLeftEdge && !_isMovedBeyondTopEdge)
            {
                return;
            }

            foreach (var movable in unselectedElementsList.Where(movable => !ReferenceEquals(movable, null)))
            {
                // Every unselected item shifts by the absolute crossing values. Example: a
                // crossing new X of -15 moves unselected items 15 to the right. An axis that did
                // not cross adds 0.
                movable.Location = new Point(movable.Location.X + (Math.Abs(_maxNegativeValueX)),
                                             movable.Location.Y + (Math.Abs(_maxNegativeValueY)));
            }
        }

        /// <summary>
        /// Get the Min cordinates
        /// </summary>
        /// <param name="selectedElementsList">Selected Collection</param>
        /// <param name="delta">Amount changed</param>
        /// <returns>Holds the New position of selected elements</returns>
        private Point GetMinCoordinateofSelectedItems(IList<IMovable> selectedElementsList, Vector delta)
        {
            Point newPoint;

            // The minimum is seeded from the first non-null element, selected or not, and the loop
            // stops after that one element.
            foreach (var element in selectedElementsList.Where(element => !ReferenceEquals(element, null)))
            {
                if (element is IRelativeLocation)
                {
                    _minLocation = ((IRelativeLocation)element).RelativeLocation;
                }
                else
                {
                    _minLocation = element.Location;
                }

                break;
            }

            foreach (var movable in selectedElementsList.Where(movable => ValidateSelectedItem(movable as ISelectable)))
            {
                if (movable is IRelativeLocation)
                {
                    // IRelativeLocation items are tested by their RelativeLocation, while
                    // MoveSelectedElements later moves their Location.
                    newPoint = ((IRelativeLocation)movable).RelativeLocation + delta;
                }
                else
                {
                    newPoint = movable.Location + delta;
                }

                if (newPoint.X < (2 * _gridSize))
                {
                    _isMovedBeyondLeftEdge = true;
                    _maxNegativeValueX = newPoint.X;
                }

                if (newPoint.Y < (2 * _gridSize))
                {
                    _isMovedBeyondTopEdge = true;
                    _maxNegativeValueY = newPoint.Y;
                }

                // The minimum tracks current, pre-move coordinates, not newPoint. This matches the
                // subtraction in MoveSelectedElements.
                if (movable is IRelativeLocation)
                {
                    _minLocation.X = Math.Min(_minLocation.X, ((IRelativeLocation)movable).RelativeLocation.X);
                    _minLocation.Y = Math.Min(_minLocation.Y, ((IRelativeLocation)movable).RelativeLocation.Y);
                }
                else
                {
                    _minLocation.X = Math.Min(_minLocation.X, movable.Location.X);
                    _minLocation.Y = Math.Min(_minLocation.Y, movable.Location.Y);
                }
            }

            return _minLocation;
        }

        /// <summary>
        /// Validates whether the item is selected
        /// </summary>
        /// <param name="selectedElement">Selectableview model</param>
        /// <returns>Flag which indictaes whether the item is selected or not</returns>
        private bool ValidateSelectedItem(ISelectable selectedElement)
        {
            var movable = selectedElement as IMovable;

            // IMovable is also required, because MoveSelectedElements writes Location on each
            // validated item.
            return selectedElement != null && selectedElement.IsSelected && movable != null;
        }
    }
}
