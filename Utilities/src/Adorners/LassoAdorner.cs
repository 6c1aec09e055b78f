/*
 * Draws a selection rectangle on the selection canvas's adorner layer: the adorner joins the layer
 * when built, each Update stores new bounds and invalidates rendering so OnRender redraws, and
 * Detach takes it off the layer.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Utilities.Canvases;

namespace Utilities.Adorners
{
    /// <summary>
    /// Draws the lasso rectangle of a rubber-band selection over a selection canvas.
    /// </summary>
    public class LassoAdorner : Adorner
    {
        /// <summary>
        /// Alpha 0x30 keeps the fill translucent so the canvas stays visible under it.
        /// </summary>
        private static readonly Brush _fill = new SolidColorBrush(Color.FromArgb(0x30, 0x33, 0x99, 0xFF));
        private static readonly Pen _pen = new Pen(new SolidColorBrush(Color.FromRgb(0x33, 0x99, 0xFF)), 1);

        private readonly AdornerLayer _layer;
        private Rect _bounds;

        public LassoAdorner(AdornerLayer layer, SelectionCanvas canvas)
            : base(canvas)
        {
            _layer = layer;
            // Not hit-testable, so mouse input still reaches the canvas while the lasso is
            // dragged.
            IsHitTestVisible = false;
            _layer.Add(this);
        }

        public void Update(Rect bounds)
        {
            _bounds = bounds;
            InvalidateVisual();
        }

        public void Detach()
        {
            _layer.Remove(this);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(_fill, _pen, _bounds);
        }
    }
}
