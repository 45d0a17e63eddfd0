/*
 * Flat accounting row that implements IGardeshHesab and can also copy itself. Map writes each
 * settable property of a source row onto a destination row, creating a new row when none is given.
 * MapList hands a whole sequence to MapperUtilities.MapList with this instance as the mapper.
 * Scalar values are copied, the PrdInfo and ServiceInfo references are shared, and LstTafsiliItems
 * is rebuilt through GardeshTafsil's own MapList.
 */
using PacketParser.Entities.Accounting;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class WebGardeshHesab : PacketParser.Entities.Accounting.IGardeshHesab, IItemMapper<WebGardeshHesab, WebGardeshHesab>
    {
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }
        public DocumentDet AsTypeEnum { get; set; }
        public string AutoDescriptionShort { get; set; }
        public decimal Bazaryab { get; set; }
        public decimal Credit { get; set; }
        public string CreditForDisplay { get; set; }
        public DateTime Date { get; set; }
        public DateTime DateMoaser { get; set; }
        public string DateMoaserSh { get; set; }
        public string DateSh { get; set; }
        public decimal Debit { get; set; }
        public string DebitForDisplay { get; set; }
        public Guid DecimalGuid { get; set; }
        public short depId { get; set; }
        public Guid DepotGuid { get; set; }
        public string DescForDisplay { get; set; }
        public string Description { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Get-only with no initializer, and the class declares no constructor, so it stays null on
        /// this type and Map has nothing to copy.
        /// </summary>
        public string DiscountForDisplay { get; }
        public float DiscountPercent { get; set; }
        public Guid Guid { get; set; }
        public int Id2 { get; set; }
        public bool Ischecked { get; set; }
        public bool IsFactor { get; set; }
        public Guid KolGuid { get; set; }
        public DateTime Modified { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public IProduct PrdInfo { get; set; }
        public decimal Price { get; set; }
        public string PriceForDisplay { get; set; }
        public float QT { get; set; }
        public float QT2 { get; set; }
        public decimal Rem { get; set; }
        public string RemForDisplay { get; set; }
        public string RowDesc { get; set; }
        public string RowSumForDisplay { get; set; }
        public string SanadDesc { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string Serial { get; set; }
        public IService ServiceInfo { get; set; }
        public decimal Sood { get; set; }
        public Guid TafsilGuid { get; set; }
        public List<GardeshTafsil> LstTafsiliItems { get; set; }
        public string TafsiliItems { get; set; }
        public string TafsilItemName { get; set; }
        public string Tashkhis { get; set; }
        public Guid TypeGuid { get; set; }
        public Guid UGuid { get; set; }
        public string UserName { get; set; }
        public string vahedForDisplay { get; set; }
        public Guid VGuid { get; set; }

        /// <summary>
        /// Map never reads this instance, so any WebGardeshHesab can act as the mapper. A
        /// destination that is passed in is filled in place and returned; otherwise a new row is
        /// returned.
        /// </summary>
        public WebGardeshHesab Map(WebGardeshHesab source, WebGardeshHesab destination = null)
        {
            // If a copy throws, the error is logged and the destination is still returned, holding
            // only the properties copied up to that point.
            try
            {
                // A null source returns null even when a destination was passed, and that
                // destination is left unchanged.
                if (source == null) { destination = null; return destination; };
                destination = destination ?? new WebGardeshHesab();
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.Bazaryab = source.Bazaryab;
                destination.Credit = source.Credit;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.Date = source.Date;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.DateSh = source.DateSh;
                destination.Debit = source.Debit;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DecimalGuid = source.DecimalGuid;
                destination.depId = source.depId;
                destination.DepotGuid = source.DepotGuid;
                destination.DescForDisplay = source.DescForDisplay;
                destination.Description = source.Description;
                destination.Discount = source.Discount;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Guid = source.Guid;
                destination.Id2 = source.Id2;
                destination.Ischecked = source.Ischecked;
                destination.IsFactor = source.IsFactor;
                destination.KolGuid = source.KolGuid;
                destination.Modified = source.Modified;
                destination.MoeinGuid = source.MoeinGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.Price = source.Price;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Rem = source.Rem;
                destination.RemForDisplay = source.RemForDisplay;
                destination.RowDesc = source.RowDesc;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.SanadDesc = source.SanadDesc;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Sood = source.Sood;
                destination.TafsilGuid = source.TafsilGuid;
                destination.TafsiliItems = source.TafsiliItems;
                destination.TafsilItemName = source.TafsilItemName;
                destination.Tashkhis = source.Tashkhis;
                destination.TypeGuid = source.TypeGuid;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.VGuid = source.VGuid;
                // These are reference assignments, so both rows point to the same product and
                // service objects, and a change made through either row is seen by both.
                destination.PrdInfo = source.PrdInfo;
                destination.ServiceInfo = source.ServiceInfo;
                // When the source list is null, the destination keeps the list it already had; for
                // example, reusing a destination that held two items leaves those two items in
                // place. Otherwise the items go through GardeshTafsil.MapList with a fresh List
                // given as its destination.
                if (source.LstTafsiliItems != null)
                    destination.LstTafsiliItems = new GardeshTafsil().MapList(source.LstTafsiliItems, new List<PacketParser.Entities.Accounting.GardeshTafsil>());
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            return destination;
        }
        /// <summary>
        /// Passes this instance as the mapper, so the result follows MapperUtilities.MapList's
        /// handling of null input and of the destination list.
        /// </summary>
        public List<WebGardeshHesab> MapList(IEnumerable<WebGardeshHesab> source, List<WebGardeshHesab> destination = null)
            => MapperUtilities.MapList<WebGardeshHesab, WebGardeshHesab>(source, this, destination);
    }
}
