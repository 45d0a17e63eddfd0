/*
 * Stores and loads PardakhtCheckSh rows over a SQLite async connection on top of
 * PersistenceMasterRepository. It adds three lookups: by Guid together with Number, by free-text
 * search, and by Guid alone. Each lookup reads rows through AsyncConnection and converts them to
 * PardakhtCheckShBusiness objects through MapFromDatabase, which is backed by the nested mapper.
 * The same mapper handles the other direction through MapToDatabase. Dispose marks the repository
 * disposed and drops the mapper, after which the Guid-and-Number GetAllAsync throws
 * ObjectDisposedException.
 */
using EntityCache.Business;
using Core.Repository;
using EntityCache.Entities.Details;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Linq;
using System.Collections.Generic;
using SQLite;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    partial class PardakhtCheckShPersistanceRepository : PersistenceMasterRepository<PardakhtCheckShBusiness, PardakhtCheckSh>, IPardakhtCheckShRepository
    {
        private SQLiteAsyncConnection connectionAync;
        #region Mapping


        /// <summary>
        /// A single instance implements both mapping directions. Dispose sets it to null, so both
        /// mapping properties return null afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public override IItemMapper<PardakhtCheckSh, PardakhtCheckShBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<PardakhtCheckShBusiness, PardakhtCheckSh> MapToDatabase => Mapper;
        #endregion
        public PardakhtCheckShPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// Returns every row whose Guid and Number both equal the arguments, converted to business
        /// objects. The call is timed by a PerfMonitor, which is disposed when the method returns
        /// or fails.
        /// </summary>
        public async Task<List<PardakhtCheckShBusiness>> GetAllAsync(Guid guid, string number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    // Both conditions sit inside the table query's Where, so SQLite does the
                    // filtering and only matching rows are loaded.
                    var res = await AsyncConnection.Table<PardakhtCheckSh>().Where(x => x.Guid == guid && x.Number == number).ToListAsync();
                    return MapFromDatabase.MapList(res, null);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // On any failure the method returns null, not an empty list, so callers must
                    // check for null separately from the no-match case.
                    return null;
                }
            }
        }
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Repeated calls return at once because of the IsDisposed check. Failures are logged, not
        /// rethrown, and base.Dispose runs only after the local references are cleared.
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
                connectionAync = null;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        class mapper : IItemMapper<PardakhtCheckShBusiness, PardakhtCheckSh>, IItemMapper<PardakhtCheckSh, PardakhtCheckShBusiness>
        {
            /// <summary>
            /// Copies the business object's fields into the given row, or into a new one. A null
            /// source returns null even when a destination was passed. If a copy throws, the error
            /// is logged and the partly filled row is returned.
            /// </summary>
            public PardakhtCheckSh Map(PardakhtCheckShBusiness source, PardakhtCheckSh destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtCheckSh();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateSaresid = source.DateSaresid;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.Guidbank = source.Guidbank;
                    destination.MasterGuid = source.MasterGuid;
                    destination.PardakhtDate = source.PardakhtDate;
                    destination.Aval2re = source.Aval2re;
                    destination.GirandeHTreeGuid = source.GirandeHTreeGuid;
                    destination.ShortDescription = source.ShortDescription;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Copies the stored row's fields into a business object. Null and error handling are
            /// the same as in the other overload.
            /// </summary>
            public PardakhtCheckShBusiness Map(PardakhtCheckSh source, PardakhtCheckShBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtCheckShBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateSaresid = source.DateSaresid;
                    destination.Description = source.Description;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.Guidbank = source.Guidbank;
                    destination.MasterGuid = source.MasterGuid;
                    destination.PardakhtDate = source.PardakhtDate;
                    destination.Aval2re = source.Aval2re;
                    destination.GirandeHTreeGuid = source.GirandeHTreeGuid;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// List conversion goes through MapperUtilities.MapList with this mapper. The optional
            /// destination list is passed on unchanged.
            /// </summary>
            public List<PardakhtCheckSh> MapList(IEnumerable<PardakhtCheckShBusiness> source, List<PardakhtCheckSh> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);

            }

            public List<PardakhtCheckShBusiness> MapList(IEnumerable<PardakhtCheckSh> source, List<PardakhtCheckShBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// A null search becomes an empty string before FixString normalizes it. An empty result
        /// after normalization matches every row.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<PardakhtCheckShBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, short? st)
        {
            search = PacketParser.Text.FixString(search ?? "");
            // Every row is loaded before any filtering happens. The token is checked only after
            // the load finishes, so cancellation still waits for the full read and then throws
            // OperationCanceledException. A null token skips the check.
            var rows = await AsyncConnection.Table<PardakhtCheckSh>().ToListAsync();
            token?.Token.ThrowIfCancellationRequested();
            // Uses case-sensitive substring matches on Number or Description, treating a null
            // field as empty. For example, search "12" matches Number "A123" or Description "Row
            // 12", but not Number null with Description "x".
            return MapFromDatabase.MapList(rows.Where(x => search == "" || (x.Number ?? "").Contains(search) || (x.Description ?? "").Contains(search)));
        }

        /// <summary>
        /// FirstOrDefaultAsync yields null when no row has this Guid, and Map returns null for a
        /// null source, so a missing row comes back as null, not as an exception.
        /// </summary>
        public async Task<PardakhtCheckShBusiness> GetAsync(Guid guid)
        {
            return MapFromDatabase.Map(await AsyncConnection.Table<PardakhtCheckSh>().FirstOrDefaultAsync(x => x.Guid == guid));
        }
    }
}
