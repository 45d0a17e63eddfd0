/*
 * Maps a ReceptionHavale row to an SQLite table through sqlite-net, with price, dates,
 * ENHavaleType, terminal and message identifiers, and a quantity, under a parent found through the
 * indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class ReceptionHavale : IReceptionHavale, IParDarDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DateTime Date { get; set; }

        public string DateSh { get; set; }

        public string Description { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        public string Number { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        /// By default sqlite-net stores this as the enum's integer, so ENHavaleType numbers must
        /// stay stable for saved rows to keep their meaning.
        /// </summary>
        public ENHavaleType Type { get; set; }

        public string TerminalId { get; set; }

        public string PAN { get; set; }

        public string STAN { get; set; }

        public string RRN { get; set; }

        public string MerchantId { get; set; }

        public string MessageId { get; set; }

        public DateTime DateTasviye { get; set; }

        public string FullDescription { get; set; }

        public double Qt { get; set; }

        public Guid DecimalGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Get-only with no initializer, so it reads null here, and the attribute also keeps it out
        /// of the table.
        /// </summary>
        [IgnoreAttribute]

        public string ShortDescription { get; }
    }
}
