/*
 * Reads news rows from a SQLite table through an async connection and turns them into business
 * objects. A private nested mapper copies the same twelve fields in both directions and is exposed
 * as both MapFromDatabase and MapToDatabase, which the query methods use on their results. Each
 * query checks the disposed flag first and runs inside a PerfMonitor scope. On any exception it
 * logs the error and returns null rather than throwing. Dispose sets the flag, drops the mapper
 * and then calls the base Dispose, so later queries throw ObjectDisposedException.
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
    /// <seealso cref="EntityCache.Core.Repository.INewsRepository" />
    internal class NewsPersistenceRepository : PersistenceRepository<NewsBusiness, News>, INewsRepository
    {
        /// <summary>
        /// Maps news between the business and database shapes.
        /// </summary>
        private class mapper : IItemMapper<NewsBusiness, News>, IItemMapper<News, NewsBusiness>
        {
            /// <summary>
            /// Maps the specified source.
            /// </summary>
            /// <param name="source">The source object.</param>
            /// <param name="destination">The destination.</param>
            /// <returns>The mapped News.</returns>
            public News Map(NewsBusiness source, News destination = null)
            {
                // Any exception while copying is logged and swallowed, so the caller gets back the
                // destination as far as it had been filled, which may be only partly copied.
                try
                {
                    // A null source yields null even when a destination instance was passed in;
                    // that instance is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A caller-supplied instance is reused when given, so mapping into an existing
                    // object updates it in place instead of allocating a new one.
                    destination = destination ?? new News();

                    // Guid and Modified are copied along with the content, so the result carries
                    // the same identity and timestamp as its source.
                    destination.Category = source.Category;
                    destination.DateM = source.DateM;
                    destination.FullContent = source.FullContent;
                    destination.KeyWords = source.KeyWords;
                    destination.MetaDescription = source.MetaDescription;
                    destination.PicUrl = source.PicUrl;
                    destination.QuickText = source.QuickText;
                    destination.Title = source.Title;
                    destination.Type = source.Type;
                    destination.St = source.St;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                return destination;
            }

            /// <summary>
            /// Maps the specified source.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="destination">The destination.</param>
            /// <returns>The mapped NewsBusiness.</returns>
            public NewsBusiness Map(News source, NewsBusiness destination = null)
            {
                // This mirrors the other Map, with the same null handling, the same twelve fields
                // and the same log-and-return behaviour on failure.
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new NewsBusiness();

                    destination.Category = source.Category;
                    destination.DateM = source.DateM;
                    destination.FullContent = source.FullContent;
                    destination.KeyWords = source.KeyWords;
                    destination.MetaDescription = source.MetaDescription;
                    destination.PicUrl = source.PicUrl;
                    destination.QuickText = source.QuickText;
                    destination.Title = source.Title;
                    destination.Type = source.Type;
                    destination.St = source.St;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                return destination;
            }

            /// <summary>
            /// Maps the specified source.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="destination">The destination.</param>
            /// <returns>List&lt;News&gt;.</returns>
            public List<News> MapList(IEnumerable<NewsBusiness> source, List<News> destination = null)
            {
                // This mapper is passed as the per-item converter. Because the class implements
                // both directions, the element type of the source decides which interface the
                // helper receives.
                return MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// Maps the list.
            /// </summary>
            /// <param name="source">The source.</param>
            /// <param name="destination">The destination.</param>
            /// <returns>List&lt;NewsBusiness&gt;.</returns>
            public List<NewsBusiness> MapList(IEnumerable<News> source, List<NewsBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        /// <summary>
        /// Gets or sets the mapper.
        /// </summary>
        /// <value>The mapper.</value>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// The connection and context go straight to the base class. Apart from the mapper and the
        /// disposed flag, this repository keeps no state of its own.
        /// </summary>
        public NewsPersistenceRepository(SQLiteAsyncConnection asyncConnection, PacketParser.Entities.WebContextHolder context) : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Returns up to top rows of the given type, or null when the query or the mapping throws.
        /// A top of zero gives an empty result.
        /// </summary>
        public async Task<List<NewsBusiness>> GetTopAsync(NewsType type, short top)
        {
            // This check runs before any database work, so calls made after Dispose throw instead
            // of reaching the connection.
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            // The using block closes the monitor scope on every exit path, including the return
            // inside the catch.
            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetTopAsync)))
            {
                try
                {
                    // The type filter is applied and the rows come newest first by DateM. The
                    // result is at most the requested number of rows of that type.
                    var list = await AsyncConnection.Table<News>().Where(w => w.Type == type).OrderByDescending(p => p.DateM).Take(top)?.ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    // Failures reach only the log. Callers see null and must tell it apart from an
                    // empty list.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Filters on both type and an exact category match and returns every matching row newest
        /// first by DateM, with no limit.
        /// </summary>
        public async Task<List<NewsBusiness>> GetAllByTypeCategoryAsync(NewsType type,string category)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetAllByTypeCategoryAsync)))
            {
                try
                {
                    var list = await AsyncConnection.Table<News>().Where(w => w.Type == type && w.Category == category).OrderByDescending(p => p.DateM)?.ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Works like the type-and-category query but ignores type, so news of every type in the
        /// category comes back, newest first.
        /// </summary>
        public async Task<List<NewsBusiness>> GetByCategoryAsync(string category)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetByCategoryAsync)))
            {
                try
                {
                    var list = await AsyncConnection.Table<News>().Where(w => w.Category == category).OrderByDescending(p => p.DateM)?.ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        internal async Task<List<NewsBusiness>> GetRelatedNewsAsync(object id, short top)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetRelatedNewsAsync)))
            {
                try
                {
                    var list = await AsyncConnection.Table<News>().OrderByDescending(x => x.DateM).Take(5)?.ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets all by type asynchronous.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Task&lt;List&lt;NewsBusiness&gt;&gt;.</returns>
        public async Task<List<NewsBusiness>> GetAllByTypeAsync(NewsType type)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetAllByTypeAsync)))
            {
                try
                {
                    // This is the same filter as GetTopAsync without ordering or a limit. It
                    // returns every row of the type, unordered.
                    var list = await AsyncConnection.Table<News>().Where(x => x.Type == type).ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Set once by Dispose and never cleared. Every query method in this class checks it before
        /// running.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // A second call returns here without touching the mapper or the base, so Dispose
                // can be called repeatedly.
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set before cleanup, so the repository counts as disposed even if
                // base.Dispose throws and the error is only logged below.
                IsDisposed = true;

                // From here on, MapFromDatabase and MapToDatabase both return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Gets the map from database.
        /// </summary>
        /// <value>The map from database.</value>
        public override IItemMapper<News, NewsBusiness> MapFromDatabase => Mapper;

        /// <summary>
        /// Gets the map to database.
        /// </summary>
        /// <value>The map to database.</value>
        public override IItemMapper<NewsBusiness, News> MapToDatabase => Mapper;
    }
}
