/*
 * Reads product type rows for one product from SQLite and converts them to business objects
 * through a nested mapper that works in both directions. The search overload splits the text into
 * words. When any word has two or more characters, it builds a parameterised SQL query with one
 * Title/Description LIKE pair per word; otherwise it falls back to the typed table query. Both
 * lookups throw once the repository is disposed. Dispose clears the shared mapper, so
 * MapFromDatabase and MapToDatabase return null from then on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Persistence.Repository;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Repository for product type rows, including stock quantity and price fields.
    /// </summary>
    internal class ProductTypePersistnceRepository :
        PersistenceRepository<ProductTypeBusiness, ProductType>, IProductTypeRepository
    {        
        /// <summary>
        /// One instance serves as both MapFromDatabase and MapToDatabase; Dispose sets it to null.
        /// </summary>
        private ProductTypePersistnceRepository.mapper Mapper { get; set; } = new ProductTypePersistnceRepository.mapper();
        /// <summary>
        /// Kept only so Dispose can drop the reference; every query goes through the base
        /// AsyncConnection.
        /// </summary>
        private SQLiteAsyncConnection? connectionAync;

        /// <summary>
        /// Unlike the other repositories, this constructor does not check IsDisposed.
        /// </summary>
        public ProductTypePersistnceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            this.connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns null when the read fails. OperationCanceledException is rethrown to the caller
        /// instead of being logged.
        /// </summary>
        public async Task<List<ProductTypeBusiness>?> GetAllAsync(string search, CancellationTokenSource token, Guid prdGuid, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // This using has no braces, so it wraps the whole try statement. The timed span
            // therefore covers early returns, the rethrown cancellation and the logged failures.
            using (new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs"))
                try
                {
                    // Normalises the text and trims it before splitting. A null search depends on
                    // FixString's handling of null.
                    search = PacketParser.Text.FixString(search).Trim();
                    // The separator set includes Latin and Persian punctuation, such as the
                    // Persian question mark and comma, so words in either script are split apart.
                    var ws = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToArray());
                    var query = "";
                    var condition = "";
                    // The order here must match the placeholders: PRDGuid first, the status
                    // override second, then two values per word. For example, "red box" gives
                    // [prdGuid, false, "%red%", "%red%", "%box%", "%box%"].
                    var args = new List<object> { prdGuid, getStatusFalse };
                    // Checks before any parsing or query work, so a token that is already
                    // cancelled throws at once.
                    token.Token.ThrowIfCancellationRequested();
                    foreach (var word in ws)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        var w = word.Trim();
                        // Words of a single character are skipped.
                        if (!string.IsNullOrEmpty(w) && w.Length > 1)
                        {
                            // Each word adds its own "and" group. A row must therefore match every
                            // kept word, in either Title or Description.
                            condition += " and (Title like ? or Description like ?)";
                            // The word goes in as a bound parameter rather than into the SQL text.
                            // Because % and _ are separators, a word never carries LIKE wildcards
                            // of its own, so this is a plain substring match.
                            args.AddRange(Enumerable.Repeat<object>("%" + w + "%", 2));
                            token.Token.ThrowIfCancellationRequested();
                        }
                    }
                    // An empty condition means no word had two or more characters, as with "" or
                    // "a b". The same product and status filter is then applied without any text
                    // match.
                    if (string.IsNullOrEmpty(condition))
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // When getStatusFalse is true, inactive rows are included; otherwise only
                        // rows whose Status is true are returned.
                        var asyncGuidData = await AsyncConnection.Table<ProductType>().Where(x => x.PRDGuid == prdGuid && (getStatusFalse || x.Status))
                            .ToListAsync();
                        return MapFromDatabase.MapList(asyncGuidData);
                    }
                    token.Token.ThrowIfCancellationRequested();
                    // "(? or Status)" binds getStatusFalse. A true value makes the clause hold for
                    // every row, which matches the "getStatusFalse || x.Status" test on the other
                    // path.
                    query = "select * from Acc_ProductType where PRDGuid = ? and (? or Status)" + condition;                    
                    token.Token.ThrowIfCancellationRequested();
                    var asyncProducts = await AsyncConnection.QueryAsync<ProductType>(query, args.ToArray());

                    return MapFromDatabase.MapList(asyncProducts);

                }
                catch (System.OperationCanceledException )
                {
                    // A bare throw keeps the original stack. Cancellation reaches the caller as an
                    // exception instead of becoming a null result.
                    throw ;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs", 54);
                    // Null signals a failure, distinct from an empty list, which means no rows
                    // matched.
                    return null;
                }
        }
        /// <summary>
        /// The product filter is part of the Where on the SQLite table query, so only matching rows
        /// are read. This overload has no cancellation catch, so any failure is logged and returns
        /// null.
        /// </summary>
        public async Task<List<ProductTypeBusiness>?> GetAllAsync(Guid prdGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs"))
                try
                {
                    
                    // There is no Status filter here, so inactive rows are returned too, unlike
                    // the search overload with its default getStatusFalse.
                    var asyncGuidData = await AsyncConnection.Table<ProductType>().Where(p=>p.PRDGuid == prdGuid)
                        .ToListAsync();
                    return MapFromDatabase.MapList(asyncGuidData);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs", 74);
                    return null;
                }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Idempotent: after the first call it returns at once, leaving Mapper null.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // Set before the references are cleared, so a throw from base.Dispose still leaves
                // the repository marked disposed.
                IsDisposed = true;
                connectionAync = null;
                // After this, MapFromDatabase and MapToDatabase return null; GetAllAsync still
                // fails first on the IsDisposed check.
                Mapper = null;
                base.Dispose();

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs", 95);
            }
        }

        /// <summary>
        /// Returns the same object as MapToDatabase, so replacing Mapper changes both directions at
        /// once.
        /// </summary>
        public override IItemMapper<ProductType, ProductTypeBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<ProductTypeBusiness, ProductType> MapToDatabase => Mapper;

        private class mapper : IItemMapper<ProductTypeBusiness, ProductType>, IItemMapper<ProductType, ProductTypeBusiness>
        {
            /// <summary>
            /// A null source returns null and ignores any destination passed in. Otherwise every
            /// field is copied onto the given or a new ProductType.
            /// </summary>
            public ProductType Map(ProductTypeBusiness source, ProductType destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

					// A supplied destination is filled in place and returned, so a caller reusing
					// an object gets that same instance back updated.
					destination ??= new ProductType();
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
					destination.PRDGuid =source.PRDGuid; 
					destination.DPTGuid =source.DPTGuid; 
					destination.RemQT =source.RemQT; 
					destination.AvgPrice =source.AvgPrice; 
					destination.RemTotalPrice =source.RemTotalPrice; 
					destination.Title =source.Title; 
					destination.Description =source.Description; 
					destination.Status =source.Status;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs", 129);
                }
                // If a copy step throws, the error is logged and the partly filled destination is
                // returned, not null.
                return destination;
            }
			public ProductTypeBusiness Map(ProductType source, ProductTypeBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

					// Copies the same fields as the other direction, so a round trip through both
					// Map methods keeps every mapped field.
					destination ??= new ProductTypeBusiness();
					destination.Guid =source.Guid; 
					destination.Modified =source.Modified; 
					destination.PRDGuid =source.PRDGuid; 
					destination.DPTGuid =source.DPTGuid; 
					destination.RemQT =source.RemQT; 
					destination.AvgPrice =source.AvgPrice; 
					destination.RemTotalPrice =source.RemTotalPrice; 
					destination.Title =source.Title; 
					destination.Description =source.Description; 
					destination.Status =source.Status;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\ProductTypePersistnceRepository.cs", 157);
                }
                // Like the other direction, a failure part-way is logged and a partly filled
                // object comes back.
                return destination;
            }

            

            public List<ProductType> MapList(IEnumerable<ProductTypeBusiness> source, List<ProductType>? destination = null)
            {
                // Hands this mapper to the MapList extension, so each element goes through the
                // matching Map overload above.
                return source.MapList(this, destination);
            }

            public List<ProductTypeBusiness> MapList(IEnumerable<ProductType>? source, List<ProductTypeBusiness>? destination = null)
            {
                return source.MapList(this, destination);
            }
        }
    }
}
