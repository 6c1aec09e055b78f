using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Caliburn.Micro;
using Foundation.Events;
using Foundation.Interfaces;
using Utilities.Adorners;
using System.Linq;

namespace Utilities.Canvases
{
    /// <summary>
    /// A base objecct that forms the surface for the Engine to run in a single document.
    /// </summary>
    public class SelectionCanvas : Canvas
    {
        #region Private Data

        protected ISelectable _draggableViewModel;
        protected Point _initialMousePosition;
        protected Boolean _itemWasSelected;

        // Lasso selection
        protected static bool _isLassoSelection;
        protected LassoAdorner _lassoAdorner;

        protected IEventAggregator _events;

        public static readonly DependencyProperty SelectedItemsProperty;
        public static readonly DependencyProperty ItemsControlProperty;

        #endregion

        /// <summary>
        /// Static initialization
        /// </summary>
        static SelectionCanvas()
        {
            // Each SelectionCanvas replaces this default with its own collection in its
            // constructor, so canvases do not share one selection.
            SelectedItemsProperty = DependencyProperty.Register(
                "SelectedItems", typeof(ObservableCollection<ISelectable>),
                typeof(SelectionCanvas),
                new PropertyMetadata(new ObservableCollection<ISelectable>()));

            ItemsControlProperty = DependencyProperty.Register(
                "ItemsControl", typeof(ItemsControl),
                typeof(SelectionCanvas),
                new PropertyMetadata(null));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectionCanvas), new FrameworkPropertyMetadata(typeof(SelectionCanvas)));
        }

        public SelectionCanvas()
        {
            Background = Brushes.Transparent;
            SetCurrentValue(SelectedItemsProperty, new ObservableCollection<ISelectable>());
        }

        public static Color SelectionColor
        {
            // Yellow at alpha 96 of 255, so items show through the highlight.
            get { return Color.FromArgb(96, 255, 255, 00); }
        }

        public static Brush SelectionBrush
        {
            // A new brush is returned on every read.
            get { return new SolidColorBrush(SelectionColor); }
        }

        protected bool IsShiftKeyDown
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftShift) ||
                       Keyboard.IsKeyDown(Key.RightShift);
            }
        }

        protected bool IsCtrlKeyDown
        {
            get
            {
                return Keyboard.IsKeyDown(Key.LeftCtrl) ||
                       Keyboard.IsKeyDown(Key.RightCtrl);
            }
        }

        protected bool IsMultiSelect
        {
            get
            {
                return IsShiftKeyDown || IsCtrlKeyDown;
            }
        }

        /// <summary>
        /// The lasso flag is static, so all canvases share one lasso state.
        /// </summary>
        public static bool IsLassoSelection
        {
            get { return _isLassoSelection; }
            set { _isLassoSelection = value; }
        }

        public IEventAggregator Events
        {
            get { return _events; }
            set { _events = value; }
        }

        /// <summary>
        /// Property to hold selected items
        /// </summary>
        public ObservableCollection<ISelectable> SelectedItems
        {
            get { return (ObservableCollection<ISelectable>)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Property to hold ItemsControl.
        /// </summary>
        [System.Obsolete]
        public ItemsControl ItemsControl
        {
            get { return (ItemsControl)GetValue(ItemsControlProperty); }
            set { SetValue(ItemsControlProperty, value); }
        }

        #region Mouse Input Handling
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);

            // collect initial information on the source of the mouse selection
            var oldSourceElement = e.Source as FrameworkElement;
            var source = e.OriginalSource as FrameworkElement;

            _initialMousePosition = e.GetPosition(this);

            // Capturing the mouse keeps move and up events coming to this canvas while the pointer
            // is outside it, so drags and lassos finish here.
            CaptureMouse();

            if (source != null)
            {
                // if the mouse button was clicked on a 'block selection' object, then don't to any selection or dragging.
                if (source is IBlockSelection)
                    return;

                ISelectable item = GetItemOrContainer(source.DataContext);

                // Clicking an item that is itself selected, or whose parent is, keeps the current
                // selection so a group can be dragged.
                bool selectionChanged = IsItemOrParentSelected(item) == false;
                if ((oldSourceElement != null) && (!IsMultiSelect))
                {
                    if (selectionChanged)
                    {
                        ClearSelection();
                    }
                }

                // A press on the bare canvas starts a lasso after any clearing above, and never
                // selects an item.
                if (source == this)
                {
                    IsLassoSelection = true;
                    return;
                }

                if (item != null)
                {
                    _draggableViewModel = item;

                    // A double click is passed to the item and skips selection changes.
                    if (e.ClickCount == 2)
                    {
                        IDoubleClickAction doubleClickAction = item as IDoubleClickAction;
                        if (doubleClickAction != null)
                        {
                            doubleClickAction.HandleDoubleClick(e);
                        }
                        return;
                    }

                    if (IsMultiSelect)
                    {
                        UpdateSelectionForItem(item, !item.IsSelected);
                    }
                    else
                    {
                        // If CTRL is not pressed, SHIFT is not pressed and the selected item is already selected 
                        //  defer processing until MouseUp to preserve the selection for other operations (dragging, editing)
                        _itemWasSelected = item.IsSelected;
                        UpdateSelectionForItem(item, true);
                    }   
                }
            }
        }

        protected override void OnPreviewMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseRightButtonDown(e);

            // collect initial information on the source of the mouse selection
            var oldSourceElement = e.Source as FrameworkElement;
            var source = e.OriginalSource as FrameworkElement;

            if (source != null)
            {
                ISelectable item = GetItemOrContainer(source.DataContext);
                bool selectionChanged = item == null || item.IsSelected == false;

                if ((oldSourceElement != null) && (!IsMultiSelect))
                {
                    if (selectionChanged)
                    {
                        ClearSelection();
                    }
                }
            }
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);

            //
            // process the item on which mouse button was released.
            //
            if (_draggableViewModel != null)
            {
                // if the item is already selected we must defer processing until mouse button is released.
                //  this is to preserve the selection state in case multiple items are selected.
                if (this._itemWasSelected && _draggableViewModel is IContainerChild)
                {
                    UpdateSelectionForItem(_draggableViewModel, !_draggableViewModel.IsSelected);
                    this._itemWasSelected = false;
                }

                if (!IsMultiSelect)
                {
                    SetSelectionFocus(_draggableViewModel, SelectionFocus.Container);
                }

                _draggableViewModel = null;
            }

            // Capture is released only if still held, so an up event without a matching capture
            // does nothing here.
            if (IsMouseCaptured)
            {
                ReleaseMouseCapture();

                // InvalidateMeasure will cause a forces a layout afte the mouse capture has been removed. This permits dragging out of the surface.
                InvalidateMeasure();
            }

            IsLassoSelection = false;

            // if lasso was used we will have some cleanup to do
            if (_lassoAdorner != null)
            {
                // The adorner is detached and dropped so the next lasso creates a new one in the
                // current adorner layer.
                _lassoAdorner.Detach();
                _lassoAdorner = null;
            }
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);

            // The selection is recomputed on every move during a lasso, so items leave it as the
            // rectangle shrinks.
            if (IsLassoSelection)
            {
                Point currentMousePosition = e.GetPosition(this);
                Rect bounds = DrawLassoRectangle(_initialMousePosition, currentMousePosition);
                SelectIntersectingElements(bounds);
            }
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);

            // collect initial information on the source of the mouse selection
            var source = e.OriginalSource as FrameworkElement;

            if (source != null)
            {
                ISelectable item = GetItemOrContainer(source.DataContext);
                if (item != null)
                {
                    UpdateSelectionForItem(item, true);
                }
            }
        }
        #endregion

        #region Selection Handling

        /// <summary>
        /// updates the selected items list for the canvas according to the given input.
        /// </summary>
        /// <param name="item">item to select or deselect</param>
        /// <param name="state">state of selection to be applied to provided item.</param>
        public void UpdateSelectionForItem(ISelectable item, bool state)
        {
            item.IsSelected = state;

            // An item not yet listed is added only when it is selected.
            if (item.IsSelected && !SelectedItems.Contains(item))
            {
                SelectedItems.Add(item);
            }
            // remove items not selected and still in the selection list.
            else if (!item.IsSelected && SelectedItems.Contains(item))
            {
                SelectedItems.Remove(item);
                SetSelectionFocus(item);
            }

            PublishSelectionEvent();
        }

        protected void ClearSelection()
        {
            ClearSelection(SelectedItems);
        }

        /// <summary>
        /// Clears any selected items in list.
        /// </summary>
        /// <param name="selectedItems"></param>
        public void ClearSelection(IEnumerable<ISelectable> selectedItems)
        {
            // This walks SelectedItems, not the argument, so the parameter has no effect on what
            // is cleared.
            foreach (var selectable in SelectedItems)
            {
                selectable.IsSelected = false;
                SetSelectionFocus(selectable);
            }

            SelectedItems.Clear();

            PublishSelectionEvent();
        }

        protected virtual void PublishSelectionEvent()
        {
            if (_events != null)
            {
                // The event gets a copy of the list, so later changes to the selection do not
                // change what subscribers got.
                _events.Publish(new SelectionEvent { SelectedItems = SelectedItems.ToArray() });
            }
        }

        protected static void SetSelectionFocus(ISelectable item, SelectionFocus focus = SelectionFocus.None)
        {
            var selectable = item as ISupportChildSelection;
            if (selectable != null)
            {
                selectable.SelectionFocus = focus;
            }
        }

        protected virtual ISelectable GetItemOrContainer(object viewModel)
        {
            var childSelectable = viewModel as IContainerChild;
            if (childSelectable != null)
            {
                var parent = childSelectable.Parent;
                // A click on a child selects its parent unless the parent already has focus set,
                // so the first click picks the container and later ones reach the child.
                if (parent != null && parent.SelectionFocus == SelectionFocus.None)
                {
                    return parent;
                }
            }
            
            return viewModel as ISelectable;
        }
        #endregion
        #region Z-Order Handling

        /// <summary>
        /// Brings a given control to the front of the z-order.
        /// </summary>
        /// <param name="element">Control to bring to the front.</param>
        protected void BringToFront(UIElement element)
        {
            // Only one element is kept in front; every other child is reset to zero first.
            foreach (UIElement child in Children)
            {
                Panel.SetZIndex(child, 0);
            }

            Panel.SetZIndex(element, 1);
        }

        #endregion
        #region Lasso Handling

        private Rect DrawLassoRectangle(Point startPoint, Point endPoint)
        {
            IsLassoSelection = true;

            // clamp the endpoint of the bounds to the edges of the navigation canvas
            // for scenarios where selection happens beyond canvas borders.
            endPoint = new Point(
                Math.Max(0, Math.Min(endPoint.X, ActualWidth)),
                Math.Max(0, Math.Min(endPoint.Y, ActualHeight)));

            if (_lassoAdorner == null)
            {
                // create the lasso adorner for the navigation canvas
                var layer = AdornerLayer.GetAdornerLayer(this);
                _lassoAdorner = new LassoAdorner(layer, this);
            }

            // Min and Abs give a rectangle with non-negative size whichever way the user drags;
            // from (50, 50) to (20, 80) gives X 20, Y 50, width 30, height 30.
            var bounds = new Rect(Math.Min(startPoint.X, endPoint.X),
                                   Math.Min(startPoint.Y, endPoint.Y),
                                   Math.Abs(startPoint.X - endPoint.X),
                                   Math.Abs(startPoint.Y - endPoint.Y));

            _lassoAdorner.Update(bounds);
            return bounds;
        }

        protected virtual void SelectIntersectingElements(Rect bounds)
        {
            foreach (UIElement child in Children)
            {
                var frameworkElement = child as FrameworkElement;
                if (frameworkElement != null)
                {
                    var item = frameworkElement.DataContext as ISelectable;
                    if (item != null)
                    {
                        var parent = item as IParentSelectable;
                        if (parent != null)
                        {
                            foreach (var parentChild in parent.Children)
                            {
                                UpdateSelection(bounds, parentChild);
                            }
                            // A parent is selected only when the lasso fully contains it, while
                            // its children need only intersect.
                            UpdateSelection(bounds, parent, false); // 'name' intersection looks different than typical children so is special cased.
                        }
                        else
                        {
                            UpdateSelection(bounds, item);
                        }
                    }
                }
            }
        }

        private void UpdateSelection(Rect bounds, ISelectable item, bool intersection = true)
        {
            bool isSelected = intersection ? bounds.IntersectsWith(item.RectangleBounds) : bounds.Contains(item.RectangleBounds);
            if (isSelected)
            {
                UpdateSelectionForItem(item, true);
            }
            else
            {
                // Items outside the lasso are deselected unless a modifier key is held, so Shift
                // or Ctrl lasso adds to the selection.
                if (item.IsSelected && !IsMultiSelect)
                {
                    UpdateSelectionForItem(item, false);
                }
            }
        }

        #endregion

        #region Static helper methods

        protected static bool IsItemOrParentSelected(ISelectable item)
        {
            if (item != null && item.IsSelected)
                return true;

            // A null item falls through to false, because the as cast yields null.
            var containerChildItem = item as IContainerChild;
            if (containerChildItem != null && containerChildItem.Parent != null && containerChildItem.Parent.IsSelected)
                return true;

            return false;
        }
        #endregion
    }
}
