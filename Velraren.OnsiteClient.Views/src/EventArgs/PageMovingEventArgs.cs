/*
 * Event data for a page move, holding a source and a target page index.
 */
namespace Velraren.OnsiteClient.Views.EventArgs
{
    using System;

    public class PageMovingEventArgs : EventArgs
    {
        public PageMovingEventArgs(int sourceIndex, int moveToIndex)
        {
            // Targets below 1 throw, for example moveToIndex 0; sourceIndex is stored without any
            // check.
            if(moveToIndex< 1)
            {
                throw new ArgumentOutOfRangeException("moveToIndex");
            }

            SourcePageIndex = sourceIndex;

            MoveToPageIndex = moveToIndex;
        }

        public int SourcePageIndex { get; private set; }
        public int MoveToPageIndex { get; private set; }

    }
}
