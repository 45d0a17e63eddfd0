/*
 * Computes the net changes that editing a document makes to account balances and to stock
 * quantities. The two-document ComputeHesabChange reverses each line of the old document (isNew
 * false) and applies each line of the new one (isNew true). Both passes fold into one HesabChanges
 * entry per Moein and Tafsil pair, so lines present in both documents cancel and only the
 * difference remains. ComputeOrderChange groups order lines by product and depot in the same way,
 * and the document type decides the sign. Exceptions are logged rather than thrown, and the list
 * overload returns null after one.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Entities
{
    // ReSharper disable once InconsistentNaming
    public class calcChanges
    {
        /// <summary>
        /// Adds Credit minus Debit to the entry for the line's Moein and Tafsil pair, creating that
        /// entry at 0 on first use; isNew false subtracts instead. For example, an old line with
        /// Credit 100 and Debit 0 contributes -100, and the same line in the new document
        /// contributes +100, netting to 0.
        /// </summary>
        internal static void ComputeHesabChange(Sanad_DetBusiness item, List<HesabChanges> retList, bool isNew)
        {
            using (var perfMonitor = new PerfMonitor("ComputeHesabChange"))
            {
                try
                {
                    // Lines match only when both values are equal, so each distinct pair has one
                    // entry. A null item throws here, and the error is only logged.
                    var hesabChange = retList.Where(e => e.MoeinGuid == item.MoeinGuid && e.TafsilGuid == item.TafsilGuid).FirstOrDefault();
                    if (hesabChange == null)
                    {
                        hesabChange = new HesabChanges() { MoeinGuid = item.MoeinGuid, TafsilGuid = item.TafsilGuid, Account = 0 };
                        retList.Add(hesabChange);
                    }
                    if (isNew)
                    {
                        hesabChange.Account += (item.Credit - item.Debit);

                    }
                    else
                    {
                        hesabChange.Account -= (item.Credit - item.Debit);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
            }
        }

        /// <summary>
        /// Records the stock quantity change for one order line under its product and depot pair.
        /// Like the balance calculation, this adds to qt, so lines with the same pair are netted
        /// together.
        /// </summary>
        public static void ComputeOrderChange(IOrderDetail orderDet
                                       , Document FactorType
                                       , List<ProductsChanges> PrdChanges
                                       , bool isNew)
        {
            using (var perfMonitor = new PerfMonitor("ComputeOrderChange"))
            {
                try
                {
                    // Product and depot must both match, so one product in two depots gives two
                    // entries. A new entry starts at qt 0 and stays in the list even when the
                    // document type falls to the default case.
                    var item = PrdChanges.Where(e => e.PrdGuid == orderDet.ProductGuid && e.depGuid == orderDet.DepotGuid).FirstOrDefault();
                    if (item == null)
                    {
                        item = new ProductsChanges() { PrdGuid = orderDet.ProductGuid, depGuid = orderDet.DepotGuid, qt = 0 };
                        PrdChanges.Add(item);
                    }
                    // isNew true applies the line's effect, and false reverses it, as in the
                    // account overload.
                    switch (FactorType)
                    {

                        // These types lower qt for a new line and raise it back on reversal. For
                        // example, Quantity 5 with isNew true gives qt -5.
                        case Document.به_خواست_فروش:
                        case Document.فاکتور_حذف_فروش:
                        case Document.حذف_درخواست_خارجی:
                        case Document.حذف_فاکتور_فروش:
                                if (isNew)
                                {
                                    item.qt -= orderDet.Quantity;
                                }
                                else
                                {
                                    item.qt += orderDet.Quantity;
                                }

                                break;
                        // These types raise qt for a new line (Quantity 5 gives +5) and lower it
                        // on reversal.
                        case Document.به_خواست_خرید:
                        case Document.فاکتور_حذف_خرید:
                        case Document.درخواست_خارجی:
                                if (isNew)
                                {
                                    item.qt += orderDet.Quantity;
                            }
                            else
                            {
                                item.qt -= orderDet.Quantity;
                            }
                  
                                break;
                        // Temporary types and any type not listed leave qt unchanged.
                        case Document.XXXفاکتور_فروشTemporary:
                        case Document.فاکتور_فروشTemporary:
                        case Document.عودت_از_فروشTemporary:
                        case Document.فاکتور_خریدTemporary:
                        case Document.عودت_از_خریدTemporary:
                        default:
                            break;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
            }
        }

        /// <summary>
        /// Returns one HesabChanges for each Moein and Tafsil pair that either document touches.
        /// Either argument may be null or have no lines. A null old document with a new one gives
        /// the new document's full effect, and two nulls give an empty list.
        /// </summary>
        public static List<HesabChanges> ComputeHesabChange(SanadBusiness sanad_Old, SanadBusiness sanad)
        {
            using (var perfMonitor = new PerfMonitor("ComputeHesabChange"))
            {
                try
                {
                    var retList = new List<HesabChanges>();
                    // Old lines go first. The order does not change the sums, but it sets the
                    // order of entries in the result.
                    if (sanad_Old?.ListSanad_Det != null)
                    {
                        foreach (var item in sanad_Old.ListSanad_Det)
                        {
                            ComputeHesabChange(item, retList, false);
                        }
                    }
                    if (sanad?.ListSanad_Det != null)
                    {
                        foreach (var item in sanad.ListSanad_Det)
                        {
                            ComputeHesabChange(item, retList, true);
                        }
                    }
                    return retList;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    // Errors from the per-line overload are caught there, so they do not reach
                    // this block. Only a failure while walking the lists lands here, and it makes
                    // the caller get null rather than a partial list.
                    return null;
                }
            }
        }
    }
}
