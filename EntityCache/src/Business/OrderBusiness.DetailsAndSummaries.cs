/*
 * Keeps an order's detail rows in `_listDetModels`, builds the footer and payment text for a
 * printed invoice, and checks that the linked Sanad lines balance. Every AddDet overload ends in
 * AddDet(OrderDetModel). That method subscribes the row's OnRowSumChanged and OnDisposed events,
 * appends the row, and raises this order's OnSumChanged. Det_OnRowSumChanged forwards later row
 * total changes, and Det_OnDisposed takes a row out of the list again. FactorFooterLabel and
 * FactorFooterValue are built in parallel, branch for branch, as `<br/>`-separated lines. Most
 * members catch exceptions, log them through WebErrorLog and return a default or a partly built
 * value instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using EntityCache.Entities;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using Newtonsoft.Json;
using PacketParser.Entities;
using Exception = System.Exception;

namespace EntityCache.Business
{
    public partial class OrderBusiness : PacketParser.Entities.Serializable<OrderBusiness>, PacketParser.Entities.IOrder, PacketParser.Entities.IHasGuid, PacketParser.Entities.Interfaces.IEntityCache, System.IDisposable, EntityCache.Interfaces.ISanadBusiness, EntityCache.Entities.IChangeIntegrity
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static readonly string filePath = PerfMonitor.GetCallerFile();

        #region ctor & Dispose    & Helper
        /// <summary>
        /// Merges a web order into this one by adding only the mapped lines whose ProductGuid is
        /// not already among ListKala. Existing lines keep their quantities and prices. Two web
        /// lines with the same new product are both added, because the check is made only against
        /// the current lines.
        /// </summary>
        public void Join(WebOrder order)
        {
            // The web order's ListKala is mapped into a fresh list, so the web order's own objects
            // are not placed in this order.
            List<OrderDetailBusiness> lstDet = OrderDetMapper.Instance.MapList(order.ListKala, new List<OrderDetailBusiness>());
            // The ListKala product Guids are projected again for every candidate, so the cost
            // grows with the product of both list sizes.
            List<OrderDetailBusiness> lstNotInCurrent =
              lstDet?.Where(x => !ListKala.Select(p => p.ProductGuid).Contains(x.ProductGuid)).ToList();
            // A null or empty mapping result leaves the order unchanged.
            if (lstNotInCurrent?.Count > 0)
            {
                // Each new web line is added on its own, so the invoice's own goods lines stay.
                foreach (OrderDetailBusiness det in lstNotInCurrent)
                    AddDet(det);
            }
        }
        #endregion

        #region HelperMethods

        #region Det & Kala & SubKala

        /// <summary>
        /// AddDet subscribes this handler to each row's OnRowSumChanged. It re-raises OnSumChanged
        /// with this order as sender, so listeners watch only the order and not each row.
        /// </summary>
        public async Task Det_OnRowSumChanged(object arg1, EventArgs arg2)
        {
            using var _ = new PacketParser.Entities.PerfMonitor("Det_OnRowSumChanged", filePath);
            try
            {
                // With no subscribers, nothing is raised and no exception is possible from the
                // raise.
                if (OnSumChanged != null)
                {
                    // Awaited here, so a subscriber's exception reaches the catch below and is
                    // logged rather than lost.
                    await PacketParser.Utilities.RaiseEvent(OnSumChanged, this, new System.EventArgs(), CancellationToken.None);
                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                // A ThreadAbortException is swallowed silently above; every other failure is
                // logged and the handler returns normally.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// Creates an empty row by passing Guid.Empty to the Guid overload.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(bool isGood)
        {
            return AddDet(isGood, System.Guid.Empty);
        }
        /// <summary>
        /// Picks the row kind: a goods row (OrderDetailBusiness), which copies this order's
        /// PriceType, or a service row (OrderServiceBusiness). Both are built with this order as
        /// owner and the given Guid.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(bool isGood, System.Guid Guid)
        {
            using var _ = new PacketParser.Entities.PerfMonitor("AddDet", filePath);
            try
            {
                if (isGood)
                {
                    return AddDet(new OrderDetailBusiness(this, Guid) { PriceType = PriceType });
                }
                else
                {
                    return AddDet(new OrderServiceBusiness(this, Guid));
                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            // Reached only when constructing or adding the row threw, so callers must expect null.
            return null;
        }

        /// <summary>
        /// Replaces every service row with the given list; goods rows are untouched. The result
        /// holds the wrapper created for each non-null entry, in input order.
        /// </summary>
        public List<EntityCache.Business.OrderDepot.OrderDetModel> AddDetList(List<OrderServiceBusiness> lstOrderService)
        {
            List<EntityCache.Business.OrderDepot.OrderDetModel> lstDetModels = new List<EntityCache.Business.OrderDepot.OrderDetModel>();
            using var _ = new PacketParser.Entities.PerfMonitor("AddDetList", filePath);

            // `i` records how far the method got, and the catch writes it to the log. For example,
            // 2 means the failure came from the list check.
            int i = 0;
            try
            {
                i = 1;
                // Service rows are cleared before the input is checked. A null list therefore
                // clears them, then throws at Any, which is logged with step 2, and an empty
                // result is returned.
                ClearListService();
                i = 2;
                if (lstOrderService.Any())
                {
                    i = 3;
                    foreach (OrderServiceBusiness det in lstOrderService)
                    {
                        if (det != null)
                        {
                            i = 4;
                            lstDetModels.Add(AddDet(det));
                        }
                    }
                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, string.Format("{0}//{1}:{2}", "List<OrderServiceBusiness> lstOrderService", "Line", i));
            }
            return lstDetModels;
        }

        /// <summary>
        /// Replaces every goods row with the given list while holding a lock on `_listDetModels`. A
        /// null list is treated as empty, so the call just clears the goods rows.
        /// </summary>
        public List<EntityCache.Business.OrderDepot.OrderDetModel> AddDetList(List<OrderDetailBusiness> lstOrderDet)
        {
            int i = 0;
            List<EntityCache.Business.OrderDepot.OrderDetModel> lstDetModels = new List<EntityCache.Business.OrderDepot.OrderDetModel>();
            using var _ = new PacketParser.Entities.PerfMonitor("AddDetList", filePath);

            try
            {
                // The list must exist before it can serve as the lock object;
                // AddDet(OrderDetModel) then finds it non-null and does not replace it.
                _listDetModels = _listDetModels ?? new List<EntityCache.Business.OrderDepot.OrderDetModel>();
                // Monitor locks are re-entrant, so the nested AddDet calls on this thread do not
                // block here.
                lock (_listDetModels)
                {
                    ClearListKala();
                    i = 1;
                    if (lstOrderDet == null)
                    {
                        lstOrderDet = new List<OrderDetailBusiness>();
                    }
                    if (lstOrderDet.Any())
                    {
                        foreach (OrderDetailBusiness det in lstOrderDet)
                        {
                            i = 2;

                            if (det != null)
                                lstDetModels.Add(AddDet(det));
                            i = 3;
                        }
                    }
                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp, string.Format("{0}//{1}:{2}", "List<OrderDetailBusiness> lstOrderDet", "Line", i));
            }
            return lstDetModels;
        }
        /// <summary>
        /// Builds a goods row from the given GardeshTafsilBusiness item and adds it through the
        /// OrderDetailBusiness overload.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(GardeshTafsilBusiness item)
        {
            return this.AddDet(new OrderDetailBusiness(this, item));
        }
        /// <summary>
        /// Every other AddDet overload ends here. A null Det is returned unchanged and nothing else
        /// happens. The same model added twice appears twice and gets both handlers twice.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(EntityCache.Business.OrderDepot.OrderDetModel Det)
        {
            using var _ = new PacketParser.Entities.PerfMonitor("AddDet", filePath);

            try
            {
                if (Det != null)
                {
                    // These subscriptions let later row total changes and row disposal reach this
                    // order.
                    Det.OnRowSumChanged += Det_OnRowSumChanged;
                    Det.OnDisposed += Det_OnDisposed;
                    if (_listDetModels is null)
                        _listDetModels = new List<EntityCache.Business.OrderDepot.OrderDetModel>();
                    _listDetModels.Add(Det);
                    if (OnSumChanged != null)
                    {
                        // Fired on the thread pool and not awaited, so subscribers can run after
                        // AddDet has returned. Their exceptions are not caught by this try block.
                        Task.Run(() => PacketParser.Utilities.RaiseEvent(OnSumChanged, this, new System.EventArgs(), CancellationToken.None));
                    }

                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            return Det;
        }

        /// <summary>
        /// Removes the disposed row, matching the sender against the model itself or either wrapped
        /// business object, so a dispose raised at either level is handled. Null entries are purged
        /// in the same pass. There is no await, so the method completes synchronously.
        /// </summary>
        private async Task Det_OnDisposed(object sender, System.EventArgs e)
        {
            _listDetModels.RemoveAll(p => p is null || p.orderDetBusiness == sender || p.orderServiceBusiness == sender || p == sender);
        }

        /// <summary>
        /// Wraps a goods detail in an OrderDetModel and adds it. Returns null when OrderDet is null
        /// or when construction failed.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(OrderDetailBusiness OrderDet)
        {
            using var _ = new PacketParser.Entities.PerfMonitor("AddDet", filePath);
            EntityCache.Business.OrderDepot.OrderDetModel detMdl = null;
            try
            {
                if (OrderDet != null)
                {
                    // MasterOrder is set before wrapping, so the row refers to this order even if
                    // it came from another one.
                    OrderDet.MasterOrder = this;
                    detMdl = new EntityCache.Business.OrderDepot.OrderDetModel(OrderDet);
                    AddDet(detMdl);
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            return detMdl;
        }

        /// <summary>
        /// Service counterpart of the goods overload: it sets MasterOrder to this order, wraps the
        /// service row and adds it. Returns null for a null input.
        /// </summary>
        public EntityCache.Business.OrderDepot.OrderDetModel AddDet(OrderServiceBusiness OrderService)
        {
            EntityCache.Business.OrderDepot.OrderDetModel det = null;
            using var _ = new PacketParser.Entities.PerfMonitor("AddDet", filePath);
            try
            {
                if (OrderService != null)
                {
                    OrderService.MasterOrder = this;
                    det = new EntityCache.Business.OrderDepot.OrderDetModel(OrderService);
                    AddDet(det);
                }
            }
            catch (ThreadAbortException exp)
            {
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
            return det;
        }

        public bool IsDuplicate(OrderDetailBusiness det)
        {
            // A duplicate is another goods row with the same product and the same unit price. A
            // row never counts as its own duplicate, because it is compared by Guid. A null det
            // throws.
            return _listDetModels?.Where(p => p != null && p.IsKala && p.Guid != det.Guid && p.orderDetBusiness.ProductGuid == det.ProductGuid && p.UnitPrice == det.Price).Any() == true;
        }

        /// <summary>
        /// Removes every goods row (IsKala true) and any null entries; service rows stay.
        /// </summary>
        public void ClearListKala()
        {
            this._listDetModels?.RemoveAll(p => p is null || p.IsKala == true);
        }
        /// <summary>
        /// Removes every service row (IsKala false) and any null entries; goods rows stay.
        /// </summary>
        public void ClearListService()
        {
            this._listDetModels?.RemoveAll(p => p is null || p.IsKala == false);
        }
        #endregion

        #region Sanad

        /// <summary>
        /// True when there are no Sanad lines. Otherwise it is true only if every line passes
        /// CheckValidation and total debit equals total credit. For example, lines of 100/0 and
        /// 0/100 give 100 = 100 and pass, while 100/0 and 0/90 fail. Any exception, including one
        /// from a null line in the loop, yields false.
        /// </summary>
        public bool SanadDetIsOk()
        {
            using var _ = new PacketParser.Entities.PerfMonitor("SanadDetIsOk", filePath);
            try
            {
                if (this.ListSanad != null && ListSanad.Count > 0)
                {
                    bool isOk = true;
                    decimal debit = 0;
                    decimal credit = 0;

                    foreach (Sanad_DetBusiness item in this.ListSanad)
                    {
                        debit += item.Debit;
                        credit += item.Credit;
                        // The loop keeps summing after a failed line, so both totals cover every
                        // line.
                        isOk = isOk && !item.CheckValidation().HasError;
                    }
                    isOk = isOk && debit == credit;
                    return isOk;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return false;
            }
        }

        #endregion
        /// <summary>
        /// Drops the row list and linked Sanad references and disposes the reception and payment
        /// objects before the base class disposes. Rows are not disposed one by one.
        /// </summary>
        public void Dispose()
        {
            this._listDetModels = null;
            this._linkedSanad = null;
            this._reception?.Dispose();
            this._reception = null;
            this._pardakht?.Dispose();
            this._pardakht = null;
            base.Dispose();
        }
        #endregion

        #region Properties

        #region Public
        /// <summary>
        /// لیبلهای تعیین تکلیف کف فاکتور
        /// </summary>
        public string FactorFooterLabel
        {
            // Adds label lines in a fixed order, so they pair with the lines of FactorFooterValue.
            // With no discount, no reception or payment, a zero BeforeAccount and an AfterAccount
            // equal to the account, the result is just the grand-total label. On an exception, the
            // labels built so far are returned.
            get
            {
                string labels = "";
                try
                {
                    if (Discount > 0)
                    {
                        labels += "جمع اقلام" + "<br/>";
                        labels += "تخفیف" + "<br/>";
                    }
                    labels += "جمع کل";
                    // The received or paid line and the remainder line appear when either sum is
                    // positive. The received label wins when the reception sum is positive.
                    if ((Reception != null && Reception.Sum > 0) || (Pardakht != null && Pardakht.Sum > 0))
                    {
                        labels += "<br/>";
                        if (Reception?.Sum > 0)
                        {
                            labels += "دریافتی";
                        }
                        else
                        {
                            labels += "پرداختی";
                        }
                        labels += "<br/>";
                        labels += "مانده فاکتور";
                    }

                    if (BeforeAccount != 0)
                    {
                        labels += "<br/>مانده از قبل";
                        labels += "<br/>مانده پس از فاکتور";
                    }
                    // A missing Tafsil counts as an account of 0 here.
                    if (AfterAccount != (Tafsil?.Account ?? 0))
                    {
                        labels += "<br/>مانده فعلی";
                    }
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
                return labels;
            }
        }

        /// <summary>
        /// مقادیر تعیین تکلیف کف فاکتور
        /// </summary>
        public string FactorFooterValue
        {
            // Builds the values that sit beside FactorFooterLabel. Amounts are formatted with "N0"
            // (grouped, no decimals) in the fa-IR culture. `i` marks the last step reached so the
            // log can place a failure.
            get
            {
                int i = 0;
                string values = "";
                try
                {
                    i = 1;

                    if (Discount > 0)
                    {
                        i = 2;
                        // The discount pair is the items sum followed by DiscountString, shown
                        // only when Discount is positive.
                        values += SumKala.ToString("N0", CultureInfo.CreateSpecificCulture("fa-Ir"));
                        i = 3;
                        values += "<br/>";
                        i = 4;
                        values += DiscountString;
                        i = 5;
                        values += "<br/>";
                        i = 6;
                    }
                    i = 7;
                    // The always-present total line uses Sum.
                    values += Sum.ToString("N0", CultureInfo.CreateSpecificCulture("fa-Ir"));
                    i = 8;
                    if ((Reception != null && Reception.Sum > 0) || (Pardakht != null && Pardakht.Sum > 0))
                    {
                        i = 9;
                        values += "<br/>";
                        i = 10;
                        if (Reception?.Sum > 0)
                        {
                            values += ReceptionSum.ToString("N0", CultureInfo.CreateSpecificCulture("fa-Ir"));
                        }
                        else
                        {
                            values += PardakhtSum.ToString("N0", CultureInfo.CreateSpecificCulture("fa-Ir"));
                        }
                        i = 20;
                        values += "<br/>";
                        i = 21;
                        // The remainder is TotalSum minus both sums. For example, a total of
                        // 1,000,000 with 600,000 received and nothing paid shows 400,000.
                        values += (TotalSum - ReceptionSum - PardakhtSum).ToString("N0", CultureInfo.CreateSpecificCulture("fa-Ir"));
                        i = 22;
                    }
                    i = 23;
                    if (BeforeAccount != 0)
                    {
                        i = 24;
                        // Balances are shown as absolute values followed by GetTashkhisValue's
                        // text for the sign. These two use "N0" in the current culture, not fa-IR.
                        values += "<br/>" + Math.Abs(BeforeAccount).ToString("N0") + " " + PacketParser.Utilities.GetTashkhisValue(BeforeAccount);
                        i = 25;
                        values += "<br/>" + Math.Abs(AfterAccount).ToString("N0") + PacketParser.Utilities.GetTashkhisValue(AfterAccount);
                        i = 26;
                    }

                    #region مانده فعلی
                    i = 27;
                    // The current-balance line is added only when Tafsil is non-null and
                    // AfterAccount differs from Tafsil.Account.
                    if (Tafsil != null)
                    {
                        if (AfterAccount != Tafsil?.Account)
                        {
                            values += "<br/>" + Math.Abs(Tafsil?.Account ?? 0).ToString("N0") + (Tafsil == null ? null : PacketParser.Utilities.GetTashkhisValue(Tafsil.Account));
                        }
                    }
                    i = 30;
                    #endregion

                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp, $"{"Line"}:{i}");
                }
                return values;
            }
        }

        /// <summary>
        /// Joins the reception's cash, bank and cheque items, in that order, as AndroidPrintText
        /// followed by the amount text. Null items and items with Price of zero or less are
        /// skipped. `&lt;br/&gt;` goes only between entries, never before the first. An empty
        /// string means nothing was received.
        /// </summary>
        public string ReceptionSummary
        {
            get
            {
                using var _ = new PacketParser.Entities.PerfMonitor("ReceptionSummary", filePath);
                string innerString = "";
                try
                {
                    if (Reception?.ListNaghd?.Count > 0)
                    {
                        foreach (ReceptionNaghdBusiness item in Reception.ListNaghd)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "  مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "  مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                    if (Reception?.ListBank?.Count > 0)
                    {
                        foreach (ReceptionHavaleBusiness item in Reception.ListBank)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "   مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "   مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                    if (Reception?.ListCheck?.Count > 0)
                    {
                        foreach (ReceptionCheckBusiness item in Reception.ListCheck)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "    مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "     مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
                return innerString;
            }
        }

        /// <summary>
        /// Same layout as ReceptionSummary, built from the payment's Naghd, Bank and CheckSh lists
        /// in that order.
        /// </summary>
        public string PaymentSummary
        {
            get
            {
                using var _ = new PacketParser.Entities.PerfMonitor("PaymentSummary", filePath);
                string innerString = "";
                try
                {
                    if (Pardakht?.Naghd?.Count > 0)
                    {
                        foreach (PardakhtNaghdBusiness item in Pardakht.Naghd)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "  مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "  مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                    if (Pardakht?.Bank?.Count > 0)
                    {
                        foreach (PardakhtBankBusiness item in Pardakht.Bank)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "   مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "   مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                    if (Pardakht?.CheckSh?.Count > 0)
                    {
                        foreach (PardakhtCheckShBusiness item in Pardakht.CheckSh)
                        {
                            if (item == null)
                                continue;
                            if (item.Price > 0)
                            {
                                if (innerString == "")
                                {
                                    innerString += item.AndroidPrintText + "    مبلغ:" + item.PriceString;
                                }
                                else
                                {
                                    innerString += "<br/>" + item.AndroidPrintText + "     مبلغ:" + item.PriceString;
                                }
                            }
                        }

                    }
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
                return innerString;
            }
        }
        /// <summary>
        /// The sign depends on direction. For Sale or Return_Sale_Agent it is ReceptionSum −
        /// TotalSum, so a total of 1,000 with 400 received gives −600. For Buy or Return_Buy_Agent
        /// it is TotalSum − PardakhtSum, so a total of 1,000 with 400 paid gives 600. Any other
        /// FactorType, or an exception, gives 0.
        /// </summary>
        public decimal Rem
        {
            get
            {
                try
                {
                    if (FactorType == Document.Sale || FactorType == Document.Return_Sale_Agent)
                    {
                        decimal orderRes = TotalSum;
                        return ReceptionSum - orderRes;
                    }

                    if (FactorType == Document.Buy || FactorType == Document.Return_Buy_Agent)
                    {
                        return (TotalSum - PardakhtSum);
                    }

                    return 0;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return 0;
                }
            }
        }
        /// <summary>
        /// True only when OldOrder exists and its Sum is positive; an old order with a zero sum
        /// counts as a new one.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return !(OldOrder == null || OldOrder?.Sum <= 0);
            }
        }
        /// <summary>
        /// جمع بدهکار مجموع سند
        /// </summary>
        /// <returns></returns>
        public decimal Debit
        {
            // Null lines count as 0, and a null ListSanad gives 0.
            get
            {
                return this.ListSanad?.Sum(x => x?.Debit ?? 0) ?? 0;
            }
        }
        /// <summary>
        /// جمع بستانکار مجموع سند
        /// </summary>
        /// <returns></returns>
        public decimal Credit
        {
            // Same null handling as Debit; SanadDetIsOk requires the two totals to be equal.
            get
            {
                return this.ListSanad?.Sum(x => x?.Credit ?? 0) ?? 0;
            }
        }

        /// <summary>
        /// Exposes `listSanadDet` typed as IReadOnlyList, so callers get no Add or Remove through
        /// this property.
        /// </summary>
        public IReadOnlyList<Sanad_DetBusiness> ListSanad_Det { get => listSanadDet; }
        /// <summary>
        /// A fraction of Sum, not a percentage: Keraye 50 on a Sum of 1,000 reads 0.05, rounded to
        /// three decimals. It reads 0 when Sum is zero or negative. The setter reverses this, so
        /// 0.05 on a Sum of 1,000 sets Keraye to 50. Setting it while Sum is 0 sets Keraye to 0.
        /// </summary>
        public float KerayePercent
        {
            get
            {
                if (Sum > 0)
                {
                    // The division is done in float, so large amounts lose precision before
                    // rounding.
                    return (float)Math.Round((float)Keraye / (float)Sum, 3);
                }
                return 0;
            }
            set
            {
                this.Keraye = (decimal)Math.Round(value * (float)Sum, 0);
            }
        }
        public string KerayePercentString
        {
            get
            {
                // The fraction is written with "/" in place of ".". ToString uses the current
                // culture, so a culture with a comma separator leaves the text unchanged.
                return this.KerayePercent.ToString().Replace(".", "/");
            }
            set
            {
                // The text goes to ParseTofloat with 0 and 3 passed through, then to the
                // KerayePercent setter, which recomputes Keraye from Sum.
                this.KerayePercent = PacketParser.Utilities.ParseTofloat(value, 0, 3);
            }
        }
        public string KerayeString
        {
            get
            {
                // Grouped with no decimals in the current culture; the setter parses text back
                // with ParseToDecimal.
                return this.Keraye.ToString("N0");
            }
            set
            {
                this.Keraye = PacketParser.Utilities.ParseToDecimal(value);
            }
        }

        #endregion
        #endregion
    }
}
