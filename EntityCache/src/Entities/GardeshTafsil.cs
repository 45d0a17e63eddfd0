/*
 * Holds one movement row keyed by Guid, with the source document's type and Guid, debit, credit,
 * price, discount and remaining amounts, quantities, product, dates and text. Only TafsilGuid,
 * MoeinGuid and KolGuid are indexed, so lookups on those three use an index while filters on other
 * columns scan the table.
 */
using System;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class GardeshTafsil : Serializable<IGardeshTafsil>, IGardeshTafsil, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public DateTime Date { get; set; }
        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public Guid AsGuid { get; set; }
        /// <summary>
        /// The document type appears three ways: as this raw short and as the Document and
        /// DocumentDet enums below; nothing in this class keeps them in step.
        /// </summary>
        public short AsType { get; set; }
        public Document EnAsType { get; set; }
        public DocumentDet AsTypeEnum { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public int Id2 { get; set; }
        public float QT { get; set; }
        public float QT2 { get; set; }
        public decimal Bazaryab { get; set; }
        public Guid VGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string SanadDesc { get; set; }
        public DateTime DateMoaser { get; set; }
        public string DateMoaserSh { get; set; }
        public decimal Rem { get; set; }
        public Guid DecimalGuid { get; set; }

        public string RowDesc
        {
            get; set;
        }
        [Indexed]
        public Guid TafsilGuid { get; set; }

        [Indexed]
        public Guid MoeinGuid { get; set; }

        [Indexed]
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }
    }
}
