using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Business.Accounting;
using EntityCache.Entities;
using EntityCache.Interfaces;
using Nito.AsyncEx;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using static EntityCache.ClsCache;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    /// <summary>
    /// فاکتور خرید یا فروش که شامل جزئیاتش است
    /// </summary>
    public partial class OrderBusiness : Serializable<OrderBusiness>, IOrder, IEntityCache, ISanadBusiness, IChangeIntegrity
    {
        /// <summary>
        ///     این تابع تعیین می کند که کاربر جاری آیا مجوز حذف با این شماره فاکتور را دارد یا خیر
        /// </summary>
        /// <returns>در صورتی که دارای مجوز حذف باشد مقدار درستی و در صورتی که مجوز حذف را نداشته باشد، مقدار نادرستی را برمی گرداند</returns>
        public bool CanDelete()
        {
            var monitor = new PerfMonitor();
            try
            {
                // Captured once and compared with UserAccGuid in the "self" checks below.
                var userGuid = UserAccBusiness.CurrentUser.Guid;

                switch (FactorType)
                {
                    case Document.Sell:
                        // Allowed with the general right, or with the "self" right when the
                        // invoice's UserAccGuid is the current user. == binds tighter than &, so
                        // the self flag is combined with the result of the comparison. Both
                        // operands are always evaluated.
                        if (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Delete ||
                            (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Delete_Self & UserAccGuid == UserAccBusiness.CurrentUser.Guid))
                            return true;
                        return false;

                    case Document.Factor:
                        if (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Delete ||
                            (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Delete_Self & UserAccGuid == userGuid))
                            return true;
                        return false;

                    case Document.BackFactor:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Delete ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Delete_Self & UserAccGuid == userGuid))
                            return true;
                        return false;

                    case Document.BackSell:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Delete ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Delete_Self & UserAccGuid == userGuid))
                            return true;
                        return false;

                    case Document.Zayeat:
                        if (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Delete ||
                            (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Delete_Self & UserAccGuid == userGuid))
                            return true;
                        return false;

                    // Any document type not listed above is allowed without checking access.
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing current user, is logged and treated as a
                // denial.
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                // The finally block runs on every return path, including the early returns inside
                // the switch, so the monitor is always disposed.
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Refuses when the related document is closed. Otherwise it follows the same
        /// general-or-own-invoice rule as CanDelete, using the update rights.
        /// </summary>
        public async Task<bool> CanUpdateAsync()
        {
            var monitor = new PerfMonitor();
            try
            {
                var UserGuid = UserAccBusiness.CurrentUser.Guid;

                //اگر سند بسته باشد ویرایش مجاز نیست

                if (await SanadBusiness.GetSanadSTByGuidTypeAsync(Guid, FactorType) == SanadSt.Closed)
                    return false;

                // The closed-document check runs before the switch, so a closed document refuses
                // editing even for a user with full update access.
                switch (FactorType)
                {
                    case Document.Sell:
                        if (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Update ||
                            (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Update_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Factor:
                        if (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Update ||
                            (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Update_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackFactor:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Update ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Update_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackSell:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Update ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Update_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Zayeat:
                        if (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Update ||
                            (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Update_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        ///     این تابع تعیین می کند که کاربر جاری آیا مجوز چاپ با این شماره فاکتور را دارد یا خیر
        /// </summary>
        /// <returns>در صورتی که دارای مجوز چاپ باشد مقدار درستی و در صورتی که مجوز چاپ را نداشته باشد، مقدار نادرستی را برمی گرداند</returns>
        public bool CanPrint()
        {
            // Same pattern as CanDelete, using the print rights.
            var monitor = new PerfMonitor();
            try
            {
                var UserGuid = UserAccBusiness.CurrentUser.Guid;
                switch (FactorType)
                {
                    case Document.Sell:
                        if (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Print ||
                            (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Print_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Factor:
                        if (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Print ||
                            (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Print_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackFactor:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Print ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Print_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackSell:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Print ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Print_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Zayeat:
                        if (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Print ||
                            (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Print_Self & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        ///     این تابع تعیین می کند که کاربر جاری آیا مجوز گزارش گیری با این شماره فاکتور را دارد یا خیر
        /// </summary>
        /// <returns>در صورتی که دارای مجوز گزارش گیری باشد مقدار درستی و در صورتی که مجوز گزارش گیری را نداشته باشد،
        ///     مقدار نادرستی را برمی گرداند</returns>
        public bool CanReport()
        {
            // Same pattern as CanDelete, using the report rights. Their "self" flags are named
            // ReportSelf.
            var monitor = new PerfMonitor();
            try
            {
                var UserGuid = UserAccBusiness.CurrentUser.Guid;
                switch (FactorType)
                {
                    case Document.Sell:
                        if (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Report ||
                            (UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_ReportSelf & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Factor:
                        if (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Report ||
                            (UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_ReportSelf & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackFactor:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Report ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_ReportSelf & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.BackSell:
                        if (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Report ||
                            (UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_ReportSelf & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    case Document.Zayeat:
                        if (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Report ||
                            (UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_ReportSelf & UserAccGuid == UserGuid))
                            return true;
                        return false;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// این تابع تعیین می کند که در این دفتر کاربر جاری مجوز درج دارد یا ندارد
        /// </summary>
        /// <returns>در صورتی که مجوز درج وجود داشته باشد مقدار درستی و در صورتی که مجوز درج وجود نداشته باشد مقدار نادرستی را برمی گرداند</returns>
        public bool CanInsert()
        {
            // Inserting has no "self" variant, because a new invoice has no owner to compare yet.
            var monitor = new PerfMonitor();
            try
            {
                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Insert;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_Insert;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_Insert;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_Insert;

                    case Document.Zayeat:
                        return UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_Insert;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در تخفیف دارد یا ندارد
        /// </summary>
        /// <returns>در صورتی که مجوز تغییر در تخفیف وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در تخفیف وجود نداشته باشد مقدار نادرستی را برمی گرداند</returns>
        public bool EnableDiscount()
        {
            var monitor = new PerfMonitor();
            try
            {
                // An update check applies only while an existing invoice is being edited. On a new
                // invoice the discount right alone decides. EnableTax, EnableAvarez, EnableKeraye,
                // EnableEditDate and EnableEditDepot call CanUpdate unconditionally instead.
                if (IsEdit && !CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Discount;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditDiscount;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditDiscount;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditDiscount;

                    // PishFactor has its own access group here, in EnableAghlamDiscount and in
                    // EnableEditPrice. The other checks let it fall through to the default.
                    case Document.PishFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditDiscount;
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        public bool CanUpdate()
        {
            // Blocks the calling thread on a single-threaded context until CanUpdateAsync
            // completes. This lets the synchronous Enable* checks reuse the async rule. Any
            // exception inside is logged there and comes back as false.
            return AsyncContext.Run(() => CanUpdateAsync());
        }

        /// <summary>
        ///     این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در مالیات دارد یا ندارد
        /// </summary>
        /// <returns>
        ///     در صورتی که مجوز تغییر در مالیات وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در مالیات وجود نداشته
        ///     باشد مقدار نادرستی را برمی گرداند
        /// </returns>
        public bool EnableTax(short userId)
        {
            // The userId argument is not read. Access comes from the current user only.
            var monitor = new PerfMonitor();
            try
            {
                if (!CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditTax;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditTax;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditTax;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditTax;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در عوارض دارد یا ندارد
        /// </summary>
        /// <returns>در صورتی که مجوز تغییر در عوارض وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در عوارض وجود نداشته باشد مقدار نادرستی را برمی گرداند</returns>
        public bool EnableAvarez()
        {
            var monitor = new PerfMonitor();
            try
            {
                if (!CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditAvarez;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditAvarez;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditAvarez;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditAvarez;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// No update check here: the profit right is read directly for sales, and every other type
        /// is allowed.
        /// </summary>
        public bool EnableCalcSood()
        {
            var monitor = new PerfMonitor();
            try
            {
                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_CalcSood;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        ///     این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در کرایه دارد یا ندارد
        /// </summary>
        /// <returns>
        ///     در صورتی که مجوز تغییر در کرایه وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در کرایه وجود نداشته
        ///     باشد مقدار نادرستی را برمی گرداند
        /// </returns>
        public bool EnableKeraye()
        {
            var monitor = new PerfMonitor();
            try
            {
                if (!CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_Keraye;

                    // Freight is never editable on purchase or sale returns, whatever the user's
                    // access.
                    case Document.BackFactor:
                        return false;

                    case Document.BackSell:
                        return false;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        ///     این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در تخفیف اقلام دارد یا ندارد
        /// </summary>
        /// <returns>
        ///     در صورتی که مجوز تغییر در تخفیف اقلام وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در تخفیف اقلام
        ///     وجود نداشته باشد مقدار نادرستی را برمی گرداند
        /// </returns>
        public bool EnableAghlamDiscount()
        {
            var monitor = new PerfMonitor();
            try
            {
                // Same gating as EnableDiscount: the update rule is consulted only when IsEdit is
                // true.
                if (IsEdit && !CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditAghlamDiscount;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditAghlamDiscount;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditAghlamDiscount;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditAghlamDiscount;

                    case Document.PishFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditAghlamDiscount;
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// این تابع تعیین می کند که کاربر جاری مجوز تغییر تاریخ دارد یا ندارد
        /// </summary>
        /// <returns>
        /// در صورتی که مجوز تغییر تاریخ وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر تاریخ وجود نداشته باشد مقدار
        /// نادرستی را برمی گرداند
        /// </returns>
        public bool EnableEditDate(short userId)
        {
            // The userId argument is not read. Access comes from the current user only.
            var monitor = new PerfMonitor();
            try
            {
                if (!CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditDate;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Only sales have a warehouse right. Every other type is allowed once CanUpdate passes.
        /// </summary>
        public bool EnableEditDepot()
        {
            var monitor = new PerfMonitor();
            try
            {
                if (!CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditDepote;

                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        ///     این تابع تعیین می کند که در این دفتر کاربر جاری مجوز تغییر در قیمت ها دارد یا ندارد
        /// </summary>
        /// <returns>
        ///     در صورتی که مجوز تغییر در قیمت ها وجود داشته باشد مقدار درستی و در صورتی که مجوز تغییر در قیمت ها وجود نداشته
        ///     باشد مقدار نادرستی را برمی گرداند
        /// </returns>
        public bool EnableEditPrice()
        {
            var monitor = new PerfMonitor();
            try
            {
                // Same gating as EnableDiscount: the update rule is consulted only when IsEdit is
                // true.
                if (IsEdit && !CanUpdate())
                    return false;

                switch (FactorType)
                {
                    case Document.Sell:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditPrice;

                    case Document.Factor:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditPrice;

                    case Document.BackFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditPrice;

                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditPrice;

                    case Document.PishFactor:
                        return UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditPrice;
                    default:
                        return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        public double CountOfProduct()
        {
            // Read once so the null test and the sum use the same list.
            var Items = ListKala;
            // Null rows give a null quantity, which Sum skips. For example, rows of 2, null and
            // 3.5 give 5.5. A null or empty list gives 0.
            return Items == null ? 0 : Items.Sum(p => p?.Quantity) ?? 0;
        }

        public double CountOfProduct(Guid prdGuid)
        {
            try
            {
                // Only the first row is tested for null. A null row later in the list throws
                // inside the filter, and the catch then returns 0.
                if (ListKala == null || ListKala.Count == 0 || ListKala[0] == null)
                    return 0;

                // Adds every row of the product, so a product entered on several rows is counted
                // once in total. For example, rows of 3 and 4 give 7.
                return ListKala.Where(p => p.ProductGuid == prdGuid).ToList().Sum(x => x.Quantity);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public double LastDiscountPercent(Guid prdGuid)
        {
            try
            {
                // Same guard as CountOfProduct: a null or empty list, or a null first row, returns
                // 0.
                if (ListKala == null || ListKala.Count == 0 || ListKala[0] == null)
                    return 0;
                // The percents of matching rows are added, not averaged. For example, two rows of
                // 5 and 10 give 15.
                return ListKala.Where(p => p.ProductGuid == prdGuid).ToList().Sum(x => x.DiscountPercent);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        public decimal TotalSumOfProduct(Guid prdGuid)
        {
            try
            {
                // Same guard as CountOfProduct: a null or empty list, or a null first row, returns
                // zero.
                if (ListKala == null || ListKala.Count == 0 || ListKala[0] == null)
                    return decimal.Zero;

                // Adds the decimal row totals of the product. For example, rows of 120.50 and
                // 79.50 give 200.00.
                return ListKala.Where(p => p.ProductGuid == prdGuid).ToList().Sum(x => x.RowSum);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return decimal.Zero;
            }
        }
        /// <summary>
        /// Returns whatever the cache repository holds for invoices. No permission filter is
        /// applied here.
        /// </summary>
        public static Task<List<OrderBusiness>> GetAllAsync() => StaticCache.CacheRepository.IOrder.GetAllAsync();
    }
}
