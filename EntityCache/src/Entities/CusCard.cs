/*
 * Keeps one customer card row in the SQLite cache, keyed by Guid. It links the owner by CusGuid,
 * code and name, and holds the card name and number, an ST flag with its name and description, a
 * pass value, and start and expiry dates.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace EntityCache.Entities
{
    public class CusCard : global::Entities.Interfaces.ICusCard
    {
        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid CusGuid { get; set; }

        public string CardName { get; set; }

        public string CardNO { get; set; }

        public bool ST { get; set; }

        public string STDesc { get; set; }

        public string STName { get; set; }

        public string CusCode { get; set; }

        public string CusName { get; set; }

        public string Pass { get; set; }

        public DateTime DateStart { get; set; }

        public DateTime DateExpire { get; set; }

        public string Description { get; set; }
    }
}
