/*
 * Event message carrying the selected items in a public array field.
 */
namespace Foundation.Events
{
    public class SelectionEvent
    {
        public object[] SelectedItems;
    }
}
