/*
 * Wraps one DataLoadState value in an EventArgs so that state-change events can pass it to their
 * handlers.
 */
using System;
using IXRIVAN.Enum;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Carries the new DataLoadState to event handlers.
    /// </summary>
    class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(DataLoadState state)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    State = state;
                }
                catch (Exception ex)
                {
                    // The exception is passed to StartLog and not rethrown.
                    ex.StartLog();
                }
            }
        }

        /// <summary>
        /// The setter is public, so a handler can overwrite the value set in the constructor.
        /// </summary>
        public DataLoadState State { get; set; }
    }
}
