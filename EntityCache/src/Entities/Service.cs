using System;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// Local row for a service item, keyed by Guid; the table is created from these public
    /// properties, so renaming one changes its column.
    /// </summary>
    public class Service : IService
    {
        #region IService Members

        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public HesabType HType { get; set; }

        public Guid GroupGuid { get; set; }

        public Guid VahedGuid { get; set; }

        /// <summary>
        /// Price1 to Price8 are eight separate price tiers held in parallel columns, not a list.
        /// </summary>
        public decimal Price1 { get; set; }

        public decimal Price2 { get; set; }

        public decimal Price3 { get; set; }

        public decimal Price4 { get; set; }

        public decimal Price5 { get; set; }

        public decimal Price6 { get; set; }

        public decimal Price7 { get; set; }

        public decimal Price8 { get; set; }

        public short TafsilLevel { get; set; }

        public Guid TafsilLevelGuid { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Status and IsMaliat are plain bools, so an unset row reads as false for both.
        /// </summary>
        public bool IsMaliat { get; set; }

        #endregion
    }
}
