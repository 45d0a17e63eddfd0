/*
 * Wraps one integer count in an EventArgs so that count-change events can pass the new value to
 * their handlers.
 */
using System;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Carries the new count to event handlers.
    /// </summary>
    class CountChangedEventArgs : EventArgs
    {
        public int Count { get; set; }
        public CountChangedEventArgs(int count)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    Count = count;
                }
                catch (Exception ex)
                {
                    // The exception is passed to StartLog and not rethrown.
                    ex.StartLog();
                }
            }
        }
    }
}
