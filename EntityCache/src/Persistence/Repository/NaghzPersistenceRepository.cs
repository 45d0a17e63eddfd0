/*
 * Provides the repository for Naghz records, plugging a two-way mapper into the generic
 * PersistenceRepository base and also keeping its own reference to the connection. GetAsync builds
 * a default NaghzBusiness without querying the table or taking any lock. Dispose marks the
 * repository disposed, drops the mapper and then disposes the base, after which both mapping
 * properties return null and the public methods throw ObjectDisposedException.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Repository for accounting status records. GetAsync never reads the database.
    /// </summary>
    internal class NaghzPersistenceRepository : PersistenceRepository<NaghzBusiness, Naghz>, INaghzRepository
    {
        private SQLiteAsyncConnection _asyncConnection;
       
        public NaghzPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
           : base(asyncConnection, context)
        {
            // IsDisposed is always false in a constructor, so this check never throws.
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            // Keeps its own reference to the connection in addition to the base class.
            _asyncConnection = asyncConnection;
        }

        /// <summary>
        /// A single instance serves both directions, and Dispose sets it to null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Always returns a fresh NaghzBusiness with default values, nothing read from storage.
        /// Runs synchronously despite being async.
        /// </summary>
        public async Task<NaghzBusiness> GetAsync()
        {
            // This throws inside an async method, so the exception is stored in the returned task
            // rather than raised at the call site.
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            // Each call creates a new object, so changes a caller makes to it never show up in
            // later calls.
            return new NaghzBusiness();
        }

        /// <summary>
        /// Only Dispose sets this to true.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Idempotent; teardown errors are logged rather than thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                    return;
                // The flag is set before the base teardown, so if that throws, the next call still
                // returns early instead of trying again.
                this.IsDisposed = true;
                this.Mapper = null;
                // Any exception from the base is caught below and logged, so Dispose never throws.
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override IItemMapper<Naghz, NaghzBusiness> MapFromDatabase
        {
            get
            {
                // Once Dispose has cleared Mapper, this cast yields null rather than throwing.
                return (IItemMapper<Naghz, NaghzBusiness>)this.Mapper;
            }
        }

        public override IItemMapper<NaghzBusiness, Naghz> MapToDatabase
        {
            get
            {
                return (IItemMapper<NaghzBusiness, Naghz>)this.Mapper;
            }
        }

        /// <summary>
        /// Copies Message, Count, Status, Guid and Modified both ways. A null source maps to null,
        /// and exceptions are logged with the partly filled destination returned.
        /// </summary>
        private class mapper : IItemMapper<NaghzBusiness, Naghz>, IItemMapper<Naghz, NaghzBusiness>
        {
            public Naghz Map(NaghzBusiness source, Naghz destination = null)
            {
                try
                {
                    // A null source also discards any destination the caller supplied.
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        // A caller-supplied destination is filled in place and returned, so the
                        // same reference comes back.
                        if (destination == null)
                            destination = new Naghz();
                        // If a later assignment throws, the fields set so far stay in the returned
                        // object.
                        destination.Message = source.Message;
                        destination.Count = source.Count;
                        destination.Status = source.Status;
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public NaghzBusiness Map(Naghz source, NaghzBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        if (destination == null)
                            destination = new NaghzBusiness();
                        // The reverse copy covers the same five fields, so a round trip keeps them
                        // all.
                        destination.Message = source.Message;
                        destination.Count = source.Count;
                        destination.Status = source.Status;
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<Naghz> MapList(IEnumerable<NaghzBusiness> source, List<Naghz> destination = null)
            {
                // List mapping is handed to MapperUtilities, with this instance as the per-item
                // mapper.
                return MapperUtilities.MapList<NaghzBusiness, Naghz>(source, this, destination);
            }

            public List<NaghzBusiness> MapList(IEnumerable<Naghz> source, List<NaghzBusiness> destination = null)
            {
                return MapperUtilities.MapList<Naghz, NaghzBusiness>(source, this, destination);
            }
        }
    }
}
