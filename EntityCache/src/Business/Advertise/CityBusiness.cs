/*
 * Holds a city record used for advertising: its name, owning state, a weight and one flag per
 * advertise type. The record's saves and removals go through a database transaction, and its
 * queries are passed on to the shared cache repository. Searches narrow the city list by every
 * word in the search text and then sort it by name. Random selection takes the cities assigned to
 * a master visitor, lays their weights end to end, and draws a point to pick one city that is
 * enabled for the requested type.
 */
using EntityCache.Core;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Advertise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Advertise
{
    public class CityBusiness : ICity
    {
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;


        public string CityName { get; set; }

        public Guid StateGuid { get; set; }

        /// <summary>
        /// Relative chance of this city in GetNextRandomCityAsync. A zero weight means the city can
        /// never be drawn.
        /// </summary>
        public int Weight { get; set; }

        public bool isDivarCity { get; set; }

        public bool isSheypoorCity { get; set; }
        public bool isNiazKadeCity { get; set; }
        public bool isNiazmandyHaCity { get; set; }

        /// <summary>
        /// Offset where this city's weight range begins. GetNextRandomCityAsync overwrites it on
        /// each draw.
        /// </summary>
        public int StartPoint { get; set; } = 0;
        /// <summary>
        /// Exclusive end of the weight range. For example, StartPoint 3 and Weight 5 give the range
        /// [3, 8).
        /// </summary>
        public int EndPoint => StartPoint + Weight;


        /// <summary>
        /// Looks up the state again on every read through the blocking Get, so each access to
        /// StateName also runs a repository call.
        /// </summary>
        public StateBusiness State
        {
            get
            {
                return StateBusiness.Get(StateGuid);
            }
        }

        /// <summary>
        /// Json.NET leaves this property out when it serializes the object.
        /// </summary>
        [JsonIgnore]
        public bool IsChecked { get; set; } = false;

        public string StateName => State.StateName;

        /// <summary>
        /// If tranName is null or empty, this method opens, commits or rolls back its own
        /// transaction under a new Guid name. If a name is passed, the caller owns that transaction
        /// and must finish it. Exceptions are logged and stored in the result instead of being
        /// thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICity.SaveAsync(this, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    // Rollback goes ahead only if the save or an exception left an error in ret.
                    // Without the null check, a cache that is already torn down would throw from
                    // inside the finally block.
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }


        public static Task<CityBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ICity.GetAsync(guid);
        }

        public static Task<List<CityBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.ICity.GetAllAsync();
        }

        public static Task<List<CityBusiness>> GetAllAsync(Guid stateGuid)
        {
            return ClsCache.StaticCache.CacheRepository.ICity.GetAllAsync(stateGuid);
        }

        public static Task<CityBusiness> GetAsync(string Name)
        {
            return ClsCache.StaticCache.CacheRepository.ICity.GetAsync(Name);
        }

        /// <summary>
        /// Blocks the calling thread until GetAsync completes, by running it inside a Nito.AsyncEx
        /// AsyncContext.
        /// </summary>
        public static CityBusiness Get(Guid guid)
        {
            return Nito.AsyncEx.AsyncContext.Run(
                () => GetAsync(guid)
                );
        }

        /// <summary>
        /// Uses the same transaction handling as SaveAsync, but removes the record by this
        /// instance's Guid.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ICity.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns null when the token is cancelled, and an empty list after logging any other
        /// error. An empty StateGuid searches all cities. Otherwise only that state's cities are
        /// searched.
        /// </summary>
        public static async Task<List<CityBusiness>> GetAllAsync(string search, Guid StateGuid, CancellationTokenSource token, bool getStatusFalse = false)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search))
                {
                    search = "";
                }
                token.Token.ThrowIfCancellationRequested();
                List<CityBusiness> ret = null;
                if (StateGuid == Guid.Empty)
                {
                    ret = await ClsCache.StaticCache.CacheRepository.ICity.GetAllAsync();
                }
                else
                {
                    ret = await GetAllAsync(StateGuid);
                }
                // Each non-blank piece narrows the list further, so a city must match every piece.
                // For example, "north 10" keeps cities whose name, state name or weight text
                // contains "north" and also contains "10". The match uses string.Contains, which
                // is case-sensitive.
                List<string> textSplit = PacketParser.Text.SplitString(search, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (textSplit?.Count > 0)
                {
                    foreach (string textItem in textSplit)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(textItem) && textItem.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            ret = ret.Where(x => x.CityName.Contains(textItem) || x.State.StateName.Contains(textItem) || x.Weight.ToString().Contains(textItem)).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }
                token.Token.ThrowIfCancellationRequested();
                if (ret != null)
                {
                    // Sorting happens after filtering, so the result is always in CityName order.
                    ret = (from o in ret orderby o.CityName select o).ToList();
                }
                token.Token.ThrowIfCancellationRequested();
                return ret;
            }
            catch (OperationCanceledException oce)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new List<CityBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        
        public static async Task UpdateAllCityChecked(AdvertiseType type, short tryCount = 10, string tranName = "")
        {
            await ClsCache.StaticCache.CacheRepository.ICity.UpdateAllCityChecked(type,tryCount,tranName);
        }


        /// <summary>
        /// Returns null if no city assigned to the visitor has a positive weight and a flag for the
        /// type. Errors and cancellation also return null.
        /// </summary>
        public static async Task<CityBusiness> GetNextRandomCityAsync(Guid masterVisitorGuid, AdvertiseType type)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor(nameof(GetNextRandomCityAsync));
            try
            {
                CityBusiness city = null;
                // If the drawn point falls on a city not enabled for the type, the loop fetches
                // the list again and draws again. It keeps going while at least one eligible city
                // with weight remains.
                while (city == null)
                {
                    List<CityBusiness> privateCities = (from q in await VisitorCityBusiness.GetAllAsync(masterVisitorGuid) select q.City).ToList();
                    lock (privateCities)
                    {
                        int startPoint = 0;
                        if (privateCities != null && privateCities.Count() > 0)
                        {
                            // Lays the weights end to end. For example, weights 3, 5 and 2 give
                            // StartPoints 0, 3 and 8, with a total of 10.
                            foreach (var item in privateCities)
                            {
                                item.StartPoint = startPoint;
                                startPoint += item.Weight;
                            }
                        }

                        int totalWeight = privateCities.Sum(p => p.Weight);

                        // The draw falls in [0, totalWeight). With the weights above, a draw of 5
                        // lands in [3, 8) and picks the second city. If the total is 0, Next
                        // returns 0, no range contains it, and the check below returns null.
                        int random = new Random().Next(0, totalWeight);
                        city = privateCities.FirstOrDefault(q => q.StartPoint <= random && q.EndPoint > random && IsCityForType(q, type));
                        if (city == null && !privateCities.Any(q => q != null && q.Weight > 0 && IsCityForType(q, type)))
                            return null;
                    }
                }
                return city;
            }
            catch (OperationCanceledException oce)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Maps each handled AdvertiseType to its own flag. Any other value returns false, so
        /// cities are never eligible for it.
        /// </summary>
        private static bool IsCityForType(CityBusiness q, AdvertiseType type)
        {
            switch (type)
            {
                case AdvertiseType.Divar: return q.isDivarCity;
                case AdvertiseType.Sheypoor: return q.isSheypoorCity;
                case AdvertiseType.NiazKade: return q.isNiazKadeCity;
                case AdvertiseType.Niazmandyha: return q.isNiazmandyHaCity;
                default: return false;
            }
        }

        public static Task<bool> CheckNameAsync(string name, Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ICity.CheckNameAsync(name, guid);
        }
    }
}
