/*
 * Represents one row of a product's movement record: product and depot, in and out quantities,
 * prices, discounts, tax and profit figures, and the document it came from. The display properties
 * resolve names by looking up the related records on every read rather than storing them. The
 * static methods forward queries to the cache repository's Ikardex store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;

namespace EntityCache.Business.Accounting
{
    public class KardexBusiness : Serializable<KardexBusiness>, IKardexProduct
    {
        private DateTime? _modified;

        public DateTime Modified
        {
            // An unset value reports the current time at each read, so two reads of an unset row
            // can differ.
            get { return _modified ?? DateTime.Now; }
            set { _modified = value; }
        }

        public Guid ProductGuid { get; set; }
        public Guid DepotGuid { get; set; }

        private DateTime? _dateM;

        public DateTime DateM
        {
            // Like Modified, an unset date falls back to the current moment, so DateSh then shows
            // today.
            get { return _dateM ?? DateTime.Now; }
            set { _dateM = value; }
        }

        public decimal Discount { get; set; }
        public decimal Fare { get; set; }
        public decimal VisitorPrice { get; set; }
        public decimal Tax { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        public Guid DetailGuid { get; set; }
        public float VorodQT { get; set; }
        public float KhorojQT { get; set; }
        public decimal UnitPrice { get; set; }
        public float? RemQT { get; set; }
        public decimal? UnitSood { get; set; }
        public decimal? TotalSood { get; set; }
        public decimal? RowSood { get; set; }
        public decimal? RemUnitPrice { get; set; }
        public decimal? RowSum { get; set; }
        public decimal? RemTotalPrice { get; set; }
        public HesabType? HType { get; set; }
        public Guid? UGuid { get; set; }
        public string Description { get; set; }
        public string RDescription { get; set; }
        public string ID2 { get; set; }
        public decimal? TotalHazine { get; set; }
        public string Serial { get; set; }
        public decimal? Avarez { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }

        /// <summary>
        /// Each read triggers a fresh lookup by ProductGuid, giving "" or 0 when no product is
        /// found. The tafsil, moein and depot names below work the same way.
        /// </summary>
        public string PrdName => ProductCompactBusiness.Get(ProductGuid)?.Name ?? "";
        public long prdCode => ProductCompactBusiness.Get(ProductGuid)?.Code ?? 0;
        public string TafsilName => TafsilBusiness.Get(TafsilGuid)?.Name ?? "";
        public string MoeinName => MoeinBusiness.Get(MoeinGuid)?.Name ?? "";
        public string DepotName => DepotBusiness.Get(DepotGuid)?.Name ?? "";

        /// <summary>
        /// Blocks synchronously on an async lookup at every read. A null UGuid is looked up as
        /// Guid.Empty, and a missing cashier yields "".
        /// </summary>
        public string CashierName =>
            Nito.AsyncEx.AsyncContext.Run(async () =>
                (await CashierBussiness.GetAsync(UGuid ?? Guid.Empty))?.Name ?? "");

        public string DateSh => Calendar.MiladiToShamsi(DateM);
        public bool IsChecked { get; set; }

        /// <summary>
        /// Forwards every filter unchanged to the repository. Any exception is logged and turned
        /// into an empty list, so a failure looks the same as finding no rows.
        /// </summary>
        public static async Task<List<KardexBusiness>> GetAllAsync(Guid? tafsilGuid,
            Guid? prdGuid, Guid? groupGuid, Guid? moeinGuid,
            Guid? depotGuid, string description, Guid? userGuid, string serial, DateTime? date1, DateTime? date2,
            decimal? price1, decimal? price2)
        {
            try
            {
                return await ClsCache.StaticCache.CacheRepository.Ikardex.GetAllAsync(tafsilGuid, prdGuid, groupGuid,
                    moeinGuid, depotGuid,
                    description, userGuid, serial, date1, date2, price1, price2);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new List<KardexBusiness>();
            }
        }

        public static Task<decimal> LastVorodPriceAVGAsync(Guid guid, Guid? depotGuid = null, DateTime? date = null,
            Guid? typeGuid = null)
        {
            // The arguments are passed in a different order from this method's own parameters:
            // guid, date, typeGuid, then depotGuid.
            return ClsCache.StaticCache.CacheRepository.Ikardex.LastVorodPriceAvgAsync(guid, date, typeGuid, depotGuid);
        }

        /// <summary>
        /// Unlike GetAllAsync, this has no catch, so repository exceptions reach the caller.
        /// </summary>
        public static Task<List<KardexBusiness>> GetLastRecordsByDateAsync(DateTime date)
        {
            return ClsCache.StaticCache.CacheRepository.Ikardex.GetLastRecordsByDateAsync(date);
        }
    }
}
