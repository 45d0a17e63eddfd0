/*
 * Plain cache row keyed by Guid that ties a parent, given by MasterGuid, to an HGuid of kind
 * HType, with a description.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace EntityCache.Entities
{
    public class CusSelectedDet
    { 
        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid HGuid { get; set; }

        public Int16 HType { get; set; }


        public Guid MasterGuid { get; set; }

        public string Description { get; set; }
    }
}
