/*
 * Persists ReceptionChequeMA2re records through the SQLite-backed PersistenceRepository base. It
 * adds one lookup that fetches a single row by its Guid and converts it into a business object.
 * The generic base reads and writes through MapFromDatabase and MapToDatabase, which both return
 * the nested Mapper. GetByGuidChequeAsync does not use that mapper: it uses the separate
 * ReceptionChequeMA2reMapper.Instance. Dispose clears the stored connection and the mapper, after
 * which both mapping properties return null and the lookup returns null.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using EntityCache.Core;
using SQLite;
using PacketParser.Mapping;
using System.Threading.Tasks;
using EntityCache.Entities.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Persistence.Repository.Accounting.Cheque.Receptioncheque
{
    public class ReceptionChequeMA2rePersistanceRepository : PersistenceRepository<ReceptionChequeMA2reBusiness, ReceptionChequeMA2re>, IReceptionChequeMA2reRepository
    {
        private mapper Mapper { get; set; } = new mapper();
        /// <summary>
        /// Copy of the constructor's connection that Dispose clears; the lookup below queries
        /// through the AsyncConnection property instead.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        public ReceptionChequeMA2rePersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns null in two cases: after Dispose, and when the query or the mapping throws.
        /// After Dispose the ObjectDisposedException is thrown inside the try block, so the catch
        /// block logs it and returns null. Callers see null, not an exception. The PerfMonitor is
        /// disposed only when the using block ends, so the awaited query counts toward its
        /// measurement.
        /// </summary>
        public async Task<ReceptionChequeMA2reBusiness> GetByGuidChequeAsync(Guid GuidCheque)
        {
            using (var monitor = new PerfMonitor("GetByGuidChequeAsync"))
            {
                try
                {
                    if (IsDisposed)
                    {
                        throw new ObjectDisposedException(GetType().Name);
                    }

                    // The filter compares the row's Guid column with the argument, and the match
                    // is copied into a freshly created business object.
                    return EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reMapper.Instance.Map(await AsyncConnection.Table<ReceptionChequeMA2re>().FirstOrDefaultAsync(p => p.Guid == GuidCheque), new ReceptionChequeMA2reBusiness()); ;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Read by GetByGuidChequeAsync to refuse work once the repository has been disposed.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Calling this twice does nothing the second time, and exceptions raised during cleanup
        /// are logged, not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set first, so a lookup that starts after this point stops at its own
                // IsDisposed check even while the cleanup is still running.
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
        /// Both directions share the one nested mapper, which implements both IItemMapper
        /// interfaces.
        /// </summary>
        public override IItemMapper<ReceptionChequeMA2re, ReceptionChequeMA2reBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<ReceptionChequeMA2reBusiness, ReceptionChequeMA2re> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<ReceptionChequeMA2reBusiness, ReceptionChequeMA2re>, IItemMapper<ReceptionChequeMA2re, ReceptionChequeMA2reBusiness>
        {
            /// <summary>
            /// Copies seven fields, including Is_Enteghali, onto a supplied or new row. A null
            /// source gives null. An exception is logged and the destination is returned as far as
            /// it was filled.
            /// </summary>
            public ReceptionChequeMA2re Map(ReceptionChequeMA2reBusiness source, ReceptionChequeMA2re destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ReceptionChequeMA2re();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.UserGuid = source.UserGuid;
                    destination.ReceptionDate = source.ReceptionDate;
                    destination.Is_Enteghali = source.Is_Enteghali;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Reverse of the method above with the same seven fields; keep the two lists in step.
            /// </summary>
            public ReceptionChequeMA2reBusiness Map(ReceptionChequeMA2re source, ReceptionChequeMA2reBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new ReceptionChequeMA2reBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.UserGuid = source.UserGuid;
                    destination.ReceptionDate = source.ReceptionDate;
                    destination.Is_Enteghali = source.Is_Enteghali;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<ReceptionChequeMA2re> MapList(IEnumerable<ReceptionChequeMA2reBusiness> source, List<ReceptionChequeMA2re> destination = null)
            {
                // MapperUtilities converts each element by calling back into this mapper.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<ReceptionChequeMA2reBusiness> MapList(IEnumerable<ReceptionChequeMA2re> source, List<ReceptionChequeMA2reBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
