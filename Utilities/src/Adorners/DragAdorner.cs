/*
 * Drag feedback: the template's content, with the dragged view as its DataContext, is hosted as
 * the adorner's single visual child on the canvas's adorner layer. The adorner joins the layer
 * when built and leaves it on Detach. SetPosition stores an offset that GetDesiredTransform adds
 * as a translation, so moving it only asks the layer to recompute the transform.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Utilities.Canvases;

namespace Utilities.Adorners
{
    /// <summary>
    /// Shows a dragged item over the canvas: the drag template, with the item's view as its data,
    /// placed at the position given.
    /// </summary>
    public class DragAdorner : Adorner
    {
        private readonly AdornerLayer _layer;
        private readonly UIElement _child;
        private double _left;
        private double _top;

        public DragAdorner(UIElement view, DataTemplate dragTemplate, ZoomDragCanvas adornedElement, AdornerLayer layer)
            : base(adornedElement)
        {
            _layer = layer;
            // LoadContent builds a new element tree from the template for this adorner.
            FrameworkElement content = (FrameworkElement)dragTemplate.LoadContent();
            content.DataContext = view;
            _child = content;
            AddVisualChild(_child);
            // Not hit-testable, so the mouse reaches what lies under the dragged copy.
            IsHitTestVisible = false;
            _layer.Add(this);
        }

        public void SetPosition(double left, double top)
        {
            _left = left;
            _top = top;
            // Update makes the layer ask again for GetDesiredTransform, which picks up the new
            // offset.
            _layer.Update(AdornedElement);
        }

        public void Detach()
        {
            _layer.Remove(this);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _child;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _child.Measure(constraint);
            return _child.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Arranged at the origin; the offset comes only from the transform.
            _child.Arrange(new Rect(_child.DesiredSize));
            return finalSize;
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(_left, _top));
            return result;
        }
    }
}
