/*
 * An internal class that puts a Guid-keyed timed cache of NoteGroupBusiness records in front of a
 * database repository. Name checks, child counts, status changes and the child list are not served
 * from the cache. Each one checks IsDisposed, which this class reads but does not declare, then
 * hands its arguments unchanged to the database repository and returns that task. Dispose checks
 * the same flag, clears the repository and disposes the base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Accounting.Note;
using EntityCache.Core.Repository.Accounting.Note;
using EntityCache.Mapping.BusinessMappers.Accounting.Note;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Note
{
    internal class NoteGroupCacheRepository:CacheRepository<EntityCache.Business.Accounting.Note.NoteGroupBusiness>,INoteGroupRepository
    {
        /// <summary>
        /// Same repository passed to the base, typed so the group-specific calls can reach it.
        /// </summary>
        private INoteGroupRepository dbRepository;
        public override IItemMapper<EntityCache.Business.Accounting.Note.NoteGroupBusiness, EntityCache.Business.Accounting.Note.NoteGroupBusiness> Mapper
        {
            get { return NoteGroupMapper.Instance; }
        }
        public NoteGroupCacheRepository(INoteGroupRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Created after base construction, with CachingTime passed on unchanged.
            TimingCache = new TimingCache<Guid, EntityCache.Business.Accounting.Note.NoteGroupBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, EntityCache.Business.Accounting.Note.NoteGroupBusiness> TimingCache { get; set; }
        
        /// <summary>
        /// Both guid and Name go to the database repository, which returns the matching group.
        /// </summary>
        public Task<NoteGroupBusiness> CheckNameAsync(Guid guid, string Name)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.CheckNameAsync(guid, Name);
        }
        
        /// <summary>
        /// The child count comes from the database repository, not from cached entries.
        /// </summary>
        public Task<int> CountGroupChildsAsync(Guid groupGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.CountGroupChildsAsync(groupGuid);
        }

        /// <summary>
        /// Passes the group's Guid, the new status and the related list together in one database
        /// call.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, List<NoteGroupBusiness> lst, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(guid, status, lst, tryCount, tranName);
        }

        /// <summary>
        /// Applies one status to every group in lst through a single database call; tryCount and
        /// tranName are passed through.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeChildsStatusAsync(List<NoteGroupBusiness> lst, bool status, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeChildsStatusAsync(lst, status, tryCount, tranName);
        }

        /// <summary>
        /// Returns the groups under parentGuid as read by the database repository; the result is
        /// not stored in TimingCache.
        /// </summary>
        public Task<List<NoteGroupBusiness>> GetAllAsync(Guid parentGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(parentGuid);
        }
        /// <summary>
        /// Like the note repository, this class reads IsDisposed but declares none of its own.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Dropping the reference before base.Dispose stops later calls from reaching the
                // old database repository.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Any exception during disposal is logged rather than rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
