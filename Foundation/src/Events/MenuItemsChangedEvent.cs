/*
 * Event message carrying a MenuItem, which is set only in the constructor.
 */
namespace Foundation.Events
{
    public class MenuItemsChangedEvent
    {
        public MenuItem CurrentMenuItem { get; private set; }

        public MenuItemsChangedEvent(MenuItem currentMenuItem)
        {
            CurrentMenuItem = currentMenuItem;
        }
    }
}
