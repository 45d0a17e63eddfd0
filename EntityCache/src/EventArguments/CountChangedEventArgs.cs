/*
 * Carries the new count to handlers of a count change; NewCount stays settable after construction.
 */
using System;

namespace EntityCache.EventArguments
{
    public class CountChangedEventArgs : EventArgs
    {
        public int NewCount
        {
            get;
            set;
        }

        public CountChangedEventArgs(int newCount)
        {
            this.NewCount = newCount;
        }
    }
}
