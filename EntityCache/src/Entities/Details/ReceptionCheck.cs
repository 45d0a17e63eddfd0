/*
 * Maps a ReceptionCheck row to an SQLite table through sqlite-net, holding bank name, number,
 * dates, price and an ENUMCheck status, under a parent found through the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class ReceptionCheck : IReceptionCheck, IParDarDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string BankName { get; set; }

        public DateTime Date { get; set; }

        public string DateSh { get; set; }

        /// <summary>
        /// sqlite-net keeps enum values as integers by default, so the table holds the number
        /// behind each ENUMCheck member.
        /// </summary>
        public ENUMCheck Status { get; set; }

        public string Description { get; set; }

        public string HesabNum { get; set; }

        public string Number { get; set; }

        public bool Personal { get; set; }

        public long PoshtNomreh { get; set; }

        public decimal Price { get; set; }

        public Guid DecimalGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        public Guid A2re_PardazandeHTreeGuid { get; set; }

        public DateTime A2re_ReceptionDate { get; set; }

        public bool Aval2re { get; set; }

        /// <summary>
        /// Excluded from the table, so it is not persisted and reads null on loaded rows.
        /// </summary>
        [IgnoreAttribute]
        public string ShortDescription { get; set; }
    }
}
