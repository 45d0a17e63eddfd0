/*
 * Wraps the note group repository reached through ClsCache.StaticCache, mostly as one-line static
 * pass-throughs. The two write paths, SaveAsync and ChangeStatus, share one transaction pattern.
 * An empty tranName makes the method open a transaction under a fresh guid name and commit or roll
 * it back in finally. A given name joins the caller's transaction and leaves closing it to the
 * caller. ChangeStatus also reaches into NoteBusiness and the note repository, so a group's notes
 * and listed child groups change inside the same transaction as the group.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Note;


namespace EntityCache.Business.Accounting.Note
{
    /// <summary>
    /// Note group in a tree linked by ParentGuid; Status false marks the group as removed.
    /// </summary>
    public class NoteGroupBusiness : Serializable<NoteGroupBusiness>, INoteGroup, IHasGuid
    {
        #region Properties
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid ParentGuid { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        #endregion

        #region S
        public static Task<List<NoteGroupBusiness>> GetAllAsync()
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.GetAllAsync();
        }

        public static Task<List<NoteGroupBusiness>> GetAllAsync(Guid parentGuid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.GetAllAsync(parentGuid);
        }

        public static Task<NoteGroupBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.GetAsync(guid);
        }

        public static NoteGroupBusiness Get(Guid guid)
        {
            // Blocks the calling thread until the lookup completes.
            return AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.NoteGroupRepository.GetAsync(guid));
        }

        /// <summary>
        /// Looks up a group by name, taking the guid as a separate argument.
        /// </summary>
        public static Task<NoteGroupBusiness> CheckNameAsync(Guid guid, string Name)
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.CheckNameAsync(guid, Name);
        }

        /// <summary>
        /// Saves this group. The repository result and any caught exception are merged into ret,
        /// whose HasError decides commit or rollback.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            // An empty tranName means this call owns the transaction, and a fresh guid gives that
            // transaction a unique name.
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // tranName is passed through so the repository writes inside the same transaction,
                // whether owned or joined.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteGroupRepository.SaveAsync(this, tryCount, tranName));

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {

                // Only an owned transaction is closed here, and only while DatabaseManager is
                // reachable. The commit or rollback result is added to ret as well.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Marks the group's notes deleted, then the given child groups inactive, then the group
        /// itself, stopping at the first error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ChangeStatus(Guid guid, bool status, List<NoteGroupBusiness> lst = null, short tryCount = 10, string tranName = "")
        {
            var autoCommitTran = string.IsNullOrEmpty(tranName);
            if (autoCommitTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoCommitTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // This is the first status change on the group, with the child list passed to the
                // repository. An error here stops the method before any notes or children are
                // touched.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteGroupRepository.ChangeStatusAsync(guid, status, lst, tryCount, tranName));
                // Returning from inside try still runs finally, so an owned transaction is rolled
                // back on this error.
                if (ret.HasError) return ret;

                // Fetches notes by this group's guid only. Notes under child groups are not
                // fetched here.
                var lst2 = await NoteBusiness.GetAllAsync(guid);
                if (lst2 != null && lst2.Count > 0)
                {
                    // Direct notes of the group are always set to Deleted, whatever status is
                    // passed.
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteRepository.ChangeStatusAsync(lst2, NoteStatus.Deleted, tryCount, tranName));
                    if (ret.HasError) return ret;
                }
                // Only the groups the caller lists are changed, since nothing here walks the
                // ParentGuid tree. A null or empty list skips this step.
                if (lst != null && lst.Count > 0)
                {
                    // Child groups are always set to false, whatever status is passed.
                    ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteGroupRepository.ChangeChildsStatusAsync(lst, false, tryCount, tranName));
                    if (ret.HasError) return ret;
                }

                // Sets the group's status again, now with no child list, after its notes and
                // children have been updated.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.NoteGroupRepository.ChangeStatusAsync(guid, status, null, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // As in SaveAsync, the commit or rollback result is added to ret.
                if (autoCommitTran)
                {
                    // Any error added to ret, including a caught exception, rolls back every
                    // change made above in the owned transaction.
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// A null tranName is passed straight through to the repository.
        /// </summary>
        public static Task<ReturnedSaveFuncInfo> ChangeChildsStatusAsync(List<NoteGroupBusiness> lst, bool status, short tryCount = 10, string tranName = null)
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.ChangeChildsStatusAsync(lst, status, tryCount, tranName);
        }

        public static Task<int> CountGroupChildsAsync(Guid groupGuid)
        {
            return ClsCache.StaticCache.CacheRepository.NoteGroupRepository.CountGroupChildsAsync(groupGuid);
        }

        #endregion
    }
}
