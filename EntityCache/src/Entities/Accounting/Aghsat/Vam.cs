/*
 * Plain SQLite row keyed by Guid for IVam, with no behaviour of its own. It holds two DateTime
 * values, a decimal Sum, a bool ST and several Guid references, including four fixed ZamenGuid
 * slots; a fifth slot would need a new property and column.
 */
using PacketParser.Entities.Interfaces.Accounting.Aghsat;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Aghsat
{
    public class Vam : IVam, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int Id2 { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public string DateSh { get; set; }
        /// <summary>
        /// Zarib is a float, unlike the decimal Sum. Values stored in it are binary floating point
        /// and may not keep exact decimal fractions.
        /// </summary>
        public float Zarib { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        public Guid PardakhtGuid { get; set; }
        public Guid HGuid_Vam { get; set; }
        public Guid HGuid_Seporde { get; set; }
        public Guid MoeinGuid { get; set; }
        public bool ST { get; set; }
        public Guid AghsatGuid { get; set; }
        public decimal Sum { get; set; }
        public Guid ZamenGuid1 { get; set; }
        public Guid ZamenGuid2 { get; set; }
        public Guid ZamenGuid3 { get; set; }
        public Guid ZamenGuid4 { get; set; }

    }
}
