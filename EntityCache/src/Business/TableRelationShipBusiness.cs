/*
 * Describes the source document behind an accounting link, found by SanadGuid and SanadType, and
 * exposes its date, customer name, amount, Tafsil code and a caption. SanadType picks one of three
 * lazily loaded records: a reception, a payment or, for other types, an order. Each loader fetches
 * on first read and keeps the result in a private field. Every public property switches on
 * SanadType to read from the matching record.
 */
using EntityCache.Business;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;

namespace EntityCache.Business
{
    public class TableRelationShipBusiness : ITableRelationShip
    {
        #region State

        /// <summary>
        /// These caches are never cleared, so SanadGuid and SanadType must be set before the first
        /// read; later changes do not reload them.
        /// </summary>
        OrderBusiness _orderItem;
        ReceptionBusiness _ReceptionItem;
        PardakhtBusiness _pardakhtItem;

        #endregion

        #region Property

        private ReceptionBusiness ReceptionItem
        {
            get
            {
                // A null cache means not loaded yet or not found, so the lookup repeats on each
                // read until it returns a record.
                if (_ReceptionItem == null)
                {
                    if (SanadType == Document.Reception)
                        _ReceptionItem = ReceptionBusiness.Get(SanadGuid);
                }
                return _ReceptionItem;
            }
        }
        private OrderBusiness orderItem
        {
            get
            {
                if (_orderItem == null)
                {
                    // Only these order-like types trigger a load; any other type not handled as
                    // reception or payment leaves orderItem null.
                    if (SanadType == Document.Factor || SanadType == Document.GharardadSell || SanadType == Document.Service || SanadType == Document.DecliningOrder || SanadType == Document.Prebuy || SanadType == Document.order123 ||SanadType==Document.BarBargashti ||SanadType==Document.GheymatBargashti)
                        _orderItem = AsyncContext.Run(() => OrderBusiness.GetAsync(SanadGuid));
                }
                return _orderItem;
            }
        }
        private PardakhtBusiness pardakhtItem
        {
            get
            {
                if (_pardakhtItem == null)
                {
                    if (SanadType == Document.Pardakht)
                        _pardakhtItem = PardakhtBusiness.Get(SanadGuid);
                }
                return _pardakhtItem;
            }
        }
        /// <summary>
        /// Reads the loaded record without null checks, so the record for SanadGuid must be
        /// loadable for the given type.
        /// </summary>
        public string DateSh
        {
            get
            {
                switch (SanadType)
                {
                    case Document.Reception:
                        return ReceptionItem.DateSh;
                    case Document.Pardakht:
                        return pardakhtItem.DateSh;
                    default:
                        return orderItem.DateSh;
                }
            }
        }
        public string CustomerFullName
        {
            get
            {

                // A missing record yields an empty name instead of throwing.
                switch (SanadType)
                {
                    case Document.Reception:
                        return ReceptionItem?.FullName ?? "";
                    case Document.Pardakht:
                        return pardakhtItem?.FullName ?? "";
                    default:
                        return orderItem?.CustomerFullName ?? "";
                }
            }
        }
        public decimal Sum
        {
            get
            {

                // Reception and payment use Sum and orders use TotalSum; a missing record gives 0.
                switch (SanadType)
                {
                    case Document.Reception:
                        return ReceptionItem?.Sum ?? 0;
                    case Document.Pardakht:
                        return pardakhtItem?.Sum ?? 0;
                    default:
                        return orderItem?.TotalSum ?? 0;
                }
            }
        }

        public decimal SPrice1 { get; private set; }
        public decimal SPrice2 { get; private set; }
        public string Code
        {
            get
            {
                switch (SanadType)
                {
                    case Document.Reception:
                        // Returns the record's Tafsil code as text, or an empty string when the
                        // record or its Tafsil is missing.
                        return ReceptionItem?.Tafsil?.Code.ToString() ?? "";
                    case Document.Pardakht:
                        return pardakhtItem?.Tafsil?.Code.ToString() ?? "";
                    default:
                        return orderItem?.Tafsil?.Code.ToString() ?? "";
                }
            }
        }
        public string Description
        {
            get
            {
                switch (SanadType)
                {
                    case Document.Reception:
                        return "دریافت ("+ ReceptionItem.Id2.ToString() + ")";
                    case Document.Pardakht:
                        return "پرداخت (" + pardakhtItem.Id2.ToString() + ")";
                    default:
                        // Example: in the Pardakht case with Id2 42, the fixed label is followed
                        // by " (42)". Orders use the display name of their FactorType as the
                        // label.
                        return orderItem.FactorType.GetDisplay() +" (" + orderItem.Id2.ToString()+")";
                }
            }
        }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        public decimal SanadPrice
        {
            get
            {
                // Same amount sources as Sum but with no null guards, so the record must exist.
                switch (SanadType)
                {
                    case Document.Reception:
                        return ReceptionItem.Sum;
                    case Document.Pardakht:
                        return pardakhtItem.Sum;
                    default:
                        return orderItem.TotalSum;
                }
            }
        }

        #endregion

        #region GetAll

        internal static List<TableRelationShipBusiness> GetAll(Guid Guid, Document SanadType)
        {
            return null;
        }

        #endregion
    }

}
