/*
 * Stores and loads PrdAnbarGardani records through the shared PersistenceRepository base,
 * converting between the database entity and the business object with a private two-way mapper.
 * The base class does the storage work. This class supplies the mapper through MapFromDatabase and
 * MapToDatabase, and adds in-memory queries that load every record through the base GetAllAsync
 * and then filter, look up or number them. Dispose clears the mapper, so both mapping properties
 * return null after it has run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting
{
    class PrdAnbarGardaniPersistenceRepository : PersistenceRepository<PrdAnbarGardaniBusiness, PrdAnbarGardani>, IPrdAnbarGardaniRepository
    {


        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// Runs the base constructor first, then rejects a null connection with
        /// ArgumentNullException. The same connection and context are handed to a
        /// PrdAnbarGardaniDetPersistenceRepository created here.
        /// </summary>
        public PrdAnbarGardaniPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
            if (IsDisposed)
            {

                throw new ObjectDisposedException(GetType().Name);
            }
            if (asyncConnection == null)
            {
                throw new ArgumentNullException("asyncConnection");
            }
            connectionAync = asyncConnection;
            prdAnbarGardaniDet = new PrdAnbarGardaniDetPersistenceRepository(asyncConnection, context);
        }
        private PrdAnbarGardaniDetPersistenceRepository prdAnbarGardaniDet;
        /// <summary>
        /// One instance serves both directions because the nested class implements both IItemMapper
        /// interfaces, and MapFromDatabase and MapToDatabase both return it.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();




        #region DisposableFields


        public bool IsDisposed { get; private set; }


        /// <summary>
        /// Sets IsDisposed before releasing anything, so a second call returns at once. The
        /// connection and mapper are cleared before base.Dispose, and any exception is logged and
        /// not rethrown.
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

        #endregion


        public override IItemMapper<PrdAnbarGardani, PrdAnbarGardaniBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<PrdAnbarGardaniBusiness, PrdAnbarGardani> MapToDatabase => Mapper;

        #region Mapper

        private class mapper : IItemMapper<PrdAnbarGardaniBusiness, PrdAnbarGardani>,
                               IItemMapper<PrdAnbarGardani, PrdAnbarGardaniBusiness>
        {
            /// <summary>
            /// Copies the business object onto a database entity, reusing the given destination or
            /// creating one. A null source gives null whatever destination was passed. If a
            /// property copy throws, the error is logged and the partly filled destination is
            /// returned instead of an exception.
            /// </summary>
            public PrdAnbarGardani Map(PrdAnbarGardaniBusiness source, PrdAnbarGardani destination = null)
            {
                try
                {
                    if (source == null)

                    {

                        destination = null;

                        return destination;

                    }



                    destination = destination ?? new PrdAnbarGardani();

                    destination.Guid = source.Guid;

                    destination.Modified = source.Modified;



                    destination.DateM = source.DateM;

                    destination.DateSh = source.DateSh;

                    destination.DateSabt = source.DateSabt;

                    destination.Number = source.Number;

                    destination.SanadNo = source.SanadNo;

                    destination.SanadSt = source.SanadSt;



                    destination.KasrDebitTafsilGuid = source.KasrDebitTafsilGuid;

                    destination.KasrDebitMoeinGuid = source.KasrDebitMoeinGuid;

                    destination.KasrCreditTafsilGuid = source.KasrCreditTafsilGuid;

                    destination.KasrCreditMoeinGuid = source.KasrCreditMoeinGuid;



                    destination.EzafeDebitTafsilGuid = source.EzafeDebitTafsilGuid;

                    destination.EzafeCreditTafsilGuid = source.EzafeCreditTafsilGuid;

                    destination.EzafeDebitMoeinGuid = source.EzafeDebitMoeinGuid;

                    destination.EzafeCreditMoeinGuid = source.EzafeCreditMoeinGuid;



                    destination.KasrSum = source.KasrSum;

                    destination.EzafeSum = source.EzafeSum;

                    destination.UserGuid = source.UserGuid;

                    destination.Description = source.Description;

                }



                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction. Unlike the other Map, it does not copy DateSh, KasrSum or
            /// EzafeSum. On a new PrdAnbarGardaniBusiness those keep their default values, and on a
            /// supplied destination they keep what it already held.
            /// </summary>
            public PrdAnbarGardaniBusiness Map(PrdAnbarGardani source, PrdAnbarGardaniBusiness destination = null)
            {
                try
                {
                    if (source == null)

                    {

                        destination = null;

                        return destination;

                    }



                    destination = destination ?? new PrdAnbarGardaniBusiness();



                    destination.Guid = source.Guid;

                    destination.Modified = source.Modified;



                    destination.DateM = source.DateM;

                    destination.DateSabt = source.DateSabt;

                    destination.Number = source.Number;

                    destination.SanadNo = source.SanadNo;

                    destination.SanadSt = source.SanadSt;



                    destination.KasrDebitTafsilGuid = source.KasrDebitTafsilGuid;

                    destination.KasrDebitMoeinGuid = source.KasrDebitMoeinGuid;

                    destination.KasrCreditTafsilGuid = source.KasrCreditTafsilGuid;

                    destination.KasrCreditMoeinGuid = source.KasrCreditMoeinGuid;



                    destination.EzafeDebitTafsilGuid = source.EzafeDebitTafsilGuid;

                    destination.EzafeCreditTafsilGuid = source.EzafeCreditTafsilGuid;

                    destination.EzafeDebitMoeinGuid = source.EzafeDebitMoeinGuid;

                    destination.EzafeCreditMoeinGuid = source.EzafeCreditMoeinGuid;



                    destination.UserGuid = source.UserGuid;

                    destination.Description = source.Description;

                }



                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }



                return destination;

            }



            /// <summary>
            /// Both list overloads pass each element to the matching Map above through
            /// MapperUtilities, with this instance as the item mapper.
            /// </summary>
            public List<PrdAnbarGardani> MapList(IEnumerable<PrdAnbarGardaniBusiness> source, List<PrdAnbarGardani> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }



            public List<PrdAnbarGardaniBusiness> MapList(IEnumerable<PrdAnbarGardani> source, List<PrdAnbarGardaniBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion

        /// <summary>
        /// Loads all records through the base GetAllAsync, then filters in memory. A null search
        /// becomes an empty string before FixString. A record matches when the fixed text is empty
        /// or is contained in its Description, with a null Description treated as empty;
        /// string.Contains is ordinal and case-sensitive here. Cancellation is checked only after
        /// the load finishes, and a null load result gives null.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<PrdAnbarGardaniBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            token?.Token.ThrowIfCancellationRequested();
            return all?.Where(x => search == "" || (x.Description ?? "").Contains(search)).ToList();
        }

        /// <summary>
        /// Scans every loaded record and returns the first whose Number matches. It returns null
        /// when none matches or the load returns null.
        /// </summary>
        public async System.Threading.Tasks.Task<PrdAnbarGardaniBusiness> GetByNumberAsync(int number)
        {
            return (await GetAllAsync())?.FirstOrDefault(x => x.Number == number);
        }

        public async System.Threading.Tasks.Task<int> NextNumberAsync()
        {
            // Max plus one over all loaded numbers, so with numbers 3, 7 and 5 the result is 8.
            // DefaultIfEmpty(0) makes an empty table yield 0 + 1 = 1, and the ?? 0 gives the same
            // 1 when the load returns null.
            return ((await GetAllAsync())?.Select(x => x.Number).DefaultIfEmpty(0).Max() ?? 0) + 1;
        }
    }
}
