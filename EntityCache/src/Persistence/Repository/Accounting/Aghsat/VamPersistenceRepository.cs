/*
 * Stores and reads Vam records in SQLite, converting between VamBusiness objects and Vam rows
 * through one private mapper that the base repository reaches via MapFromDatabase and
 * MapToDatabase. The extra queries all start from the base GetAllAsync: NextId2Async derives the
 * next Id2 from every loaded row, and the search overload filters the loaded list in memory by
 * Description. ChangeStatusAsync bypasses the mapper and writes straight to the connection under
 * the shared Locks.DbSemaphore, setting ST and stamping Modified. Dispose clears the mapper, so
 * both mapping properties return null afterwards.
 */
using EntityCache.Business.Accounting.Aghsat;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Entities.Accounting.Aghsat;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Collections.Generic;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Persistence.Repository.Accounting.Aghsat
{
    public class VamPersistenceRepository : PersistenceRepository<VamBusiness, Vam>, IVamRepository
    {
        /// <summary>
        /// One mapper instance serves both directions; Dispose sets it to null, after which
        /// MapFromDatabase and MapToDatabase both yield null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        public VamPersistenceRepository(SQLite.SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Repeated calls return early because IsDisposed is set before any teardown runs; an
        /// exception from base.Dispose is logged and swallowed rather than passed to the caller.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception exc)
            {
                ErrorLogInstance.StartLog(exc);
            }
        }

        public override IItemMapper<Vam, VamBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<VamBusiness, Vam> MapToDatabase => Mapper;

        private class mapper : IItemMapper<VamBusiness, Vam>, IItemMapper<Vam, VamBusiness>
        {
            /// <summary>
            /// Copies every field onto the destination passed in, or onto a new Vam when none is
            /// given; a null source returns null even if a destination was supplied. The reverse
            /// Map below holds the same field list, so a field added to one must be added to the
            /// other to survive a round trip.
            /// </summary>
            public Vam Map(VamBusiness source, Vam destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Vam();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Id2 = source.Id2;
                    destination.Date1 = source.Date1;
                    destination.Date2 = source.Date2;
                    destination.DateSh = source.DateSh;
                    destination.Zarib = source.Zarib;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.HGuid_Vam = source.HGuid_Vam;
                    destination.HGuid_Seporde = source.HGuid_Seporde;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.ST = source.ST;
                    destination.AghsatGuid = source.AghsatGuid;
                    destination.Sum = source.Sum;
                    destination.ZamenGuid1 = source.ZamenGuid1;
                    destination.ZamenGuid2 = source.ZamenGuid2;
                    destination.ZamenGuid3 = source.ZamenGuid3;
                    destination.ZamenGuid4 = source.ZamenGuid4;

                }
                catch (Exception exc)
                {
                    // A setter that throws is logged here, and the partly filled destination is
                    // still returned, so callers never see the exception.
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            /// <summary>
            /// Reverse of the map above, filling a VamBusiness from a stored row with the same null
            /// and reuse rules.
            /// </summary>
            public VamBusiness Map(Vam source, VamBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new VamBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Id2 = source.Id2;
                    destination.Date1 = source.Date1;
                    destination.Date2 = source.Date2;
                    destination.DateSh = source.DateSh;
                    destination.Zarib = source.Zarib;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.PardakhtGuid = source.PardakhtGuid;
                    destination.HGuid_Vam = source.HGuid_Vam;
                    destination.HGuid_Seporde = source.HGuid_Seporde;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.ST = source.ST;
                    destination.AghsatGuid = source.AghsatGuid;
                    destination.Sum = source.Sum;
                    destination.ZamenGuid1 = source.ZamenGuid1;
                    destination.ZamenGuid2 = source.ZamenGuid2;
                    destination.ZamenGuid3 = source.ZamenGuid3;
                    destination.ZamenGuid4 = source.ZamenGuid4;

                }
                catch (Exception exc)
                {
                    ErrorLogInstance.StartLog(exc);
                }

                return destination;
            }

            public List<Vam> MapList(IEnumerable<VamBusiness> source, List<Vam> destination = null)
            {
                // Both list overloads pass this same mapper to MapperUtilities, so single and list
                // conversions copy the same fields.
                return MapperUtilities.MapList<VamBusiness, Vam>(source, this, destination);
            }

            public List<VamBusiness> MapList(IEnumerable<Vam> source, List<VamBusiness> destination = null)
            {
                return MapperUtilities.MapList<Vam, VamBusiness>(source, this, destination);
            }
        }

        public async System.Threading.Tasks.Task<int> NextId2Async()
        {
            // Loads every row and adds one to the highest Id2: rows with Id2 3 and 7 give 8, while
            // an empty table gives 1 through DefaultIfEmpty(0), and a null result also gives 1
            // through the ?? 0.
            return ((await GetAllAsync())?.Select(x => x.Id2).DefaultIfEmpty(0).Max() ?? 0) + 1;
        }

        public async System.Threading.Tasks.Task<System.Collections.Generic.List<VamBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            // A null search is treated as empty, and the text is normalized with FixString before
            // it is compared.
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            // Cancellation is checked once, only after the full load has finished; the filtering
            // below cannot be interrupted.
            token?.Token.ThrowIfCancellationRequested();
            // An empty search returns every row; otherwise a row matches when its Description,
            // with null read as empty, contains the search text as an ordinal, case-sensitive
            // substring. A null result from GetAllAsync comes back as null.
            return all?.Where(x => search == "" || (x.Description ?? "").Contains(search)).ToList();
        }

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                // Holds the shared database semaphore across the read and update so they do not
                // interleave with other code using the same lock; the wait sits outside the inner
                // try, so a failed wait never releases a slot it did not take.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    var vam = await AsyncConnection.Table<Vam>().FirstOrDefaultAsync(x => x.Guid == guid);
                    // An unknown guid changes nothing and still returns a result with no error
                    // recorded.
                    if (vam != null)
                    {
                        vam.ST = status;
                        // Modified is stamped with local time, not UTC.
                        vam.Modified = DateTime.Now;
                        await AsyncConnection.UpdateAsync(vam);
                    }
                }
                finally
                {
                    // Released in finally so an exception from the query or update cannot leave
                    // the semaphore held and block later callers.
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Errors are both logged and recorded on the returned info, so callers inspect ret
                // instead of catching.
                ret.AddReturnedValue(e);
            }
            return ret;
        }
    }
}
