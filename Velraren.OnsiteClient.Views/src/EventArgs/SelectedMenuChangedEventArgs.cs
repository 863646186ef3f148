/*
 * Event data naming the IMenuItemView that became selected; the item is stored as given, including
 * null.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;

    public class SelectedMenuChangedEventArgs : EventArgs
    {
        public SelectedMenuChangedEventArgs(IMenuItemView menuItem)
        {
            SelectedMenuItem = menuItem;
        }

        public IMenuItemView SelectedMenuItem { get; private set; }
    }
}
