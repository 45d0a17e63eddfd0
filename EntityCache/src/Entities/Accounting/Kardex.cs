/*
 * A sqlite-net row keyed by Guid that implements IKardexProduct. It ties a product, a depot and a
 * document (SanadGuid with SanadType, plus DetailGuid) to in and out quantities and a unit price.
 * The nullable members map to columns that accept NULL, so a row can be stored with them unset and
 * readers must handle null. The class computes none of these values.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    public class Kardex : IKardexProduct
    {

        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ProductGuid { get; set; }
        public Guid DepotGuid { get; set; }
        public DateTime DateM { get; set; }
        public decimal Discount { get; set; }
        public decimal Fare { get; set; }
        public decimal VisitorPrice { get; set; }
        public decimal Tax { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        public Guid DetailGuid { get; set; }
        /// <summary>
        /// VorodQT and KhorojQT are single-precision floats, exact for whole numbers only up to
        /// 2^24; a quantity of 16777217 is stored as 16777216.
        /// </summary>
        public float VorodQT { get; set; }
        public float KhorojQT { get; set; }
        public decimal UnitPrice { get; set; }

        #region IKardexProduct

        public float? RemQT { get; set; }
        public decimal? UnitSood { get; set; }
        public decimal? TotalSood { get; set; }
        public decimal? RowSood { get; set; }
        public bool? Invalidated { get; set; }
        public decimal? RemUnitPrice { get; set; }

        public decimal? RowSum { get; set; }
        public decimal? RemTotalPrice { get; set; }
        #endregion

        public HesabType? HType { get; set; }
        public Guid? UGuid { get; set; }
        public string Description { get; set; }
        public string RDescription { get; set; }

        #region IKardexExtra
        public string ID2 { get; set; }

        public decimal? TotalHazine { get; set; }

        public string Serial { get; set; }

        public decimal? Avarez { get; set; }

        public Guid TafsilGuid { get; set; }
        #endregion

        #region IKardex
        public Guid MoeinGuid { get; set; }
        #endregion
    }
}
