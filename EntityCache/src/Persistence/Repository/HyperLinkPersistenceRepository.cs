/*
 * Reads hyperlink entries from a local SQLite table through the base repository, converting
 * between HyperLink rows and HyperLinkBusiness objects with a nested two-way mapper.
 * GetByCategoryAsync returns enabled entries of one category, and on failure it logs the error and
 * returns null. Dispose marks the instance disposed, drops the mapper and hands off to the base
 * disposal. After that the mapping properties return null and queries throw
 * ObjectDisposedException.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    internal class HyperLinkPersistenceRepository : PersistenceRepository<HyperLinkBusiness, HyperLink>, IHyperLinkRepository,IDisposable
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static readonly string SrcFileName = PerfMonitor.GetCallerFile();

        /// <summary>
        /// Cleared in Dispose, after which MapFromDatabase and MapToDatabase return null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();
        public HyperLinkPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }
        public async Task<List<HyperLinkBusiness>> GetByCategoryAsync(string category, int top)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var m = new PerfMonitor(nameof(GetByCategoryAsync), sourceFilePath: SrcFileName))
                try
                {
                    // Keeps rows whose Category equals the argument exactly and whose Enable is
                    // true, then takes at most top of them. With 5 matching rows and top 3, three
                    // are returned. No ordering is applied, so which matches fall inside top
                    // follows the order the table returns them in.
                    var ret = await AsyncConnection.Table<HyperLink>().Where(w => w.Category == category && w.Enable).Take(top)?.ToListAsync();
                    return MapFromDatabase.MapList(ret);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(GetByCategoryAsync), sourceFilePath: SrcFileName);
                    // Null, not an empty list, signals failure to the caller.
                    return null;
                }
        }
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set first, so a repeat call returns early even if clearing the
                // mapper or the base disposal fails.
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                // Disposal errors are logged and swallowed, so Dispose does not throw to its
                // caller.
                WebErrorLog.ErrorLogInstance.StartLog(e,
                  memberName: nameof(Dispose), sourceFilePath: SrcFileName);
            }
        }
        public override IItemMapper<HyperLink, HyperLinkBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<HyperLinkBusiness, HyperLink> MapToDatabase => Mapper;

        /// <summary>
        /// Copies the same twelve properties in each direction. A property added to HyperLink or
        /// HyperLinkBusiness must be added to both Map methods to survive a round trip.
        /// </summary>
        class mapper : IItemMapper<HyperLinkBusiness, HyperLink>, IItemMapper<HyperLink, HyperLinkBusiness>
        {
            public HyperLink Map(HyperLinkBusiness source, HyperLink destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place; without one, a new row object is
                    // created.
                    destination = destination ?? new HyperLink();
                    destination.Category = source.Category;
                    destination.Enable = source.Enable;
                    destination.Icon = source.Icon;
                    destination.Order = source.Order;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Style = source.Style;
                    destination.Target = source.Target;
                    destination.Title = source.Title;
                    destination.Url = source.Url;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.St = source.St;
                }
                catch (Exception e)
                {
                    // A failure midway is logged, and the partly filled destination is still
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            /// <summary>
            /// Mirrors the method above for rows read from SQLite, with the same null handling and
            /// error handling.
            /// </summary>
            public HyperLinkBusiness Map(HyperLink source, HyperLinkBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new HyperLinkBusiness();
                    destination.Category = source.Category;
                    destination.Enable = source.Enable;
                    destination.Icon = source.Icon;
                    destination.Order = source.Order;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Style = source.Style;
                    destination.Target = source.Target;
                    destination.Title = source.Title;
                    destination.Url = source.Url;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.St = source.St;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            public List<HyperLink> MapList(IEnumerable<HyperLinkBusiness> source, List<HyperLink> destination = null)
            {
                // List mapping is delegated to MapperUtilities, with this instance passed as the
                // item mapper.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<HyperLinkBusiness> MapList(IEnumerable<HyperLink> source, List<HyperLinkBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
