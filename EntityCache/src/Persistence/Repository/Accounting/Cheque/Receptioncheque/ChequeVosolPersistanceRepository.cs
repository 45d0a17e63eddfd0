/*
 * Persists ChequeVosol records through the SQLite-backed PersistenceRepository base, which
 * converts them with a private two-way mapper. The base reads rows through MapFromDatabase and
 * writes business objects through MapToDatabase. Both properties expose the single Mapper
 * instance. After Dispose that instance is gone, so both properties return null.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Core;
using SQLite;
using PacketParser.Mapping;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque
{
    public class ChequeVosolPersistanceRepository : PersistenceRepository<ChequeVosolBusiness, ChequeVosol>, IChequeVosolRepository
    {
        /// <summary>
        /// Stateless, so one instance is shared by both mapping directions for the repository's
        /// lifetime.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Holds no connection of its own; everything is passed to the base constructor.
        /// </summary>
        public ChequeVosolPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// A repeated call stops at the IsDisposed check, and any exception during cleanup is
        /// logged rather than rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is raised before base.Dispose runs, so a failure there is never retried
                // by a second call.
                IsDisposed = true;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both overrides return the same nested instance, which implements the two IItemMapper
        /// directions.
        /// </summary>
        public override IItemMapper<ChequeVosol, ChequeVosolBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ChequeVosolBusiness, ChequeVosol> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<ChequeVosolBusiness, ChequeVosol>, IItemMapper<ChequeVosol, ChequeVosolBusiness>
        {
            /// <summary>
            /// Copies eight fields from business object to row. BeforeSt, which the ChequeMBargasht
            /// mapper carries, is not part of this record. A null source returns null and discards
            /// any destination passed in. An exception is logged and the destination is returned in
            /// whatever state it reached.
            /// </summary>
            public ChequeVosol Map(ChequeVosolBusiness source, ChequeVosol destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ChequeVosol();

                    destination.GuidCheque = source.GuidCheque;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Reverse direction with the same eight fields in the same order; a new column has to
            /// be added to both methods to survive a save and reload.
            /// </summary>
            public ChequeVosolBusiness Map(ChequeVosol source, ChequeVosolBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ChequeVosolBusiness();

                    destination.GuidCheque = source.GuidCheque;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.DateSabt = source.DateSabt;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<ChequeVosol> MapList(IEnumerable<ChequeVosolBusiness> source, List<ChequeVosol> destination = null)
            {
                // Per-element conversion is done by MapperUtilities calling back into this
                // mapper's Map.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ChequeVosolBusiness> MapList(IEnumerable<ChequeVosol> source, List<ChequeVosolBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
