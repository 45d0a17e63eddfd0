/*
 * Holds one Resid record and sends its reads, saves and removals to
 * ClsCache.StaticCache.CacheRepository.ResidRepository. Most async methods have a blocking twin
 * that runs them through AsyncContext.Run. Save and remove wrap the repository call in a database
 * transaction: with no transaction name they open their own and then commit or roll back based on
 * the ReturnedSaveFuncInfo result, and with a name the caller owns begin and commit. Failures are
 * logged to WebErrorLog and come back in the result, or as a null list, instead of being thrown.
 */
using System;
using System.Collections.Generic;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using System.Linq;
using Nito.AsyncEx;

namespace EntityCache.Business.Accounting
{
    public class ResidBusiness : IResid
    {
        #region Properties
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long ID2 { get; set; }
        public DateTime DateM { get; set; }
        public string Description { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public Guid GuidVahed { get; set; }
        public ResidState State { get; set; }
        public decimal Price { get; set; }
        public float Qt { get; set; }
        public decimal Beyane { get; set; }
        public decimal Mandeh { get; set; }
        public Guid PrdGuid { get; set; }
        public string PrdModel { get; set; }
        public string PrdColor { get; set; }
        public string PrdSerial { get; set; }
        public Guid TafsilGuid { get; set; }
        public HesabType HType { get; set; }
        public string Problems { get; set; }
        public string Darkhast { get; set; }
        /// <summary>
        /// Computed on every read from Date1 via Calendar.MiladiToShamsi; nothing is stored.
        /// </summary>
        public string Date1Sh => Calendar.MiladiToShamsi(Date1);
        /// <summary>
        /// Hour and minute are not zero-padded, so a Date1 of 09:05 yields "9:5".
        /// </summary>
        public string Time1 => Date1.Hour + ":" + Date1.Minute;

        /// <summary>
        /// Not cached: each read does a fresh ProductCompactBusiness.Get lookup, so reading PrdName
        /// and PrdCode triggers two separate lookups.
        /// </summary>
        public ProductCompactBusiness PrdInfo => ProductCompactBusiness.Get(PrdGuid);

        /// <summary>
        /// PrdName and PrdCode return an empty string rather than null when no product is found for
        /// PrdGuid.
        /// </summary>
        public string PrdName => PrdInfo?.Name ?? "";
        public string PrdCode => PrdInfo?.Code.ToString() ?? "";

        public string StateDisplay => Utilities.GetDisplay(State);
        #endregion

        #region Methods
        public static Task<long> NextId2Async()
        {
            return ClsCache.StaticCache.CacheRepository.ResidRepository.GetNextId2Async();
        }

        public static long NextId2()
        {
            // AsyncContext.Run blocks the calling thread until the task finishes and runs its
            // continuations on a private single-threaded context; Get, GetAll and Save work the
            // same way.
            return AsyncContext.Run(() => NextId2Async());
        }

        public static Task<ResidBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ResidRepository.GetAsync(guid);
        }

        public static ResidBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static async Task<List<ResidBusiness>> GetAllAsync(ResidState State)
        {
            try
            {
                List<ResidBusiness> Lst = await ClsCache.StaticCache.CacheRepository.ResidRepository.GetAllAsync();
                // ResidState.All means no filtering; any other value keeps only the rows whose
                // State equals it.
                if (State != ResidState.All)
                {
                    Lst = Lst.Where(p => p.State == State)?.ToList();
                }

                return Lst;
            }
            catch (Exception e)
            {
                // The error is swallowed after logging, so callers must handle a null return as
                // well as an empty list.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public static List<ResidBusiness> GetAll(ResidState State)
        {
            return AsyncContext.Run(() => GetAllAsync(State));
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            // An empty or null tranName means this call opens, commits and rolls back its own
            // transaction; a supplied name means the caller already began it and must finish it.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ResidRepository.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // The exception is recorded in ret instead of being rethrown; callers inspect ret,
                // not exceptions.
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    // If the cache or its DatabaseManager is null here, the auto-created
                    // transaction is neither committed nor rolled back.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        // The outcome of the commit or rollback is also merged into ret, so a
                        // failed commit reaches the caller.
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }

        public ReturnedSaveFuncInfo Save(short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => SaveAsync(tryCount, tranName));
        }

        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount = 10,
            string tranName = "")
        {
            // Same ownership rule as SaveAsync: only an empty tranName makes this method begin and
            // finish the transaction.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ResidRepository.RemoveAsync(guid, tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager
                                .CommitTransactionAsync(tranName));
                    }
                }
            }

            return ret;
        }
        #endregion

        #region Other Properties
        /// <summary>
        /// Passes straight to the repository with no try/catch, so exceptions reach the caller,
        /// unlike in GetAllAsync.
        /// </summary>
        public static Task<List<ResidBusiness>> GetResidsById2Async(long Id2)
        {
            return ClsCache.StaticCache.CacheRepository.ResidRepository.GetResidsById2Async(Id2);
        }
        #endregion
    }

    public class ResidStatusBusiness : Serializable<ResidStatusBusiness>, IResidStatus
    {
        #region Properties
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }        
        #endregion        
    }
}
