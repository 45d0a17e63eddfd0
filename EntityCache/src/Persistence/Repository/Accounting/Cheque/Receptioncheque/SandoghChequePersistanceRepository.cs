/*
 * Persists SandoghCheque records through the SQLite-backed PersistenceRepository base, which
 * converts them with one private two-way mapper. The base reads rows through MapFromDatabase and
 * writes business objects through MapToDatabase. Both properties return the same Mapper instance.
 * The repository also keeps its own reference to the connection it was built with. Dispose clears
 * that reference and the mapper, after which both mapping properties return null.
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
    public class SandoghChequePersistanceRepository : PersistenceRepository<SandoghChequeBusiness, SandoghCheque>, ISandoghChequeRepository
    {
        /// <summary>
        /// The mapper has no fields, so a single instance safely serves loading and saving.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        /// <summary>
        /// Set by the constructor and cleared by Dispose; no other member here reads it.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// The connection and context are also passed to the base class, which does the actual
        /// queries.
        /// </summary>
        public SandoghChequePersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            connectionAync = asyncConnection;
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// A second call returns at the IsDisposed check. Exceptions, including any from
        /// base.Dispose, are logged instead of propagated.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is raised before anything is released, so a cleanup that throws
                // part-way is not attempted again.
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

        /// <summary>
        /// Both overrides return the same nested instance, which implements both generic
        /// directions.
        /// </summary>
        public override IItemMapper<SandoghCheque, SandoghChequeBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<SandoghChequeBusiness, SandoghCheque> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<SandoghChequeBusiness, SandoghCheque>, IItemMapper<SandoghCheque, SandoghChequeBusiness>
        {
            /// <summary>
            /// Copies ten fields onto a supplied or new row, including the extra Id2 and
            /// GuidSandogh. A null source returns null even if a destination was given. An
            /// exception is logged and the partly filled destination is returned, so callers do not
            /// see the failure.
            /// </summary>
            public SandoghCheque Map(SandoghChequeBusiness source, SandoghCheque destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new SandoghCheque();

                    destination.GuidCheque = source.GuidCheque;
                    destination.Id2 = source.Id2;
                    destination.GuidSandogh = source.GuidSandogh;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateSabt = source.DateSabt;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Same ten fields in the opposite direction; a field added to only one method is lost
            /// when a record is saved and loaded again.
            /// </summary>
            public SandoghChequeBusiness Map(SandoghCheque source, SandoghChequeBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new SandoghChequeBusiness();

                    destination.GuidCheque = source.GuidCheque;
                    destination.Id2 = source.Id2;
                    destination.GuidSandogh = source.GuidSandogh;
                    destination.DateM = source.DateM;
                    destination.UserGuid = source.UserGuid;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateSabt = source.DateSabt;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<SandoghCheque> MapList(IEnumerable<SandoghChequeBusiness> source, List<SandoghCheque> destination = null)
            {
                // Element-by-element conversion is delegated to MapperUtilities, which calls this
                // mapper's Map for each item.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<SandoghChequeBusiness> MapList(IEnumerable<SandoghCheque> source, List<SandoghChequeBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
