/*
 * Event data holding a single decimal sum, set once through the constructor.
 */
using System;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes.Misc
{
    public class SumChangedEventArgs : EventArgs
    {
        public decimal Sum { get; set; }
        /// <summary>
        /// The assignment runs inside a PerfMonitor scope, and any exception is logged rather than
        /// thrown.
        /// </summary>
        public SumChangedEventArgs(decimal sum)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    Sum = sum;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
