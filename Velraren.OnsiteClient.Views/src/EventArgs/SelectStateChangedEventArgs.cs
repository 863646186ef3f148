/*
 * Event data reporting a new selection state as one boolean that is fixed at construction.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;
    
    public class SelectStateChangedEventArgs : EventArgs
    {
        public SelectStateChangedEventArgs(bool selected)
        {
            Selected = selected;
        }

        public bool Selected { get; private set; }
    }
    
}
