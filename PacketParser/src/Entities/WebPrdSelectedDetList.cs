/*
 * Holds one detail row that ties a PrdGuid to a MasterGuid, with a description and Modified time.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebPrdSelectedDetList : IPrdSelectedDetList
    {

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid MasterGuid { get; set; }
        public string Description { get; set; }

    }
}
