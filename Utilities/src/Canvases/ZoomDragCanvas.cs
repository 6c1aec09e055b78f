using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Caliburn.Micro;
using Foundation;
using Foundation.Interfaces;
using Utilities.Adorners;

namespace Utilities.Canvases
{
    public class ZoomDragCanvas : SelectionCanvas
    {
        protected const int DRAG_TEMPLATE_ITEMS_THRESHOLD = 3;

        public static readonly double MaximumScale = 2.5;
        public static readonly double MinimumScale = 0.5;
        public static readonly double DefaultScale = 1.5;
        public static readonly double ScaleDelta = 0.05;

        #region WPF Dependency Properties

        public static readonly DependencyProperty GridInfoProperty = DependencyProperty.Register(
            "GridInfo", typeof(IGridInfo), typeof(ZoomDragCanvas), 
            new PropertyMetadata(null, new PropertyChangedCallback(OnGridInfoChanged)));

        /// <summary>
        /// The scaling factor of the zoomable canvas element
        /// </summary>
        public static readonly DependencyProperty ScaleProperty = 
            DependencyProperty.Register("Scale", typeof(double), typeof(ZoomDragCanvas), 
            new PropertyMetadata(DefaultScale, 
                new PropertyChangedCallback(OnScaleChanged), 
                new CoerceValueCallback(CoerceScale)));

        /// <summary>
        /// Canvas accepts a parent ScrollViewer in order to manipulate the scrollbars being used by it
        /// </summary>
        public static readonly DependencyProperty ScrollViewerProperty = DependencyProperty.Register(
            "ScrollViewer", typeof(ScrollViewer), typeof(ZoomDragCanvas), 
            new PropertyMetadata(null, new PropertyChangedCallback(OnScrollViewerChanged)));

        #endregion
        #region Fields

        protected System.Windows.Vector GRID_UNIT_X;

        protected System.Windows.Vector GRID_UNIT_Y;

        protected List<DragAdorner> _dragAdorners = new List<DragAdorner>();
        protected bool _isDragging;
        protected IList<IMovable> _droppedItems;

        #endregion

        InfiniteCanvas _infiniteCanvas;
        protected InfiniteCanvas InfiniteCanvas { 
            get { return _infiniteCanvas; } 
            set { _infiniteCanvas = value; } 
        }

        static ZoomDragCanvas()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ZoomDragCanvas),
                new FrameworkPropertyMetadata(typeof(ZoomDragCanvas)));
        }

        public ZoomDragCanvas()
        {
            AllowDrop = true;
            _infiniteCanvas = new InfiniteCanvas();
        }

        public IGridInfo GridInfo {
            get { return (IGridInfo)GetValue(GridInfoProperty); }
            set { SetValue(GridInfoProperty, value); }
        }

        private static void OnGridInfoChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomDragCanvas canvas = sender as ZoomDragCanvas;
            // A null GridInfo would throw here, and MeasureOverride and the key handlers also read
            // GridInfo.GridSize without a check, so it must be set before layout.
            var newValue = ((IGridInfo)e.NewValue).GridSize;
            canvas.GRID_UNIT_X = new Vector(newValue, 0);
            canvas.GRID_UNIT_Y = new Vector(0, newValue);
            canvas.InfiniteCanvas.GridSize = newValue;
        }

        public double Scale
        {
            get { return (double)GetValue(ScaleProperty); }
            set { SetValue(ScaleProperty, value); }
        }

        private static void OnScaleChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {

        }

        private static object CoerceScale(DependencyObject sender, object value)
        {
            double scale = (double)value;
            // Clamps to the range MinimumScale to MaximumScale; for example 2.6 becomes 2.5 and
            // 0.3 becomes 0.5.
            return Math.Max(MinimumScale, Math.Min(scale, MaximumScale));
        }

        public ScrollViewer ScrollViewer
        {
            get { return (ScrollViewer)GetValue(ScrollViewerProperty); }
            set { SetValue(ScrollViewerProperty, value); }
        }

        private static void OnScrollViewerChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ZoomDragCanvas me = sender as ZoomDragCanvas;
            if (me != null)
            {
                if (e.OldValue != null)
                {
                    // Unsubscribe from the old ScrollViewer first so that swapping viewers never
                    // leaves two handlers running for one key press.
                    me.SetKeyHandlerSubscriptions((ScrollViewer)e.OldValue, false);
                }
                if (e.NewValue != null)
                {
                    me.SetKeyHandlerSubscriptions((ScrollViewer)e.NewValue, true);
                }
            }
        }

        /// <summary>
        /// Determines if the canvas should allow itself to be the drag source of an operation.
        /// </summary>
        protected bool HasDraggableSelection
        {
            get { return CanItemBeDragged(_draggableViewModel); }
        }

        protected DataTemplate HighQualityDragTemplate
        {
            get { return Application.Current.Resources["HighQualityDragTemplate"] as DataTemplate; }
        }

        protected DataTemplate HighPerformanceDragTemplate
        {
            get { return Application.Current.Resources["HighPerformanceDragTemplate"] as DataTemplate; }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            double maxX = 0;
            double maxY = 0;

            foreach (var child in Children)
            {
                FrameworkElement fe = child as FrameworkElement;
                if (fe != null)
                {
                    fe.Measure(constraint);
                    maxX = Math.Max(maxX, (Double.IsNaN(Canvas.GetLeft(fe)) ? 0 : Canvas.GetLeft(fe)) + fe.DesiredSize.Width);
                    maxY = Math.Max(maxY, (Double.IsNaN(Canvas.GetTop(fe)) ? 0 : Canvas.GetTop(fe)) + fe.DesiredSize.Height);
                }
            }

            // A child with no Canvas.Left or Canvas.Top set is measured from 0; any other NaN or
            // infinite extent falls back to 0 rather than returning such a size to layout.
            if (Double.IsNaN(maxX) || Double.IsInfinity(maxX))
            {
                maxX = 0;
            }

            if (Double.IsNaN(maxY) || Double.IsInfinity(maxY))
            {
                maxY = 0;
            }

            // Two grid cells of margin are added past the furthest child so there is always empty
            // room to drag or nudge items beyond the current extent.
            return new Size(maxX + 2 * GridInfo.GridSize, maxY + 2 * GridInfo.GridSize);
        }

        /// <summary>
        /// As long as an item has been selected and is moved outside a threshold whereby it can be dragged, 
        /// obtains a collection of items that are to be dragged. At this point, the items hasn't been 
        /// committed to their new location. This method call a blocking call. The dropped operation results in HandleDrop
        /// being called.
        /// </summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);

            if (!_isDragging && e.LeftButton == MouseButtonState.Pressed && HasDraggableSelection)
            {
                Point position = e.GetPosition(this);
                if (CanvasUtilities.IsDragMovement(position - _initialMousePosition))
                {
                    // Set before the blocking call so mouse moves raised during the drag loop do
                    // not start a second drag.
                    _isDragging = true;
                    var dragItems = GetDraggableItemsFromSelection();

                    // The payload is the List<IMovable>, and it is read back by that exact type in
                    // HandleDragMovement and UpdateDragAdorners.
                    DataObject data = new DataObject(dragItems);
                    // DoDragDrop blocks until the drop finishes or is cancelled, so the cleanup
                    // below runs after OnDrop and also on cancel, resetting the drag state either
                    // way.
                    DragDrop.DoDragDrop(this, data, DragDropEffects.Move);

                    RemoveDragAdorners();
                    _draggableViewModel = null;
                    _isDragging = false;
                }
            }
        }

        protected override void OnPreviewDragEnter(DragEventArgs e)
        {
            base.OnPreviewDragEnter(e);
            if (HasDraggableSelection)
            {
                UpdateDragAdorners(e);
            }
        }

        protected override void OnPreviewDragOver(DragEventArgs e)
        {
            base.OnPreviewDragOver(e);
            if (HasDraggableSelection)
            {
                UpdateDragAdorners(e);
            }
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);

            // The view model under the cursor gets first chance at the drop; if it marks the event
            // handled, the plain move below is skipped.
            HandleViewModelDrop(e);
            HandleDragMovement(e);
            InvalidateMeasure();
            RemoveDragAdorners();
        }

        protected override void OnPreviewQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            base.OnPreviewQueryContinueDrag(e);

            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            base.OnPreviewMouseWheel(e);

            if (IsCtrlKeyDown)
            {
                if (e.Delta > 0)
                {
                    // CoerceScale clamps this to the range 0.5 to 2.5, so repeated notches stop at
                    // the bounds and never throw.
                    Scale += ScaleDelta;
                }
                else if (e.Delta < 0)
                {
                    Scale -= ScaleDelta;
                }
                e.Handled = true;
            }
            else if (IsShiftKeyDown)
            {
                // Shift with the wheel scrolls sideways. The offset scales with zoom, so one notch
                // of 120 at scale 1.5 shifts 180 units, and wheeling up moves left.
                ScrollViewer.ScrollToHorizontalOffset(
                    ScrollViewer.HorizontalOffset + -e.Delta * Scale);
                e.Handled = true;
            }
        }

        protected virtual void ScrollViewer_PreviewKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Arrow keys nudge the selection by one grid cell, or by ten with Shift. With a grid of 10
        /// and Shift held, Left moves by -100.
        /// </summary>
        protected virtual void ScrollViewer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // With nothing selected the key is left unhandled, so the ScrollViewer keeps its usual
            // arrow-key scrolling.
            if (SelectedItems.Count == 0)
            {
                return;
            }

            int deltaX = 0;
            int deltaY = 0;
            int increment = 0;

            if (IsShiftKeyDown)
            {
                increment = GridInfo.GridSize * 10;
            }
            else
            {
                increment = GridInfo.GridSize;
            }

            switch (e.Key)
            {
                case Key.Left:
                    deltaX = -increment;
                    break;
                case Key.Right:
                    deltaX = increment;
                    break;
                case Key.Up:
                    deltaY = -increment;
                    break;
                case Key.Down:
                    deltaY = increment;
                    break;
                case Key.Delete:
                    DeleteSelection();
                    break;
            }

            if (deltaX != 0 || deltaY != 0)
            {
                List<IMovable> items = new List<IMovable>();
                foreach (var item in SelectedItems)
                {
                    IMovable movableItem = item as IMovable;
                    IContainerChild containerChild = item as IContainerChild;
                    // Children held by a container are left out, so a nudge moves the container's
                    // free items but not the contained ones.
                    bool isInContainer = containerChild != null && containerChild.Parent != null;

                    if (movableItem != null && !isInContainer)
                    {
                        items.Add(movableItem);
                    }
                }

                _infiniteCanvas.MoveElements(items, new System.Windows.Vector(deltaX, deltaY));

                InvalidateMeasure();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Queries the drop target's ViewModel for IHandleDrop behavior
        /// </summary>
        private void HandleViewModelDrop(DragEventArgs e)
        {
            var frameElement = e.Source as FrameworkElement;
            if (frameElement != null && !e.Handled)
            {
                var dropViewModel = frameElement.DataContext as IHandleDrop;

                if (dropViewModel != null)
                {
                    dropViewModel.HandleDrop(e);

                    // If the viewmodel handled the drop, the canvas needs to update itself.  For now, we
                    // assume that the dropped items are removed from their current position.  This works but
                    // we may later need to handle this better.
                    if (e.Handled)
                    {
                        UnselectDroppedItems();
                    }
                }
            }
        }

        /// <summary>
        /// Handles dropping IMovable view models and moving them to their new location
        /// </summary>
        private void HandleDragMovement(DragEventArgs e)
        {
            _droppedItems = e.Data.GetData(typeof(List<IMovable>)) as List<IMovable>;

            if (!e.Handled && _droppedItems != null)
            {
                // The move is all or nothing: if any dropped item sits inside a container, none of
                // them are moved.
                if (_droppedItems.All<IMovable>(i => CanItemBeMoved(i)) && (e.Effects & DragDropEffects.Move) != 0)
                {
                     Point mousePosition = e.GetPosition(this);
                    System.Windows.Vector delta = mousePosition - _initialMousePosition;
                    // Only the offset is snapped, so an item already off the grid keeps its
                    // sub-grid offset. With a grid of 10, a drag of (23, 7) might snap to (20,
                    // 10).
                    var newDelta = (System.Windows.Vector)SnapToGrid.SnapPointToGrid((Point)delta, GridInfo);
                    _infiniteCanvas.MoveElements(_droppedItems, newDelta);
                }
            }
        }

        protected virtual void DeleteSelection()
        {

        }

        protected IList<IMovable> GetDraggableItemsFromSelection()
        {
            List<IMovable> dragItems = new List<IMovable>();
            foreach (var item in SelectedItems)
            {
                ISupportChildSelection sc = item as ISupportChildSelection;
                if (sc != null)
                {
                    // When the clicked item is a container child, a container that does not hold
                    // that child is skipped, so only the relevant container moves.
                    var containerChild = _draggableViewModel as IContainerChild;
                    
                    // I am in child mode and the item clicked was a canvas - don't drag
                    bool isCanvasSelectionMode = sc.SelectionFocus == SelectionFocus.Children;
                    // I am in container mode and the item clicked is an empty holder or in a random container
                    bool isContainerMismatch = containerChild != null 
                                                && containerChild.IsInContainer 
                                                && !sc.Children.Contains(containerChild);

                    if (isCanvasSelectionMode || isContainerMismatch)
                    {
                        continue;
                    }
                }

                IMovable movableItem = GetItemOrContainer(item) as IMovable;
                if (movableItem != null)
                {
                    dragItems.Add(movableItem);
                }
            }
            return dragItems;
        }

        private void UnselectDroppedItems()
        {
            if (_draggableViewModel != null)
            {
                IEnumerable<ISelectable> containerChildren =
                    SelectedItems.Where<ISelectable>(s => s is IContainerChild);

                // Copy first, because UpdateSelectionForItem changes SelectedItems and enumerating
                // it while it changes would throw.
                List<ISelectable> copy = new List<ISelectable>(containerChildren);

                foreach (ISelectable item in copy)
                {
                    UpdateSelectionForItem(item, false);
                }
            }
        }

        /// <summary>
        /// Only IMovable items can be dragged, and a child-selection item whose focus is on the
        /// canvas cannot.
        /// </summary>
        protected static bool CanItemBeDragged(ISelectable item)
        {
            if (!(item is IMovable))
            {
                return false;
            }

            ISupportChildSelection child = item as ISupportChildSelection;
            if (child != null)
            {
                // We are expecting a canvas to move - not a child
                if (child.SelectionFocus == SelectionFocus.Children)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An item may move by itself only if it is not held by a container.
        /// </summary>
        public static bool CanItemBeMoved(IMovable item)
        {
            IContainerChild child = item as IContainerChild;
            return child == null || !child.IsInContainer;
        }

        /// <summary>
        /// Updates our drag adorners based on positioning information of mouse and our selected items.
        /// </summary>
        /// <param name="e"></param>
        private void UpdateDragAdorners(DragEventArgs e)
        {
            Point position = e.GetPosition(this);
            System.Windows.Vector delta = position - _initialMousePosition;

            List<IMovable> dragItems = e.Data.GetData(typeof(List<IMovable>)) as List<IMovable>;
            if (dragItems != null)
            {
                for (int i = 0; i < dragItems.Count; i++)
                {
                    // Adorners are created lazily, one for each dragged item, and reused on later
                    // drag-over events; RemoveDragAdorners clears them when the drag ends.
                    if (_dragAdorners.Count <= i)
                    {
                        UIElement adornerView = ViewLocator.LocateForModel(dragItems[i], null, null);
                        AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
                        var dragTemplate = ProvideDragDropTemplate(dragItems.Count);
                        _dragAdorners.Add(new DragAdorner(adornerView, dragTemplate, this, layer));
                    }

                    var adornerPosition = FindAdornerPositionForItem(dragItems[i], delta);
                    _dragAdorners[i].SetPosition(adornerPosition.X, adornerPosition.Y);
                }
            }
        }

        /// <summary>
        /// Provides the drop area's representation of the dragged objects when they visually position within the drop area.
        /// By default, return high performance.
        /// </summary>
        /// <returns></returns>
        protected virtual DataTemplate ProvideDragDropTemplate(int numberOfItems)
        {
            return HighPerformanceDragTemplate;
        }

        /// <summary>
        /// Given a view model and the adorner for the viewmodel, provides it with the coordinates on where the adorner ought
        /// to be moved relative to the drop area.  This will either raw return the zoomables positioning relative to the canvjs
        /// or the containers position.  If the view model is not a container child, the positions are snapped to the grid.
        /// For container children, just determine the adorners position raw position relative to the parent container.
        /// </summary>
        protected Point FindAdornerPositionForItem(IMovable viewModel, System.Windows.Vector delta)
        {
            IContainerChild containerChild = viewModel as IContainerChild;
            // Container children follow their parent's layout and are not snapped; free items are
            // snapped to the grid.
            if (containerChild != null && containerChild.IsInContainer)
            {
                ISupportChildSelection parent = containerChild.Parent;
                return parent.GetLocationOfChild(containerChild) + delta;
            }
            else
            {
                Point p = viewModel.Location + delta;
                return SnapToGrid.Snap(p, GridInfo);
            }
        }

        /// <summary>
        /// Removes adorners on all items.
        /// </summary>
        private void RemoveDragAdorners()
        {
            foreach (DragAdorner adorner in _dragAdorners)
            {
                adorner.Detach();
            }
            _dragAdorners.Clear();
        }

        /// <summary>
        /// Sets handler for key events.  Necessary to do it explicitly with the preview key events as Microsoft treats ScrollViewers
        /// special and only propagates arrow keys and screws up our binding scheduled.  There might be a better way to do it, but
        /// doing it this way ensures that any subclass of ScrollViewer will work for this event handler.
        /// </summary>
        private void SetKeyHandlerSubscriptions(ScrollViewer scrollViewer, bool subscribe)
        {
            if (subscribe)
            {
                scrollViewer.PreviewKeyDown +=
                    new KeyEventHandler(ScrollViewer_PreviewKeyDown);
                scrollViewer.PreviewKeyUp +=
                    new KeyEventHandler(ScrollViewer_PreviewKeyUp);
            }
            else
            {
                // Removal works with a new delegate because delegates compare equal when they wrap
                // the same method on the same target.
                scrollViewer.PreviewKeyDown -=
                    new KeyEventHandler(ScrollViewer_PreviewKeyDown);
                scrollViewer.PreviewKeyUp -=
                    new KeyEventHandler(ScrollViewer_PreviewKeyUp);
            }
        }          

    }
}
