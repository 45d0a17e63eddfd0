/*
 * Loads and stores ReceptionHavale records through a SQLite async connection, converting between
 * the business objects and the stored rows with a private two-way mapper. The base master
 * repository is given the connection and web context, and it receives the mapper through the
 * MapFromDatabase and MapToDatabase overrides. The duplicate-number check is the only query
 * written here, and it goes straight to the table. Dispose marks the repository as disposed, drops
 * the mapper and then disposes the base. After that, the duplicate check throws instead of
 * running.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Entities.Details;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting.Details
{
    /// <summary>
    /// Apart from the duplicate-number check, all repository behaviour comes from
    /// PersistenceMasterRepository, which uses this class's mapper in both directions.
    /// </summary>
    internal class ReceptionHavalePersistenceRepository
             : PersistenceMasterRepository<ReceptionHavaleBusiness, ReceptionHavale>
              , IReceptionHavaleRepository
             , IDisposable
    {
        /// <summary>
        /// One mapper instance implements both directions, so MapFromDatabase and MapToDatabase
        /// return the same object. Dispose sets it to null, and after that both properties return
        /// null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public ReceptionHavalePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        /// <summary>
        /// Reports whether any other stored transfer already uses this tracking number. A null or empty
        /// number always gives false, and so does any failure, which is logged first.
        /// </summary>
        public async Task<bool> IsPeygiriNumberTekrariAsync(string number, Guid guid)
        {
            // Checked before anything else, so a call made after Dispose fails at once instead of
            // reaching the connection.
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("IsPeygiriNumberTekrariAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionHavalePersistenceRepository.cs");
            try
            {
                if (string.IsNullOrEmpty(number))
                    return false;
                // Counts rows with the same number but a different Guid, so the record being
                // edited is not its own duplicate. For example, if number 500 is stored only under
                // Guid A, checking (500, A) gives false and checking (500, B) gives true.
                return await AsyncConnection?.Table<ReceptionHavale>()
                    ?.Where(x => x.Number == number && x.Guid != guid)
                    ?.CountAsync() > 0;
            }
            catch (ThreadAbortException) { return false; }
            catch (Exception ex)
            {
                // The error is logged and reported as not duplicate, so a failed query looks the
                // same to the caller as a free number.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
            finally
            {
                // Disposed in finally so the monitor is closed on every exit path: the early
                // return for an empty number, the normal result and both catch branches.
                monitor.Dispose();
            }
}
        #region Dispose
        /// <summary>
        /// Set by Dispose and read by IsPeygiriNumberTekrariAsync to refuse work after teardown.
        /// </summary>
        public bool IsDisposed { get; set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Set before the teardown steps, so a second Dispose call returns at once and does
                // not dispose the base twice.
                IsDisposed = true;
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Failures during teardown are logged and swallowed, so Dispose does not throw to
                // its caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #region Mapper
        public override IItemMapper<ReceptionHavale, ReceptionHavaleBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<ReceptionHavaleBusiness, ReceptionHavale> MapToDatabase => Mapper;
        /// <summary>
        /// Both Map overloads copy the same 19 fields, one in each direction. A field added to the
        /// entity or the business type must be added to both overloads, or it is lost on a round
        /// trip.
        /// </summary>
        private class mapper
             : IItemMapper<ReceptionHavaleBusiness, ReceptionHavale>
             , IItemMapper<ReceptionHavale, ReceptionHavaleBusiness>
        {
            public ReceptionHavale Map(ReceptionHavaleBusiness source, ReceptionHavale destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was passed in, so the
                    // caller gets null back rather than its own object.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // Reuses the caller's row when one is given and overwrites its fields in
                    // place. Otherwise a new row is created.
                    destination = destination ?? new ReceptionHavale();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Date = source.Date;
                    destination.MasterGuid = source.MasterGuid;
                    destination.Description = source.Description;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Type = source.Type;
                    destination.TerminalId = source.TerminalId;
                    destination.PAN = source.PAN;
                    destination.STAN = source.STAN;
                    destination.RRN = source.RRN;
                    destination.MerchantId = source.MerchantId;
                    destination.MessageId = source.MessageId;
                    destination.DateTasviye = source.DateTasviye;
                    destination.Qt = source.Qt;
                    destination.DecimalGuid = source.DecimalGuid;
                }
                catch (Exception ex)
                {
                    // If a copy throws, the error is logged and the partly filled destination is
                    // still returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            public ReceptionHavaleBusiness Map(ReceptionHavale source, ReceptionHavaleBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // Same pattern as the other direction: the given business object is filled in
                    // place, or a new one is created.
                    destination = destination ?? new ReceptionHavaleBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Date = source.Date;
                    destination.MasterGuid = source.MasterGuid;
                    destination.Description = source.Description;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.Number = source.Number;
                    destination.Price = source.Price;
                    destination.Type = source.Type;
                    destination.TerminalId = source.TerminalId;
                    destination.PAN = source.PAN;
                    destination.STAN = source.STAN;
                    destination.RRN = source.RRN;
                    destination.MerchantId = source.MerchantId;
                    destination.MessageId = source.MessageId;
                    destination.DateTasviye = source.DateTasviye;
                    destination.Qt = source.Qt;
                    destination.DecimalGuid = source.DecimalGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            public List<ReceptionHavale> MapList(IEnumerable<ReceptionHavaleBusiness> source, List<ReceptionHavale> destination = null)
            {
                // Hands the items to the shared MapperUtilities helper with this mapper and the
                // optional destination list. The reverse overload below does the same.
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
            public List<ReceptionHavaleBusiness> MapList(IEnumerable<ReceptionHavale> source, List<ReceptionHavaleBusiness> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
}
