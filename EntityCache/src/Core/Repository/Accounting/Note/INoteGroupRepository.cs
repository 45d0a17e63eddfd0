/*
 * Repository contract for NoteGroupBusiness records that adds a name check against a Guid, a child
 * count, listing by parent Guid, and status changes for one group and for a list of groups.
 */
using EntityCache.Business.Accounting.Note;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Note
{
    public interface INoteGroupRepository : IRepository<NoteGroupBusiness>, INoGuidRepository<NoteGroupBusiness>
    {
        Task<NoteGroupBusiness> CheckNameAsync(Guid guid, String Name);
        Task<int> CountGroupChildsAsync(Guid groupGuid);
        /// <summary>
        /// Unlike ChangeChildsStatusAsync, this takes the group Guid as well as the list.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, List<NoteGroupBusiness> lst, short tryCount, string tranName);
        Task<ReturnedSaveFuncInfo> ChangeChildsStatusAsync(List<NoteGroupBusiness> lst, bool status, short tryCount, string tranName);
        Task<List<NoteGroupBusiness>> GetAllAsync(Guid parentGuid);
    }
}
