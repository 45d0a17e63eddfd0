/*
 * Puts a Guid-keyed timed cache of NoteBusiness records in front of a database repository. The
 * status changes, the group count and both list queries declared here do not go through that
 * cache. Each one checks IsDisposed, which this class reads but does not declare, then forwards
 * its arguments unchanged to the database repository and returns that task. Dispose checks the
 * same flag, clears the repository and disposes the base, logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business.Accounting.Note;
using EntityCache.Core.Repository.Accounting.Note;
using EntityCache.Mapping.BusinessMappers.Accounting.Note;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Note
{
    public class NoteCacheRepository : CacheRepository<EntityCache.Business.Accounting.Note.NoteBusiness>, INoteRepository
    {
        /// <summary>
        /// The repository given to the base, kept under INoteRepository so the note-specific calls
        /// can reach it.
        /// </summary>
        private INoteRepository dbRepository;
        public override IItemMapper<EntityCache.Business.Accounting.Note.NoteBusiness, EntityCache.Business.Accounting.Note.NoteBusiness> Mapper
        {
            get { return NoteMapper.Instance; }
        }
        public NoteCacheRepository(INoteRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built after the base constructor, using the Mapper property and CachingTime.
            TimingCache = new TimingCache<Guid, EntityCache.Business.Accounting.Note.NoteBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, EntityCache.Business.Accounting.Note.NoteBusiness> TimingCache { get; set; }
        
        /// <summary>
        /// Status change for one note by Guid; tryCount and tranName are passed to the database
        /// repository as given.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, NoteStatus status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(guid, status, tryCount, tranName);
        }

        /// <summary>
        /// The count comes from the database repository, not from entries in TimingCache.
        /// </summary>
        public Task<int> CountNumbersInGroupAsync(Guid groupGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.CountNumbersInGroupAsync(groupGuid);
        }

        /// <summary>
        /// Overload filtered only by group, separate from the search overload below.
        /// </summary>
        public Task<List<NoteBusiness>> GetAllAsync(Guid groupGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(groupGuid);
        }

        /// <summary>
        /// List overload: the whole list and one status go to the database repository in a single
        /// call.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(List<NoteBusiness> lst, NoteStatus status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(lst, status, tryCount, tranName);
        }

        /// <summary>
        /// All optional filters default to null and getStatusFalse to false; they are forwarded in
        /// the same order they are declared.
        /// </summary>
        public Task<List<NoteBusiness>> GetAllAsync(string search, CancellationTokenSource token, DateTime? fDate = null, DateTime? sDate = null, Guid? CashierGuid = null,
            NotePirority? pirority = null, NoteStatus? status = null, List<Guid> GroupGuids=null, bool getStatusFalse = false)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(search, token, fDate, sDate, CashierGuid, pirority, status, GroupGuids, getStatusFalse);
        }
        /// <summary>
        /// Unlike the other repositories in this folder, this class declares no IsDisposed of its
        /// own.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Clearing the repository before base.Dispose means a call after disposal cannot
                // reach the old database repository.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Exceptions during disposal are logged and not rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
