/*
 * Extends the stack panel so that each measure pass rewrites four attached properties on every
 * child, which styles read through the Get and Set accessors. The values are worked out from
 * scratch on each pass, so they follow inserts, removals and selection changes only once the panel
 * measures again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace HiQnetNetworkManager.Resources
{
    /// <summary>
    /// A stack panel that tags each child, as it measures, with its index, odd or even, its place
    /// in the stack and its place relative to the first selected child, so styles can trigger on
    /// them.
    /// </summary>
    public class IndexingStackPanel : StackPanel
    {
        /// <summary>
        /// These attached properties are registered on the panel type but set on its children; an
        /// element keeps the defaults given here until a measure pass tags it.
        /// </summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.RegisterAttached("Index", typeof(int), typeof(IndexingStackPanel), new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty SelectionLocationProperty =
            DependencyProperty.RegisterAttached("SelectionLocation", typeof(SelectionLocation), typeof(IndexingStackPanel), new FrameworkPropertyMetadata(SelectionLocation.Before));

        public static readonly DependencyProperty StackLocationProperty =
            DependencyProperty.RegisterAttached("StackLocation", typeof(StackLocation), typeof(IndexingStackPanel), new FrameworkPropertyMetadata(StackLocation.First));

        public static readonly DependencyProperty IndexOddEvenProperty =
            DependencyProperty.RegisterAttached("IndexOddEven", typeof(IndexOddEven), typeof(IndexingStackPanel), new FrameworkPropertyMetadata(IndexOddEven.Odd));

        public static int GetIndex(DependencyObject obj)
        {
            return (int)obj.GetValue(IndexProperty);
        }

        public static void SetIndex(DependencyObject obj, int value)
        {
            obj.SetValue(IndexProperty, value);
        }

        public static SelectionLocation GetSelectionLocation(DependencyObject obj)
        {
            return (SelectionLocation)obj.GetValue(SelectionLocationProperty);
        }

        public static void SetSelectionLocation(DependencyObject obj, SelectionLocation value)
        {
            obj.SetValue(SelectionLocationProperty, value);
        }

        public static StackLocation GetStackLocation(DependencyObject obj)
        {
            return (StackLocation)obj.GetValue(StackLocationProperty);
        }

        public static void SetStackLocation(DependencyObject obj, StackLocation value)
        {
            obj.SetValue(StackLocationProperty, value);
        }

        public static IndexOddEven GetIndexOddEven(DependencyObject obj)
        {
            return (IndexOddEven)obj.GetValue(IndexOddEvenProperty);
        }

        public static void SetIndexOddEven(DependencyObject obj, IndexOddEven value)
        {
            obj.SetValue(IndexOddEvenProperty, value);
        }

        protected override Size MeasureOverride(Size constraint)
        {
            int count = InternalChildren.Count;
            SelectionLocation selection = SelectionLocation.Before;
            for (int i = 0; i < count; i++)
            {
                UIElement child = InternalChildren[i];
                SetIndex(child, i);
                // Parity counts from one: index 0 is tagged Odd, index 1 Even, index 2 Odd.
                SetIndexOddEven(child, i % 2 == 0 ? IndexOddEven.Odd : IndexOddEven.Even);
                // A single child is FirstAndLast; with three children, indexes 0, 1 and 2 become
                // First, Middle and Last.
                SetStackLocation(child, count == 1 ? StackLocation.FirstAndLast : i == 0 ? StackLocation.First : i == count - 1 ? StackLocation.Last : StackLocation.Middle);
                // This step runs before the selection test, so the child after the selected one
                // moves to After and only one child is ever Selected. With the second of four
                // children selected, they become Before, Selected, After, After.
                if (selection == SelectionLocation.Selected)
                    selection = SelectionLocation.After;
                // A child that carries no IsSelected value reads it as false, so a stack with
                // nothing selected stays Before all the way through.
                if (selection == SelectionLocation.Before && Selector.GetIsSelected(child))
                    selection = SelectionLocation.Selected;
                SetSelectionLocation(child, selection);
            }
            // The tags are set before the base measure runs, so the layout itself stays that of
            // the ordinary stack panel.
            return base.MeasureOverride(constraint);
        }
    }
}
