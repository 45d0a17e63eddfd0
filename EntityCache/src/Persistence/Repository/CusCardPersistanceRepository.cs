/*
 * Reads customer card rows from a SQLite database through sqlite-net and turns them into
 * CusCardBusiness objects for callers. Both queries check the disposed flag first, time themselves
 * with PerfMonitor, and pass the fetched rows through the nested mapper exposed as
 * MapFromDatabase. On failure they log through WebErrorLog and return null instead of throwing.
 * The free-text search splits the input into words, builds a parameterized WHERE clause from them,
 * and checks for cancellation between steps. Dispose marks the instance disposed and drops the
 * mapper, so the query methods must not be used afterwards.
 */
namespace EntityCache.Persistence.Repository
{
    using EntityCache.Business.Customers;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using PacketParser;
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    #region CusCardPersistanceRepository
    public class CusCardPersistanceRepository : PersistenceRepository<CusCardBusiness, CusCard>, ICusCardRepository
    {
        #region private fields
        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// One instance serves both directions: MapFromDatabase and MapToDatabase below both return
        /// it, and Dispose sets it to null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion

        #region constructor
        public CusCardPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.connectionAync = asyncConnection;
        }
        #endregion
        #region Async

        /// <summary>
        /// Returns the cards whose CusGuid equals custGuid. A failure is logged and yields null
        /// rather than an exception, so callers must handle null.
        /// </summary>
        public async Task<List<CusCardBusiness>> GetAllByCusGuidAsync(Guid custGuid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (var monitor = new PerfMonitor(nameof(GetAllByCusGuidAsync)))
            {

                try
                {
                    // The equality filter runs inside the SQLite query, so only matching rows are
                    // loaded.
                    var data = await AsyncConnection.Table<CusCard>().Where(x => x.CusGuid == custGuid).ToListAsync();
                    return MapFromDatabase.MapList(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }


        #region GetAllAsync

        /// <summary>
        /// Free-text search over CardName, CardNO, CusName and CusCode. Cancellation through token
        /// reaches the caller as OperationCanceledException, while any other failure is logged and
        /// returns null.
        /// </summary>
        public async Task<List<CusCardBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {

                try
                {
                    search = search.FixString().Trim();
                    char[] delimiterChars = " /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray();
                    // Runs of delimiters produce empty entries, which the loop below discards.
                    // Example: "ali  12/x" splits into "ali", "", "12", "x".
                    var searchTokens = search.Split(delimiterChars);
                    string sql = "";
                    string param = "";
                    var args = new List<object>();
                    token.Token.ThrowIfCancellationRequested();

                    foreach (string s in searchTokens)
                    {
                        token.Token.ThrowIfCancellationRequested();

                        string searchToken = s.Trim();
                        // Single-character tokens are dropped, so in the example "x" adds no
                        // condition and only "ali" and "12" do.
                        if (!string.IsNullOrEmpty(searchToken) && searchToken.Length > 1)
                        {
                            // Each kept token adds one group in which any of the four columns may
                            // contain it. Groups are joined with AND, so a row must match every
                            // token in some column. For "ali" and "12" this gives two groups.
                            param += (param.Length > 0 ? " AND " : "") + "(CardName LIKE ? OR CardNO LIKE ? OR CusName LIKE ? OR CusCode LIKE ?)";
                            // Adds four copies of the wrapped token, one per ? in the group and in
                            // the same order. For the example, args ends as four "%ali%" followed
                            // by four "%12%".
                            args.AddRange(Enumerable.Repeat<object>("%" + searchToken + "%", 4));
                            token.Token.ThrowIfCancellationRequested();
                        }
                    }

                    // When no token is usable (empty input, or only one-character words), the
                    // whole table is returned unfiltered rather than an empty result.
                    if (string.IsNullOrEmpty(param))
                    {
                        var result1 = await AsyncConnection.Table<CusCard>().ToListAsync();
                        return MapFromDatabase.MapList(result1);
                    }
                    token.Token.ThrowIfCancellationRequested();

                    // Only the fixed clause text is concatenated here; the search values reach
                    // SQLite solely through the bound args.
                    sql = "select * from Acc_CusCard where " + param;


                    token.Token.ThrowIfCancellationRequested();
                    var result = await AsyncConnection.QueryAsync<CusCard>(sql, args.ToArray());
                    return MapFromDatabase.MapList(result);
                }

                catch (OperationCanceledException)
                {
                    // Rethrows cancellation before the general handler below can log it and turn
                    // it into null.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        #endregion
        #endregion

        #region dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// A second call returns at once. The flag is set before base.Dispose runs, so the instance
        /// counts as disposed even if that call throws. Such an exception is logged, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                this.IsDisposed = true;
                // From here on, MapFromDatabase and MapToDatabase return null.
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region Mapper
        public override IItemMapper<CusCard, CusCardBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<CusCardBusiness, CusCard> MapToDatabase => Mapper;

        /// <summary>
        /// Copies the same fields in both directions between the stored CusCard row and
        /// CusCardBusiness.
        /// </summary>
        private class mapper : IItemMapper<CusCardBusiness, CusCard>, IItemMapper<CusCard, CusCardBusiness>
        {
            public CusCard Map(CusCardBusiness source, CusCard destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was supplied, and that
                    // destination is left untouched.
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is overwritten in place and returned; otherwise a new
                    // object is filled.
                    destination = destination ?? new CusCard();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.CusGuid = source.CusGuid;
                    destination.CardName = source.CardName;
                    destination.CardNO = source.CardNO;
                    destination.ST = source.ST;
                    destination.STDesc = source.STDesc;
                    destination.STName = source.STName;
                    destination.CusCode = source.CusCode;
                    destination.CusName = source.CusName;
                    destination.Pass = source.Pass;
                    destination.DateStart = source.DateStart;
                    destination.DateExpire = source.DateExpire;
                    destination.Description = source.Description;

                }
                catch (Exception ex)
                {
                    // An exception mid-copy is logged, and the partly filled destination is still
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public CusCardBusiness Map(CusCard source, CusCardBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new CusCardBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.CusGuid = source.CusGuid;
                    destination.CardName = source.CardName;
                    destination.CardNO = source.CardNO;
                    destination.ST = source.ST;
                    destination.STDesc = source.STDesc;
                    destination.STName = source.STName;
                    destination.CusCode = source.CusCode;
                    destination.CusName = source.CusName;
                    destination.Pass = source.Pass;
                    destination.DateStart = source.DateStart;
                    destination.DateExpire = source.DateExpire;
                    destination.Description = source.Description;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Both list overloads hand this mapper and the optional destination list to
            /// MapperUtilities.MapList.
            /// </summary>
            public List<CusCard> MapList(IEnumerable<CusCardBusiness> source, List<CusCard> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusCardBusiness> MapList(IEnumerable<CusCard> source, List<CusCardBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
    #endregion

}
