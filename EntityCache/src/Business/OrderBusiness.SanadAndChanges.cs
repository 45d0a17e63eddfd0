/*
 * Builds derived accounting and stock data from an order and its items, and keeps a list of detail
 * rows. GenerateSanad turns the order's totals into a SanadBusiness of debit and credit rows.
 * Which accounts get each side depends on FactorType. The Sanad, lstHesabChange, lstMoeinChanges
 * and lstTafsilChanges getters all go back through GenerateSanad on each read, so they never hold
 * a stored result. lstProductsAnbarChanges passes the previously loaded order's items and then the
 * current items into one shared result list. The list methods attach detail rows to this order and
 * wire their OnSumChanged events to its own. The static helpers wrap a repository sales-total
 * query and send report lists in bounded concurrent batches.
 */
using EntityCache.Entities;
using Nito.AsyncEx;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public partial class OrderBusiness : Serializable<OrderBusiness>, IOrder
    {
        /// <summary>
        /// Rebuilt on every read. One ProductsChanges list is created and handed to
        /// calcChanges.ComputeOrderChange for each item, so all entries build up in the same list.
        /// </summary>
        public List<ProductsChanges> lstProductsAnbarChanges
        {
            get
            {
                using (var bm = new PerfMonitor())
                {
                    List<ProductsChanges> res = new List<ProductsChanges>();
                    try
                    {
                        // Old items go first with the flag false, then current items with true.
                        // The call receives the shared list, so this order of passes is part of
                        // what goes into it. A null OldOrder, a null ListKala or an empty list
                        // skips the pass. ToList iterates a snapshot, so the source list can
                        // change without breaking the loop.
                        if ((OldOrder?.ListKala?.Count ?? 0) > 0)
                        {
                            foreach (var p in OldOrder.ListKala.ToList())
                            {
                                calcChanges.ComputeOrderChange(p, OldOrder.FactorType, res, false);
                            }
                        }
                        // The current items use this order's FactorType, while the old pass used
                        // OldOrder.FactorType, so a change of type between the two is passed
                        // through.
                        if ((ListKala?.Count ?? 0) > 0)
                        {
                            foreach (var p in ListKala.ToList())
                            {
                                calcChanges.ComputeOrderChange(p, FactorType, res, true);
                            }
                        }
                        // Returned whether or not items were processed. Two empty or null item
                        // lists give an empty list, not null.
                        return res;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        // On an exception the error is logged and whatever entries were added
                        // before the failure are returned, so callers cannot tell a partial result
                        // from a full one.
                        return res;
                    }
                }
            }
        }

        /// <summary>
        /// تولید سند حسابداری معادل فاکتوری که هم اکنون تولید شده
        /// </summary>
        public SanadBusiness GenerateSanad()
        {
            // Progress marker only. Each step below updates it, so the catch block can log how far
            // generation got before an exception.
            var currentLine = 1;
            // The header is filled before the try, so even a failed or unknown-type generation
            // returns a SanadBusiness with description, number, user and date set.
            var sanad = new SanadBusiness
            {
                Description = $"{this.FactorType.GetDisplay()}({this.Id2}) {this.Description}",
                SanadNo = SanadNo,
                UserGuid = this.UserAccGuid,
                DateM = Date
            };
            try
            {
                currentLine = 2;
                using (var bm = new PerfMonitor())
                {
                    // Each case adds a fixed party row and a goods row, then optional rows for the
                    // other amounts. Every optional row is added only when its amount is greater
                    // than zero, so zero or negative amounts give no row at all. A FactorType with
                    // no case falls to default and yields a header with no rows.
                    switch (FactorType)
                    {
                        case Document.Factor_Forosh:
                            currentLine = 3;
                            // The party account from this order's own MoeinGuid and TafsilGuid
                            // takes TotalSum on the debit side. Every row gets a fresh Guid,
                            // DecimalGuid empty and Qt 0, so two calls never produce rows with the
                            // same Guid.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Debit = this.TotalSum,
                                Credit = 0,
                                MoeinGuid = this.MoeinGuid,
                                TafsilGuid = this.TafsilGuid,
                                Description = $"فروش({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 4;
                            // The SumKala counter-row uses accounts read from LocalSettingBusiness
                            // SellCoding, not from the order, so changing those settings changes
                            // where later generations post.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Debit = 0,
                                Credit = this.SumKala,
                                MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.SellCoding.Credit_MoeinGuid_Product,
                                TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.SellCoding.Credit_TafsilGuid_Product,
                                Description = $"فروش({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 5;
                            // Discount is posted on the debit side here, so it adds to the party
                            // row rather than reducing SumKala's credit.
                            if (Discount > 0)
                            {
                                currentLine = 6;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Debit = this.Discount,
                                    Credit = 0,
                                    MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.SellCoding.Debit_MoeinGuid_Discount,
                                    TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.SellCoding.Debit_TafsilGuid_Discount,
                                    Description = $"فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 7;
                            // In this case Keraye, Tax and Avarez are all credits, each to the
                            // account pair held on the order for that amount.
                            if (this.Keraye > 0)
                            {
                                currentLine = 8;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Keraye,
                                    Debit = 0,
                                    MoeinGuid = this.FareMoeinGuid,
                                    TafsilGuid = this.FareTafsilGuid,
                                    Description = $"فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 9;
                            if (this.Tax > 0)
                            {
                                currentLine = 10;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Tax,
                                    Debit = 0,
                                    MoeinGuid = this.TaxMoeinGuid,
                                    TafsilGuid = this.TaxTafsilGuid,
                                    Description = $"فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 11;
                            if (this.Avarez > 0)
                            {
                                currentLine = 12;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Avarez,
                                    Debit = 0,
                                    MoeinGuid = this.AvarezMoeinGuid,
                                    TafsilGuid = this.AvarezTafsilGuid,
                                    Description = $"فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 13;
                            // Each service line is posted to its own ServiceMoeinGuid and
                            // ServiceTafsilGuid. A null element gives a null RowSum, so the
                            // comparison is false and the element is skipped, the same as a zero
                            // RowSum.
                            if ((this.ListKhadamat?.Count ?? 0) > 0)
                            {
                                currentLine = 14;
                                foreach (var p in this.ListKhadamat)
                                {
                                    currentLine = 15;
                                    if (p?.RowSum > 0)
                                    {
                                        currentLine = 16;
                                        sanad.AddToListSanad(new Sanad_DetBusiness
                                        {
                                            Credit = p.RowSum,
                                            Debit = 0,
                                            MoeinGuid = p.ServiceMoeinGuid,
                                            TafsilGuid = p.ServiceTafsilGuid,
                                            Description = $"فروش({this.Id2} {this.Description})",
                                            DecimalGuid = Guid.Empty,
                                            Guid = Guid.NewGuid(),
                                            Qt = 0
                                        });
                                    }
                                }
                            }

                            // Debits here total TotalSum + Discount and credits total SumKala +
                            // Keraye + Tax + Avarez + service RowSums. For example, SumKala 1000,
                            // Discount 100, Tax 90 and TotalSum 990 give 1090 on each side. Rows
                            // are not checked for balance here.
                            break;

                        case Document.Factor_Kharid:
                            currentLine = 17;
                            // The sides are reversed from Factor_Forosh. The party account on
                            // MoeinGuid and TafsilGuid is credited with TotalSum, and BuyCoding
                            // settings supply the goods and discount accounts.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Credit = this.TotalSum,
                                Debit = 0,
                                MoeinGuid = this.MoeinGuid,
                                TafsilGuid = this.TafsilGuid,
                                Description = $"خرید({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 18;
                            // The goods row is debited with SumKala plus TotalHazine in one
                            // amount. The individual TotalHazine1 to TotalHazine5 rows further
                            // down are credits, so TotalHazine is carried into goods while each
                            // part is credited to its own account.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Credit = 0,
                                Debit = this.SumKala + this.TotalHazine,
                                MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BuyCoding.Debit_MoeinGuid_Product,
                                TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BuyCoding.Debit_TafsilGuid_Product,
                                Description = $"خرید({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 19;
                            // Discount is a credit in this case, the opposite side from
                            // Factor_Forosh.
                            if (this.Discount > 0)
                            {
                                currentLine = 20;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Debit = 0,
                                    Credit = this.Discount,
                                    MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BuyCoding.Credit_MoeinGuid_Discount,
                                    TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BuyCoding.Credit_TafsilGuid_Discount,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 21;
                            // Keraye, Tax and Avarez are debits here, mirroring their credit rows
                            // in Factor_Forosh.
                            if (this.Keraye > 0)
                            {
                                currentLine = 22;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = 0,
                                    Debit = this.Keraye,
                                    MoeinGuid = (this.FareMoeinGuid),
                                    TafsilGuid = (this.FareTafsilGuid),
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 23;
                            if (this.Tax > 0)
                            {
                                currentLine = 24;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = 0,
                                    Debit = this.Tax,
                                    MoeinGuid = this.TaxMoeinGuid,
                                    TafsilGuid = this.TaxTafsilGuid,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 25;
                            if (this.Avarez > 0)
                            {
                                currentLine = 26;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = 0,
                                    Debit = this.Avarez,
                                    MoeinGuid = this.AvarezMoeinGuid,
                                    TafsilGuid = this.AvarezTafsilGuid,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 27;
                            // Each of the five TotalHazine amounts gets its own credit row against
                            // its matching HazineMoeinGuid and HazineTafsilGuid pair, and only
                            // when it is above zero. For example, TotalHazine1 50 with the others
                            // 0 adds one credit row of 50.
                            if (this.TotalHazine1 > 0)
                            {
                                currentLine = 28;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.TotalHazine1,
                                    Debit = 0,
                                    MoeinGuid = this.HazineMoeinGuid1,
                                    TafsilGuid = this.HazineTafsilGuid1,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 29;
                            if (this.TotalHazine2 > 0)
                            {
                                currentLine = 30;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.TotalHazine2,
                                    Debit = 0,
                                    MoeinGuid = this.HazineMoeinGuid2,
                                    TafsilGuid = this.HazineTafsilGuid2,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 31;
                            if (this.TotalHazine3 > 0)
                            {
                                currentLine = 32;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.TotalHazine3,
                                    Debit = 0,
                                    MoeinGuid = this.HazineMoeinGuid3,
                                    TafsilGuid = this.HazineTafsilGuid3,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 33;
                            if (this.TotalHazine4 > 0)
                            {
                                currentLine = 34;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.TotalHazine4,
                                    Debit = 0,
                                    MoeinGuid = this.HazineMoeinGuid4,
                                    TafsilGuid = this.HazineTafsilGuid4,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 35;
                            if (this.TotalHazine5 > 0)
                            {
                                currentLine = 36;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.TotalHazine5,
                                    Debit = 0,
                                    MoeinGuid = this.HazineMoeinGuid5,
                                    TafsilGuid = this.HazineTafsilGuid5,
                                    Description = $"خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            // Credits total TotalSum + Discount + TotalHazine1..5 and debits total
                            // SumKala + TotalHazine + Keraye + Tax + Avarez. For example, SumKala
                            // 1000, TotalHazine 50, TotalHazine1 50, Tax 90 and TotalSum 1090 give
                            // 1140 on each side.
                            break;

                        case Document.Factor_BargashtKharid:
                            currentLine = 37;
                            // Mirrors Factor_Kharid with sides swapped: the party account is
                            // debited with TotalSum and goods are credited with SumKala only.
                            // BackBuyCoding settings supply the goods and discount accounts, and
                            // no TotalHazine or service rows are posted in this case.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Credit = 0,
                                Debit = this.TotalSum,
                                MoeinGuid = this.MoeinGuid,
                                TafsilGuid = this.TafsilGuid,
                                Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 38;

                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Credit = this.SumKala,
                                Debit = 0,
                                MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BackBuyCoding.Credit_MoeinGuid_Product,
                                TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BackBuyCoding.Credit_TafsilGuid_Product,
                                Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 39;
                            // Discount is debited, and Tax, Avarez and Keraye below are credited,
                            // the reverse of Factor_Kharid.
                            if (this.Discount > 0)
                            {
                                currentLine = 40;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Debit = this.Discount,
                                    Credit = 0,
                                    MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BackBuyCoding.Debit_MoeinGuid_Discount,
                                    TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BackBuyCoding.Debit_TafsilGuid_Discount,
                                    Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 41;
                            if (this.Tax > 0)
                            {
                                currentLine = 42;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Tax,
                                    Debit = 0,
                                    MoeinGuid = this.TaxMoeinGuid,
                                    TafsilGuid = this.TaxTafsilGuid,
                                    Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 43;
                            if (this.Avarez > 0)
                            {
                                currentLine = 44;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Avarez,
                                    Debit = 0,
                                    MoeinGuid = this.AvarezMoeinGuid,
                                    TafsilGuid = this.AvarezTafsilGuid,
                                    Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 45;
                            // Keraye comes last in this case, after Tax and Avarez, so row order
                            // differs from the other cases. Anything that reads rows by position
                            // must allow for that.
                            if (this.Keraye > 0)
                            {
                                currentLine = 46;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = this.Keraye,
                                    Debit = 0,
                                    MoeinGuid = (FareMoeinGuid),
                                    TafsilGuid = (FareTafsilGuid),
                                    Description = $"برگشت از خرید({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            break;

                        case Document.Factor_BargashtForosh:
                            currentLine = 47;
                            // Mirrors Factor_Forosh with sides swapped: the party account is
                            // credited with TotalSum and goods are debited with SumKala.
                            // BackSellCoding settings supply the goods and discount accounts, and
                            // no Keraye row is posted in this case.
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Debit = 0,
                                Credit = this.TotalSum,
                                MoeinGuid = this.MoeinGuid,
                                TafsilGuid = this.TafsilGuid,
                                Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 48;
                            sanad.AddToListSanad(new Sanad_DetBusiness
                            {
                                Debit = this.SumKala,
                                Credit = 0,
                                MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BackSellCoding.Debit_MoeinGuid_Product,
                                TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BackSellCoding.Debit_TafsilGuid_Product,
                                Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                DecimalGuid = Guid.Empty,
                                Guid = Guid.NewGuid(),
                                Qt = 0
                            });
                            currentLine = 49;
                            // Discount is credited here, and Tax and Avarez below are debited, the
                            // reverse of Factor_Forosh.
                            if (this.Discount > 0)
                            {
                                currentLine = 50;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Debit = 0,
                                    Credit = this.Discount,
                                    MoeinGuid = LocalSettingBusiness.Settings.CodeSetting.BackSellCoding.Credit_MoeinGuid_Discount,
                                    TafsilGuid = LocalSettingBusiness.Settings.CodeSetting.BackSellCoding.Credit_TafsilGuid_Discount,
                                    Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 51;
                            if (this.Tax > 0)
                            {
                                currentLine = 52;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = 0,
                                    Debit = this.Tax,
                                    MoeinGuid = this.TaxMoeinGuid,
                                    TafsilGuid = this.TaxTafsilGuid,
                                    Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }
                            currentLine = 53;
                            if (this.Avarez > 0)
                            {
                                currentLine = 54;
                                sanad.AddToListSanad(new Sanad_DetBusiness
                                {
                                    Credit = 0,
                                    Debit = this.Avarez,
                                    MoeinGuid = this.AvarezMoeinGuid,
                                    TafsilGuid = this.AvarezTafsilGuid,
                                    Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                    DecimalGuid = Guid.Empty,
                                    Guid = Guid.NewGuid(),
                                    Qt = 0
                                });
                            }

                            currentLine = 54;
                            // Service lines are debited here, the reverse of Factor_Forosh. Null
                            // elements and lines with RowSum of zero or less are skipped in the
                            // same way.
                            if ((this.ListKhadamat?.Count ?? 0) > 0)
                            {
                                currentLine = 55;
                                foreach (var p in this.ListKhadamat)
                                {
                                    currentLine = 56;
                                    if (p?.RowSum > 0)
                                    {
                                        currentLine = 57;


                                        sanad.AddToListSanad(new Sanad_DetBusiness
                                        {
                                            Credit = 0,
                                            Debit = p.RowSum,
                                            MoeinGuid = p.ServiceMoeinGuid,
                                            TafsilGuid = p.ServiceTafsilGuid,
                                            Description = $"برگشت از فروش({this.Id2} {this.Description})",
                                            DecimalGuid = Guid.Empty,
                                            Guid = Guid.NewGuid(),
                                            Qt = 0
                                        });
                                    }
                                }
                            }
                            break;
                        // An unhandled FactorType adds no rows, so the caller gets a header-only
                        // SanadBusiness with no error.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The currentLine value shows which row was being built. The exception is not
                // rethrown, so the rows added before the failure stay in the returned sanad.
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("Line:{0}", currentLine));
            }

            // Always returns a non-null SanadBusiness, complete or partial.
            return sanad;
        }

        /// <summary>
        /// Loads the stored copy of this order by its Guid once and caches it in _oldOrder.
        /// oldOrderGet acts as a three-state flag: null means not started, false means loading,
        /// true means loaded.
        /// </summary>
        private async Task<OrderBusiness> GetOldOrder()
        {
            // Only a caller that finds the flag null starts the database load, and it marks the
            // load as in progress before awaiting.
            if (!oldOrderGet.HasValue)
            {
                oldOrderGet = false;
                _oldOrder = await ClsCache.StaticCache.CacheRepository.IOrder.GetFromDbAsync(Guid);
                oldOrderGet = true;
            }
            // A caller that arrives while the load is in progress polls every 100 ms until the
            // flag turns true. After the first load completes, calls return the cached _oldOrder
            // without touching the database again.
            while (oldOrderGet == false)
            {
                await Task.Delay(100);
            }
            return _oldOrder;
        }

        /// <summary>
        /// Creates an empty detail row owned by this order and passes it through the item overload,
        /// so it is wired and stored like any other row.
        /// </summary>
        public Sanad_DetBusiness AddToListSanad()
        {
            return this.AddToListSanad(new Sanad_DetBusiness()
            {
                MasterSanadItem = this
            });
        }

        /// <summary>
        /// Sets the row's owner to this order, hooks its OnSumChanged to this order's, and appends
        /// it. The same object added twice appears twice in the list.
        /// </summary>
        public Sanad_DetBusiness AddToListSanad(Sanad_DetBusiness item)
        {
            using (var bm = new PerfMonitor())
            {
                try
                {
                    item.MasterSanadItem = this;
                    // Removing the handler before adding it means repeated adds of the same row
                    // still leave one subscription. Removing a delegate that is not subscribed has
                    // no effect.
                    item.OnSumChanged -= OnSumChanged;
                    item.OnSumChanged += OnSumChanged;
                    // The list is created on demand, so a null listSanadDet is never exposed to
                    // Add.
                    if (this.listSanadDet == null)
                        this.listSanadDet = new List<Sanad_DetBusiness>();
                    if (item != null)
                        this.listSanadDet.Add(item);
                    return item;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    
                    // Any exception is logged and null is returned, so callers must check the
                    // result. A null item also ends here, because the owner assignment above
                    // throws first.
                    return null;
                }
            }
        }

        /// <summary>
        /// Unhooks and removes only the first row whose Guid matches; later rows with the same Guid
        /// stay. It contains no await, so it finishes before its task is returned.
        /// </summary>
        public async Task RemoveFromListSanad(Guid Guid)
        {
            using (var bm = new PerfMonitor())
            {
                try
                {
                    if (this.listSanadDet == null)
                        this.listSanadDet = new List<Sanad_DetBusiness>();
                    // Creating the list first means FirstOrDefault runs on an empty list instead
                    // of null when nothing was ever added.
                    var tempItem = this.listSanadDet.FirstOrDefault(p => p.Guid == Guid);
                    if (tempItem != null)
                    {
                        tempItem.OnSumChanged -= OnSumChanged;
                        this.listSanadDet.Remove(tempItem);
                    }
                    // The sum-changed event is raised even when no row matched, so subscribers are
                    // notified on every call that gets this far.
                    if (OnSumChanged != null)
                        OnSumChanged.RaiseEvent(this, new System.EventArgs());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    
                }
            }
        }

        /// <summary>
        /// Each element goes through AddToListSanad, so every added row gets its owner and event
        /// wiring.
        /// </summary>
        public void AddRangeToListSanad(List<Sanad_DetBusiness> Sanaddet)
        {
            using (var bm = new PerfMonitor())
            {
                try
                {
                    if (this.listSanadDet == null)
                        this.listSanadDet = new List<Sanad_DetBusiness>();
                    // A null argument is treated as an empty list, and null elements are skipped.
                    // If an exception occurs partway through, rows added before it remain.
                    foreach (var item in Sanaddet ?? new List<Sanad_DetBusiness>())
                    {
                        if (item != null)
                            this.AddToListSanad(item);
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    
                }
            }
        }

        /// <summary>
        /// Forwards a detail row's change as this order's own OnSumChanged, with this order as
        /// sender and new empty EventArgs. Nothing is raised when there are no subscribers.
        /// </summary>
        private async Task Det_OnSumChanged(object arg1, System.EventArgs arg2)
        {
            if (OnSumChanged != null)
                OnSumChanged.RaiseEvent(this, new System.EventArgs());
        }

        #region JsonIgnore

        /// <summary>
        /// Computed from a freshly generated sanad on each read. XmlIgnore and JsonIgnore keep
        /// serializers from calling the getter or storing the result.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<MoeinChanges> lstMoeinChanges
        {
            get
            {
                return MoeinChanges.Convert(this.lstHesabChange);
            }
        }

        /// <summary>
        /// Calls lstHesabChange separately, so reading both this and lstMoeinChanges generates the
        /// sanad twice.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<TafsilChanges> lstTafsilChanges
        {
            get { return TafsilChanges.Convert(this.lstHesabChange); }
        }

        /// <summary>
        /// Passes through the change list of a newly generated SanadBusiness.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public List<HesabChanges> lstHesabChange
        {
            get
            {
                return Sanad.lstHesabChange;
            }
        }

        /// <summary>
        /// Each read calls GenerateSanad again and returns a new object whose rows have new Guids.
        /// Hold on to one result if row identities must stay the same.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public SanadBusiness Sanad
        {
            get { return GenerateSanad(); }
        }

        #endregion JsonIgnore

        #region Static Methods
        /// <summary>
        /// Forwards to the repository query with the same party, date and order type, and adds no
        /// logic of its own.
        /// </summary>
        public async static Task<decimal> TotalSumOfSalesAsync(Guid tafsilGuid, DateTime date, Document orderType)
        {
            return await StaticCache.CacheRepository.IOrder.TotalSumOfSales(tafsilGuid, date, orderType);
        }
        /// <summary>
        /// Synchronous form of TotalSumOfSalesAsync. Nito's AsyncContext.Run runs the async call on
        /// its own single-threaded context and blocks the calling thread until the total is
        /// available.
        /// </summary>
        public static decimal TotalSumOfSales(Guid tafsilGuid, DateTime date, Document orderType)
        {

            return AsyncContext.Run(() =>
            {
                return OrderBusiness.TotalSumOfSalesAsync(tafsilGuid, date, orderType);
            });
        }
        /// <summary>
        /// With an initial and maximum count of 1, at most one caller can hold this static
        /// semaphore at a time across all OrderBusiness instances.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Sends the reports in the list concurrently. A null or empty list returns an empty
        /// result right away.
        /// </summary>
        public async static Task<ReturnedSaveFuncInfo> SendListAsync(IEnumerable<OrderReportBusiness> orderList,
            CancellationToken token)
        {
            ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
            try
            {
                if (orderList == null || orderList.Any() == false)
                    return res;
                // Keeps at most 21 sends pending. For example, with 30 reports the 21st add
                // triggers a wait for one to finish, each later add does the same, and 20 remain
                // for WhenAll after the loop, so 10 results are recorded in the loop and 20 after
                // it.
                var tasks = new List<Task<ReturnedSaveFuncInfo>>();
                foreach (var item in orderList?.ToList())
                {
                    tasks.Add(item.SendAsync(token));
                    // Results recorded inside the loop arrive in completion order, not list order,
                    // so res does not line up with orderList positions.
                    if (tasks.Count > 20)
                    {
                        // If the finished send faulted, awaiting it throws and control jumps to
                        // the catch. The sends still in the list are not awaited and their results
                        // are not added to res.
                        var done = await Task.WhenAny(tasks);
                        tasks.Remove(done);
                        res.AddReturnedValue(await done);
                    }
                }
                // WhenAll rethrows the first failed send. It is logged and added to res.
                var results = await Task.WhenAll(tasks);
                foreach (var r in results)
                    res.AddReturnedValue(r);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The exception goes into the same result as the successful sends, so callers
                // inspect res instead of catching.
                res.AddReturnedValue(ex);
            }

            return res;
        }

        #endregion Static Methods
    }
}
