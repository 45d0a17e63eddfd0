/*
 * Plain data pairing a partition id with a date.
 */
using System;

namespace PacketParser.Entities
{
    public class SyncPartition
    {
        public Int32 PartitionId { get; set; }
        public DateTime Date { get; set; }
    }
}
