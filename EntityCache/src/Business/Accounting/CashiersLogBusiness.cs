/*
 * Writes cashier activity log entries and reads them back with filters. Loger is the public way to
 * write: it saves nothing unless the cache source is the server. Otherwise it picks a builder by
 * the runtime type of obj (order, reception, payment, or anything else). Each builder fills a new
 * entry with the current cashier, the current user and a title, then saves it through SaveAsync.
 * SaveAsync opens and closes its own transaction unless it is given a transaction name.
 * GetAllAsync loads every stored entry and filters it in memory, and GetAll is a blocking wrapper
 * over it.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;
using System.Threading.Tasks;
using PacketParser;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business.Accounting
{
    public class CashiersLogBusiness : Serializable<CashiersLogBusiness>, ICashierLog
    {
        /// <summary>
        /// Each new instance gets a fresh Guid, so every entry built by the log builders has its
        /// own identity.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// Defaults to local time at construction, and every builder sets it again to DateTime.Now.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public Guid SanadGuid { get; set; }

        public Document SanadType { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Computed from DateM on every read through Calendar.MiladiToShamsi, so it always follows
        /// DateM and nothing separate is stored.
        /// </summary>
        public string DateSH => Calendar.MiladiToShamsi(DateM);

        public Guid UserGuid { get; set; }

        public Guid CashierGuid { get; set; }

        public string Ser_OLD { get; set; }

        public string Ser_New { get; set; }

        public ENAction Action { get; set; }

        public string ActionName => Action.GetDisplay();

        public Document Part { get; set; }

        public string PartName => Part.GetDisplay();

        /// <summary>
        /// Each branch runs its async builder to completion through AsyncContext.Run, so the entry
        /// is already saved, or has already failed, before Loger returns.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Loger(Document type, ENAction action, object obj = null, string description = "", Guid? sanadGuid = null)
        {
            try
            {
                // On any source other than the server, an empty ReturnedSaveFuncInfo is returned
                // and no entry is written.
                if (ClsCache.StaticCache.Source != ENSource.Server)
                    return new ReturnedSaveFuncInfo();

                ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
                // Type patterns never match null, so a null obj falls to the default branch along
                // with any type not listed here.
                switch (obj)
                {
                    case OrderBusiness ob:
                        res = Nito.AsyncEx.AsyncContext.Run(() => OrderLogerAsync(type, action, ob, description));
                        break;
                    case ReceptionBusiness rb:
                        res = Nito.AsyncEx.AsyncContext.Run(() => ReceptionLogerAsync(type, action, rb, description));
                        break;
                    case PardakhtBusiness pb:
                        res = Nito.AsyncEx.AsyncContext.Run(() => PardakhtLogerAsync(type, action, pb, description));
                        break;
                    default:
                        // Only this branch uses the sanadGuid argument; the three typed branches
                        // take the Guid from the object itself.
                        res = Nito.AsyncEx.AsyncContext.Run(() => OtherLogsAsync(type, action, description, sanadGuid));
                        break;
                }
                return res;
            }
            catch (Exception ex)
            {
                // Errors are logged and returned inside the result object instead of being thrown
                // to the caller.
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        private static async Task<ReturnedSaveFuncInfo> OtherLogsAsync(Document type, ENAction action, string description, Guid? sanadGuid)
        {
            try
            {
                // With no specific object, both Part and SanadType take the given type, Title
                // repeats description, and a missing sanadGuid is stored as Guid.Empty.
                var log = new CashiersLogBusiness
                {
                    SanadGuid = sanadGuid ?? Guid.Empty,
                    Action = action,
                    CashierGuid = CashierBussiness.CurrentCashier.Guid,
                    DateM = DateTime.Now,
                    Description = description,
                    Part = type,
                    SanadType = type,
                    Title = description,
                    UserGuid = UserAccBusiness.CurrentUser.Guid
                };
                return await log.SaveAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        private static async Task<ReturnedSaveFuncInfo> PardakhtLogerAsync(Document type, ENAction action, PardakhtBusiness pardakht, string description)
        {
            try
            {
                // The title is made from the display name of type, Id2, Sum and Tafsil.Name, so
                // Tafsil must be set on the payment.
                string title = $"*{type.GetDisplay()} ** شماره({pardakht.Id2}) " +
                               $"به مبلغ{pardakht.Sum} ** از {pardakht.Tafsil.Name}";

                // SanadType is fixed to Document.Pardakht whatever type is passed, while Part
                // keeps the caller's type.
                var log = new CashiersLogBusiness
                {
                    SanadGuid = pardakht.Guid,
                    Action = action,
                    CashierGuid = CashierBussiness.CurrentCashier.Guid,
                    DateM = DateTime.Now,
                    Description = description,
                    Part = type,
                    SanadType = Document.Pardakht,
                    Title = title,
                    UserGuid = UserAccBusiness.CurrentUser.Guid
                };
                return await log.SaveAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        private static async Task<ReturnedSaveFuncInfo> ReceptionLogerAsync(Document type, ENAction action, ReceptionBusiness reception, string description)
        {
            try
            {
                string title = $"*{type.GetDisplay()} ** شماره({reception.Id2}) " +
                               $"به مبلغ{reception.Sum} ** از {reception.Tafsil.Name}";
                // Same title shape as payments, but SanadType is fixed to Document.Sanad.
                var log = new CashiersLogBusiness
                {
                    SanadGuid = reception.Guid,
                    Action = action,
                    CashierGuid = CashierBussiness.CurrentCashier.Guid,
                    DateM = DateTime.Now,
                    SanadType = Document.Sanad,
                    Description = description,
                    Part = type,
                    Title = title,
                    UserGuid = UserAccBusiness.CurrentUser.Guid
                };

                return await log.SaveAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        private static async Task<ReturnedSaveFuncInfo> OrderLogerAsync(Document type, ENAction action, OrderBusiness order, string description)
        {
            try
            {
                // Unlike the other builders, the title and SanadType come from order.FactorType
                // rather than the type argument, and the amount is TotalSum.
                string title = $"*{order.FactorType.GetDisplay()} " +
                               $"** شماره({order.Id2}) " +
                               $"به مبلغ{order.TotalSum} ** از {order.Tafsil.Name}";
                var log = new CashiersLogBusiness
                {
                    SanadGuid = order.Guid,
                    Action = action,
                    CashierGuid = CashierBussiness.CurrentCashier.Guid,
                    DateM = DateTime.Now,
                    Description = description,
                    SanadType = order.FactorType,
                    Part = type,
                    Title = title,
                    UserGuid = UserAccBusiness.CurrentUser.Guid
                };

                return await log.SaveAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        /// <summary>
        /// An empty tranName means this call owns the transaction: it creates a GUID name, begins
        /// the transaction, and in finally either commits or rolls back. With a caller's name it
        /// only saves inside that transaction and leaves commit or rollback to the caller.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool beginTran = string.IsNullOrEmpty(tranName) ? true : false;
            if (beginTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (beginTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName).ConfigureAwait(false);

                // Merging the repository result into ret lets the finally block see its errors
                // through HasError and roll back.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.CashiersLogRepository.SaveAsync(this, tryCount: tryCount, tranName: tranName).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (beginTran)
                {
                    // If the database manager is null, neither commit nor rollback is attempted.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName).ConfigureAwait(false));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName).ConfigureAwait(false));
                }
            }

            return ret;
        }

        /// <summary>
        /// Each filter is skipped when its argument is null, and Guid.Empty and Document.Unknown
        /// also count as no filter. Description matches a case-sensitive substring of Title or
        /// Description. Both date bounds are exclusive: with Date1 at 10:00, an entry at exactly
        /// 10:00 is left out.
        /// </summary>
        public static async Task<List<CashiersLogBusiness>> GetAllAsync(Guid? sanadGuid = null, Guid? CashierGuid = null, string Description = null, DateTime? Date1 = null, DateTime? Date2 = null, Document? sanadType = null)
        {
            try
            {
                var res = await ClsCache.StaticCache.CacheRepository.CashiersLogRepository.GetAllAsync().ConfigureAwait(false);

                return res.Where(p =>
                (!CashierGuid.HasValue || CashierGuid == Guid.Empty || p.CashierGuid == CashierGuid) &&
                (!sanadGuid.HasValue || sanadGuid == Guid.Empty || p.SanadGuid == sanadGuid) &&
                (string.IsNullOrEmpty(Description) || p.Title.Contains(Description) ||
                 p.Description.Contains(Description)) &&
                (!Date1.HasValue || p.DateM > Date1) &&
                (!Date2.HasValue || p.DateM < Date2) &&
                (!sanadType.HasValue || sanadType == Document.Unknown || p.SanadType == sanadType)
                ).ToList();
            }
            catch (Exception ex)
            {
                ex.StartLog();
                // A failure returns an empty list, so callers see the same result as when nothing
                // matches.
                return new List<CashiersLogBusiness>();
            }
        }

        public static List<CashiersLogBusiness> GetAll(Guid? sanadGuid = null, Guid? CashierGuid = null, string Description = null, DateTime? Date1 = null, DateTime? Date2 = null, Document? sanadType = null)
        {
            // Blocks the calling thread until GetAllAsync finishes.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllAsync(sanadGuid, CashierGuid, Description, Date1, Date2, sanadType));
        }
    }
}
