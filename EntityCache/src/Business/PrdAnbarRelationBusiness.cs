using PacketParser.Entities;
using System;

namespace EntityCache.Business
{
    /// <summary>
    /// Stock of one product in one depot (anbar).
    /// </summary>
    public class PrdAnbarRelationBusiness : IPrdAnbarRelation
    {
        public double Amount { get; set; }
        public Guid AnbarGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public double Min { get; set; }
        public float AmountFirst { get; set; }
        public decimal Price { get; set; }
        public bool Status { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Name of the depot.
        /// </summary>
        public string Name => DepotBusiness.Get(AnbarGuid)?.Name;
    }
}
