/*
 * Declares the data-access contract for NoteBusiness records. On top of the shared repository
 * interfaces it adds a status change for one note by Guid or for a whole list, a count and a
 * listing by group Guid, and a filtered search. Implementations must also be disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Business.Accounting.Note;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Core.Repository.Accounting.Note
{
    public interface INoteRepository : IRepository<NoteBusiness>, INoGuidRepository<NoteBusiness>, IDisposable
    {
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, NoteStatus status, short tryCount, string tranName);
        Task<int> CountNumbersInGroupAsync(Guid groupGuid);
        Task<List<NoteBusiness>> GetAllAsync(Guid groupGuid);
        Task<ReturnedSaveFuncInfo> ChangeStatusAsync(List<NoteBusiness> lst, NoteStatus status, short tryCount, string tranName);
        /// <summary>
        /// Only search and token are required; every other filter defaults to null and
        /// getStatusFalse defaults to false.
        /// </summary>
        Task<List<NoteBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, DateTime? fDate = null, DateTime? sDate = null, Guid? CashierGuid = null, NotePirority? pirority = null, NoteStatus? status = null, List<Guid> GroupGuids = null, bool getStatusFalse = false);
    }
}
