/*
 * Stores and loads customer selection records and adds a text filter over Title and Description.
 * GetAllAsync runs its query on the connection kept in a field, which is the same connection
 * object the constructor also passes to the base repository. The rows then go through the nested
 * mapper, which copies seven properties one to one in both directions. After Dispose the mapper is
 * null and GetAllAsync throws ObjectDisposedException instead of running.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// مخزن لیست انتخاب‌های مشتری
    /// </summary>
    public class CusSelectedListPersistenceRepository : PersistenceRepository<CusSelectedBusiness, CusSelected>, ICusSelectedListRepository
    {
        /// <summary>
        /// Holds the same connection object that was given to the base constructor. GetAllAsync
        /// queries through this field.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        private mapper Mapper { get; set; } = new mapper();
        public CusSelectedListPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns the records whose Title and Description contain the given texts. A null column
        /// counts as a match, and on error the method returns null.
        /// </summary>
        public async Task<List<CusSelectedBusiness>> GetAllAsync(string title = "", string description = "")
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    // Because a string always contains the empty string, the default arguments
                    // match every row. For example, title "ab" keeps rows whose Title is null or
                    // contains "ab", and any Description.
                    var listRows = await connectionAync.Table<CusSelected>().Where(p => (p.Title == null || p.Title.Contains(title)) && (p.Description == null || p.Description.Contains(description))).ToListAsync();
                    // Rows are mapped one by one through the nested mapper into business objects.
                    return MapFromDatabase.MapList(listRows);
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                    return null;
                }
            }
        }

        /// <summary>
        /// Set once by Dispose. GetAllAsync checks it before it touches the mapper, which Dispose
        /// sets to null.
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Can be called more than once: a second call returns at once. Exceptions are logged and
        /// not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                //############################__WebErrorLog__####################################
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                //################################################################################
            }
        }

        public override IItemMapper<CusSelected, CusSelectedBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<CusSelectedBusiness, CusSelected> MapToDatabase => Mapper;

        /// <summary>
        /// Copies Guid, Modified, Code, Title, Type, UGuid and Description between the row and the
        /// business object, in both directions.
        /// </summary>
        private class mapper : IItemMapper<CusSelectedBusiness, CusSelected>, IItemMapper<CusSelected, CusSelectedBusiness>
        {
            public CusSelected Map(CusSelectedBusiness source, CusSelected destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A passed destination is filled in place. Otherwise a new row object is
                    // created.
                    destination = destination ?? new CusSelected();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Code = source.Code;
                    destination.Title = source.Title;
                    destination.Type = source.Type;
                    destination.UGuid = source.UGuid;
                    destination.Description = source.Description;

                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                // If a copy step throws, the error is logged and the possibly partial destination
                // is returned.
                return destination;
            }

            public CusSelectedBusiness Map(CusSelected source, CusSelectedBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CusSelectedBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Code = source.Code;
                    destination.Title = source.Title;
                    destination.Type = source.Type;
                    destination.UGuid = source.UGuid;
                    destination.Description = source.Description;
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                return destination;
            }

            public List<CusSelected> MapList(IEnumerable<CusSelectedBusiness> source, List<CusSelected> destination = null)
            {
                // Each element is delegated to this mapper's single-item Map.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusSelectedBusiness> MapList(IEnumerable<CusSelected> source, List<CusSelectedBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
