/*
 * Event data for showing a message, holding a title and a description that are stored in that
 * order and read-only afterwards.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;

    public class ShowMessageEventArgs : EventArgs
    {
        public ShowMessageEventArgs(string title,string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; private set; }
        public string Description { get; private set; }
    }
}
