/*
 * Holds one contact-us record, persists it through the shared cache repository and pushes it to
 * the server as a web packet. Every string property runs its value through
 * PacketParser.Text.FixString on assignment, so stored and sent text is already normalized. Each
 * write method (save, remove, keep, delivery, save result) either joins a caller-named transaction
 * or opens its own under a fresh GUID name and then commits or rolls back in finally, according to
 * whether the accumulated result has an error. Saves, range saves and the two result-setting
 * methods also take one static semaphore, so only one of them runs at a time across all instances.
 * ResentNotSents pulls unsent records from the repository and resends them with bounded
 * concurrency.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    /// <summary>
    /// Implements the sync interface with itself as the type argument, so the repository and sync
    /// code can treat records of this type directly.
    /// </summary>
    public class ContactUsBusiness : PacketParser.Entities.Serializable<ContactUsBusiness>, PacketParser.Entities.IContactUs, IHasGuid, ISyncFromClient2Server<ContactUsBusiness>
    {
        /// <summary>
        /// Mapped along with the other properties by ContactUsMapper when the record is turned into
        /// a WebContactUs packet.
        /// </summary>
        public int ReferencedId { get; set; }
        /// <summary>
        /// Identity key: RemoveAsync deletes by this value and GetAsync looks records up by it.
        /// </summary>
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }


        /// <summary>
        /// All string-backed properties below follow this pattern: the setter stores
        /// FixString(value), and the getter returns the stored text unchanged.
        /// </summary>
        private string _adddress;
        public string Address
        {
            get { return _adddress; }
            set { _adddress = PacketParser.Text.FixString(value); }
        }
        private string _codeMeli;
        public string CodeMeli
        {
            get { return _codeMeli; }
            set { _codeMeli = PacketParser.Text.FixString(value); }
        }
        public DateTime? DateBirth { get; set; }
        public DateTime DateM { get; set; }
        private string _dateSh;
        public string DateSh
        {
            get { return _dateSh; }
            set { _dateSh = PacketParser.Text.FixString(value); }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = PacketParser.Text.FixString(value); }
        }
        private string _email;
        public string Email
        {
            get { return _email; }
            set { _email = PacketParser.Text.FixString(value); }
        }
        private string _family;
        public string Family
        {
            get { return _family; }
            set { _family = PacketParser.Text.FixString(value); }
        }
        private string _fax;
        public string Fax
        {
            get { return _fax; }
            set { _fax = PacketParser.Text.FixString(value); }
        }
        public bool Jensiat { get; set; }
        /// <summary>
        /// Read-only and derived from Jensiat: false yields the first fixed label and true yields
        /// the second. It has no setter, so it cannot be assigned independently.
        /// </summary>
        public string JensiatString
        {
            get
            {
                if (Jensiat == false)
                    return "خانم";
                else
                    return "آقا";
            }
        }
        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = PacketParser.Text.FixString(value); }
        }
        private string _mob;
        public string Mob
        {
            get { return _mob; }
            set { _mob = PacketParser.Text.FixString(value); }
        }
        private string _mob2;
        public string Mob2
        {
            get { return _mob2; }
            set { _mob2 = PacketParser.Text.FixString(value); }
        }
        private string _nahveAshnaee;
        public string NahveAshnaee
        {
            get { return _nahveAshnaee; }
            set { _nahveAshnaee = PacketParser.Text.FixString(value); }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = PacketParser.Text.FixString(value); }
        }
        private string _ostan;
        public string Ostan
        {
            get { return _ostan; }
            set { _ostan = PacketParser.Text.FixString(value); }
        }
        private string _sabegheKari;
        public string SabegheKari
        {
            get { return _sabegheKari; }
            set { _sabegheKari = PacketParser.Text.FixString(value); }
        }
        private string _senf;
        public string Senf
        {
            get { return _senf; }
            set { _senf = PacketParser.Text.FixString(value); }
        }
        private string _shahrestan;
        public string Shahrestan
        {
            get { return _shahrestan; }
            set { _shahrestan = PacketParser.Text.FixString(value); }
        }
        private string _shoghl;
        public string Shoghl
        {
            get { return _shoghl; }
            set { _shoghl = PacketParser.Text.FixString(value); }
        }
        private string _subject;
        public string Subject
        {
            get { return _subject; }
            set { _subject = PacketParser.Text.FixString(value); }
        }
        private string _tahsilat;
        public string Tahsilat
        {
            get { return _tahsilat; }
            set { _tahsilat = PacketParser.Text.FixString(value); }
        }

        /// <summary>
        /// Synchronous wrapper that blocks on SaveAsync with all defaults. It uses an auto-named
        /// transaction and sendToServer true with await4Send false, so the server push is started
        /// but not awaited.
        /// </summary>
        public ReturnedSaveFuncInfo Save(CancellationToken token)
        {
            return AsyncContext.Run(() => this.SaveAsync(token));
        }

        private string _tel;
        public string Tel
        {
            get { return _tel; }
            set { _tel = PacketParser.Text.FixString(value); }
        }
        private string _tel2;
        public string Tel2
        {
            get { return _tel2; }
            set { _tel2 = PacketParser.Text.FixString(value); }
        }
        public TypeContact Type { get; set; }
        private string _webSite;
        public string WebSite
        {
            get { return _webSite; }
            set { _webSite = PacketParser.Text.FixString(value); }
        }
        private string _zip;
        public string Zip
        {
            get { return _zip; }
            set { _zip = PacketParser.Text.FixString(value); }
        }
        private string _ip;
        public string Ip
        {
            get { return _ip; }
            set { _ip = PacketParser.Text.FixString(value); }
        }

        /// <summary>
        /// Reads the count straight from the repository each time it is accessed; nothing is cached
        /// in this class.
        /// </summary>
        public static int DbCount => ClsCache.StaticCache.CacheRepository.IContact.DbCount;

        /// <summary>
        /// Converts this record to a single-item WebContactUs save request, sends it through the
        /// shared buffer and waits for the response. Errors are folded into the returned result
        /// instead of being thrown, which lets callers such as ResentNotSents await many of these
        /// without one failure faulting the rest.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2Server(CancellationToken token)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            try
            {

                // Cancellation is checked before building packets, after building them and after
                // the send, so a cancelled token stops work at the earliest of these points.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                var packets = PacketParser.Entities.WebContactUs.GenerateSaveRequest(new System.Collections.Generic.List<PacketParser.Entities.WebContactUs>() { toWebItem() });

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // The response result is merged into ret, so any error reported by the buffer
                // makes ret.HasError true here.
                ret.AddReturnedValue(await ClsCache.StaticCache.Buffer.SendAndWaitForResponse(packets, token, 20, 2, 10, 10));
                // A failed send is additionally tagged with the NotSent state. This tag is
                // presumably what lets GetAllNotSentAsync find the record again for
                // ResentNotSents.
                if (ret.HasError)
                    ret.AddReturnedValue(PacketParser.Entities.ReturnedState.NotSent, "NotSent");

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
            }
            catch (OperationCanceledException exx)
            {
                // Cancellation is recorded in the result but not written to the error log; only
                // other exceptions below are logged.
                ret.AddReturnedValue(exx);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The perf monitor is disposed on every path, including the early cancellation
                // returns inside try.
                monitor.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Builds a new WebContactUs and fills it from this instance via the shared mapper
        /// singleton.
        /// </summary>
        private PacketParser.Entities.WebContactUs toWebItem()
        {
            return EntityCache.Mapping.BusinessMappers.ContactUsMapper.Instance.Map(this, new PacketParser.Entities.WebContactUs());
        }

        /// <summary>
        /// Static with a count of 1, so it is one lock shared by every instance and by the static
        /// SaveRangeAsync. Holding it serializes local saves and delivery/result updates.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Saves locally first, then optionally sends to the server. With await4Send false the send
        /// runs on the thread pool and its outcome never reaches the returned result. With
        /// await4Send true the send result is merged, so a failed send makes HasError true and
        /// rolls back the local save in finally.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(CancellationToken token, int timeout = 60000,
            short tryCount = 10, string tranName = "", bool sendToServer = true, bool await4Send = false)
        {
            // An empty or null tranName means this call owns the transaction. It begins one under
            // a new GUID name and settles it in finally. A caller-supplied name means the caller
            // begins and ends it.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Acquired before the transaction is begun. Release in finally keeps the semaphore
                // from staying held when the save throws.
                await _databaseSemaphore.WaitAsync();

                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // tryCount and the transaction name are forwarded to the repository. The timeout
                // parameter is not used by this method body.
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.SaveAsync(this, tryCount, tranName));

                // Returning from inside try still runs finally, so the transaction is committed or
                // rolled back there according to ret.HasError.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                if (sendToServer == true)
                {
                    if (await4Send == true)
                    {
                        ret.AddReturnedValue(await Send2Server(token));
                    }
                    else
                    {
                        // Fire-and-forget: the task is not observed. Send2Server catches its own
                        // exceptions, so failures end up only in its discarded result and the
                        // error log.
                        Task.Run(() => Send2Server(token));
                    }
                }

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

            }
            catch (OperationCanceledException exx)
            {
                ret.AddReturnedValue(exx);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The null-conditional check keeps finally from throwing when the static cache or
                // its database manager is gone. In that case the transaction is left unsettled.
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                // Released regardless of outcome, after the transaction has been settled, so the
                // next waiting writer starts only once this commit or rollback finishes.
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// Deletes the record by Guid using the same own-or-join transaction pattern as SaveAsync,
        /// but without taking the semaphore and without notifying the server.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.RemoveAsync(this.Guid, tryCount, tranName));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Clears every contact record in one repository call. With an auto-named transaction, any
        /// error rolls back the whole removal.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Saves all items in one repository call under one transaction, so with an auto-named
        /// transaction a failure rolls back the entire batch. It shares the instance semaphore with
        /// SaveAsync. Nothing is sent to the server.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<ContactUsBusiness> items,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();

                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// The repository is cast to its no-guid interface to reach the parameterless GetAllAsync.
        /// The typed overload below calls IContact directly.
        /// </summary>
        public static Task<List<ContactUsBusiness>> GetAllAsync()
        {
            return ((INoGuidRepository<ContactUsBusiness>)ClsCache.StaticCache.CacheRepository.IContact).GetAllAsync();
        }

        /// <summary>
        /// Passes a set of Guids to the repository's KeepRangeAsync inside the usual transaction.
        /// What is kept or dropped is decided by the repository.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items,
            short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.KeepRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return ret;
        }

        /// <summary>
        /// Thin pass-through to the repository lookup; the repository decides what an unknown guid
        /// returns.
        /// </summary>
        public static Task<ContactUsBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IContact.GetAsync(guid);
        }

        public static Task<List<ContactUsBusiness>> GetAllAsync(TypeContact type)
        {
            return ClsCache.StaticCache.CacheRepository.IContact.GetAllAsync(type);
        }

        /// <summary>
        /// Blocking variant of GetAsync, run inside an AsyncContext so the async lookup completes
        /// on that context instead of the caller's.
        /// </summary>
        public static ContactUsBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        /// <summary>
        /// The fields from here down carry server delivery and sync state. They are written through
        /// the repository by SetDeliveryAsync and SetSaveResultAsync, not by the save path.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Stores a server delivery notice through the repository, under the shared semaphore and
        /// the own-or-join transaction. The token goes to the repository call but not to the
        /// semaphore wait.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token,
            short tryCount, string tranName)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();

                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.SetDelivery(del, token, tryCount, tranName));
            }
            catch (OperationCanceledException exx)
            {
                ret.AddReturnedValue(exx);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// Records the server's save response for this record through the repository. Locking,
        /// transaction and error handling are identical to SetDeliveryAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token,
            short tryCount, string tranName)
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();

                if (autoTran == true)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IContact.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (OperationCanceledException exx)
            {
                ret.AddReturnedValue(exx);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran == true && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError == true)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                _databaseSemaphore.Release();
            }
            return ret;
        }

        /// <summary>
        /// Re-sends every record the repository reports as not sent. Each item goes through
        /// Send2Server, so a repeated failure marks it NotSent again for a later pass.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            // Progress marker that is updated as the method advances and included in the error log
            // entry, showing roughly where an exception occurred.
            var line = 0;
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                // Resending is skipped entirely when the cache source is Client, and an empty,
                // error-free result is returned.
                if (ClsCache.StaticCache.Source == ENSource.Client)
                    return ret;

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                line = 5;
                if (ClsCache.StaticCache.CacheRepository.IContact == null)
                    throw new NullReferenceException("ClsCache.StaticCache .CacheRepository.IContact is null");

                if(token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                var items = await ClsCache.StaticCache.CacheRepository.IContact.GetAllNotSentAsync();

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                line = 6;
                // A null list or an empty list both skip the loop, because the null-conditional
                // comparison is false for null.
                if (items?.Count > 0)
                {
                    // Throttle: once more than 10 sends are pending, the loop awaits whichever
                    // finishes first and drops it. Example: adding the 11th task makes Count 11 >
                    // 10, so one completed task is removed, bringing Count back to 10. At most 11
                    // sends run at once.
                    int maxParalelTasks = 10;
                    var tasks = new List<Task>();
                    foreach (var item in items)
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        line = 10;
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        line = 13;
                        // Null entries in the list are skipped rather than sent.
                        if (item != null)
                            tasks.Add(item?.Send2Server(token));

                        if (tasks.Count > maxParalelTasks)
                            tasks.Remove(await Task.WhenAny(tasks));

                        line = 20;
                    }

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                    // Waits for the sends still in flight. Their individual results are not merged
                    // into ret, so this method's result reflects only cancellation and exceptions.
                    await Task.WhenAll(tasks);
                }

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                line = 21;

            }
            catch (OperationCanceledException exx)
            {
                ret.AddReturnedValue(exx);
            }
            catch (Exception ex)
            {
                // Logs the exception together with the last progress marker, as in "Line:6" when
                // the failure happened after the unsent list was read.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }
    }
}
