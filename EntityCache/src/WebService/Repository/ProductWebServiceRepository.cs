/*
 * Keeps the local product cache in step with a web service connection. Handlers attached to the
 * connection's product channel save incoming products with their warehouse relations and barcodes,
 * delete products by Guid, and apply per-product save results. The sync and delete handlers report
 * each part to InstanceOnSyncManagement.PacketManager; when it returns true, they queue a
 * sync-done or delete response at high priority on the cache buffer. Two internal static helpers
 * can be called without an instance: SaveBarcodes replaces each product's barcodes, and
 * UpdateFullTextSearchIndex rebuilds word indexes under one static semaphore. Handlers are
 * subscribed in the constructor and removed in Dispose, and each handler logs its own exceptions
 * instead of rethrowing them.
 */
namespace EntityCache.WebService.Repository
{
    using EntityCache.Business;
    using EntityCache.Core.Repository.Indexes;
    using EntityCache.EventArguments;
    using EntityCache.Mapping.BusinessMappers;
    using PacketParser;
    using PacketParser.Assistance;
    using PacketParser.BusinessLayer;
    using PacketParser.Entities;
    using PacketParser.EventArgs;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
using PacketParser.Entities;
using static PacketParser.Entities.WebErrorLog;

	/// <summary>
	/// Each instance attaches to the product channel of the cache it is given. The base repository,
	/// however, is always built on the static cache's product repository, whichever cache is passed
	/// in.
	/// </summary>
	public class ProductWebServiceRepository : WebServiceDetailRepository<ProductBusiness>
    {
        /// <summary>
        /// Raised after the sync and read handlers save a batch, carrying CacheRepository.DbCount.
        /// </summary>
        public event EventHandler<CountChangedEventArgs> CountChanged;

        #region Properiteis

        /// <summary>
        /// Set at the start of Dispose, before handlers are detached, so a second call returns at
        /// once even if the first one failed part way.
        /// </summary>
        public bool IsDisposed { get; private set; }

        #endregion Properiteis

        #region Constructor

        /// <summary>
        /// Detaches the same four handlers the constructor attached. Leaving one attached would
        /// keep this instance reachable from the connection and still writing to the cache after
        /// disposal. Any exception is logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                Cache.Context.WebProduct.OnReadResponse -= ProductInstance_OnReadResponse;
                Cache.Context.WebProduct.OnSync -= ProductInstance_OnSync;
                Cache.Context.WebProduct.OnSaveResponse -= ProductInstance_OnSaveResponse;
                Cache.Context.WebProduct.OnDeletedRequest -= ProductInstance_OnDeletedRequest;
                // Drops every subscriber, so listeners are no longer kept alive through this
                // repository.
                this.CountChanged = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                ex.StartLog(description: "");

            }
        }
        /// <summary>
        /// If subscription throws part way, the exception is logged and the instance is returned
        /// with only the handlers attached before the failure.
        /// </summary>
        public ProductWebServiceRepository(ClsCache cache) : base(ClsCache.StaticCache.CacheRepository.IProduct, cache)
        {
            try
            {
                Cache.Context.WebProduct.OnReadResponse += ProductInstance_OnReadResponse;
                Cache.Context.WebProduct.OnSync += ProductInstance_OnSync;
                Cache.Context.WebProduct.OnSaveResponse += ProductInstance_OnSaveResponse;
                Cache.Context.WebProduct.OnDeletedRequest += ProductInstance_OnDeletedRequest;
            }
            catch (Exception ex)
            {
                ex.StartLog(description: "");

            }
        }

        #endregion Constructor

        #region OnDeleted

        /// <summary>
        /// Deletes the given product Guids and, when PacketManager accepts the part, sends a delete
        /// response for the partition. A failing delete sends its error and returns before
        /// PacketManager sees the part, so that part is never counted.
        /// </summary>
        private async Task ProductInstance_OnDeletedRequest(object arg1, ConnectionEventArgs<Guid> e)
        {
			// The monitor is disposed in finally, so every exit path, early returns included,
			// closes it.
			PerfMonitor monitor = new PerfMonitor();
			try
            {
                LogBusiness.CreateLogAndSave($"ProductInstance_OnDelete with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ");
                // A null list returns before PacketManager is called, so such a part is not
                // counted, unlike an empty one.
                if (e.ConnectionData == null) return;
                // An empty part deletes nothing but is still counted.
                if (e.ConnectionData.Any())
                {
                    var resdelete = await ProductBusiness.DeleteRangeAsync(e.ConnectionData);
                    if (resdelete.HasError)
                    {
                        resdelete.SendError();
                        return;
                    }
                }

                // Reached only after a successful or empty delete. When this returns true, the
                // response for this partition is built and queued at high priority.
                if (InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    var deleteresponse = Sync.GenerateDeleteResponse(EntityPart.Product, e.PartitionId);
                    await Cache.Buffer.SendData(deleteresponse, Priority.High);
                    LogBusiness.CreateLogAndSave($"ProductInstance_Ondelete Send SyncDone ");
                }
            }
            catch (Exception ex)
            {
                ex.StartLog(description: "");

                return;
            }
            finally
            {
				monitor.Dispose("");
            }
        }

		#endregion OnDeleted

		#region OnSaveResponse

		/// <summary>
		/// Applies each save result to the local product with the same Guid, one after another in
		/// list order.
		/// </summary>
		private async Task ProductInstance_OnSaveResponse(object sende, SaveResponseEventArgs e)
        {
			PerfMonitor monitor = new PerfMonitor();
			try
            {
                LogBusiness.CreateLogAndSave($"ProductInstance_OnSaveResponse with Count {e.SaveResponses?.Count} ");
                // Null event args, or a null or empty list, end the handler with nothing applied.
                if (e?.SaveResponses?.Count > 0)
                {
                    foreach (var sr in e.SaveResponses)
                    {
                        if (sr == null) continue;
                        // The save result is awaited, so the handler returns after the results
                        // are applied. Responses whose Guid matches no local product are
                        // skipped.
                        var prd = ProductBusiness.Get(sr.Guid);
                        if (prd != null)
                            await prd.SetSaveResultAsync(sr, e.Connection.cancellationToken);
                    }
                }
                return;
            }
            catch (OperationCanceledException)
            {
                // Cancellation through the connection token ends the handler quietly without
                // logging; results applied before that point stay applied.
                return;
            }
            catch (Exception ex)
            {
                ex.StartLog(description: "");

                return;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        #endregion OnSaveResponse

        #region OnSync

        /// <summary>
        /// Saves one part of products with their warehouse relations, replaces their barcodes and
        /// raises CountChanged. It then sends sync-done for the partition when both saves report no
        /// error and PacketManager returns true. Every cancellation check returns without sending
        /// anything. The line variable records the last step reached and is written into the error
        /// log.
        /// </summary>
        private async Task ProductInstance_OnSync(object sender, ConnectionEventArgs<WebProduct> e)
        {
			PerfMonitor monitor = new PerfMonitor();
			int line = 0;
            try
            {
                var token = e.Connection.cancellationToken;
                if (token.IsCancellationRequested)
                    return;

                LogBusiness.CreateLogAndSave($"ProductInstance_OnSync with Count {e.ConnectionData?.Count} Part:{e.Part} TotalPart:{e.TotalParts}  ");
                line = 1;
                // An empty part saves nothing but is still counted.
                if (e?.ConnectionData == null)
                    return;
                line = 2;

                line = 3;
                var entityList = e.ConnectionData;
                line = 4;
                // Relations from all products in the part are gathered into one list, so they are
                // saved in the same SaveRangeAsync call as the products.
                var lstPrdandar = new List<PrdAnbarRelationBusiness>();
                line = 41;
                if (token.IsCancellationRequested)
                    return;
                foreach (var webProduct in entityList)
                {
                    if (token.IsCancellationRequested)
                        return;
                    line = 42;
                    if (webProduct?.PrdAnbarRelation?.Count > 0)
                    {
                        if (token.IsCancellationRequested)
                            return;
                        line = 43;
                        var l = PrdAnbarRelationMapper.Instance.MapList(webProduct.PrdAnbarRelation, null);
                        line = 44;
                        foreach (var item in l)
                        {
                            if (token.IsCancellationRequested)
                                return;
                            line = 44;
                            // Each mapped relation is bound to its owning product's Guid and
                            // marked active, whatever the mapper produced for these two fields.
                            item.PrdGuid = webProduct.Guid;
                            line = 45;
                            item.Status = true;
                            line = 46;
                        }
                        line = 47;
                        if (token.IsCancellationRequested)
                            return;
                        lstPrdandar.AddRange(l);
                        line = 48;
                    }
                    line = 49;
                }
                line = 50;
                if (token.IsCancellationRequested)
                    return;
                // Products are saved before barcodes; if cancellation stops the handler between
                // the two steps, stored barcodes are left as they were.
                var res1 = await ProductBusiness.SaveRangeAsync(ProductMapper.Instance.MapList(entityList, null), lstPrdandar, token);
                line = 5;
                line = 6;
                if (token.IsCancellationRequested)
                    return;
                var res = await SaveBarcodes(entityList, token);

                line = 7;
                // Raised even when either save reported an error, since only a thrown exception
                // skips this line.
                CountChanged?.Invoke(this, new CountChangedEventArgs(CacheRepository.DbCount));
                line = 8;
                // The && chain short-circuits, so PacketManager is called only when both save
                // results exist and carry no error; a null barcode result also counts as failure.
                // A failed part is therefore not reported, and no sync-done is sent for it.
                if (res?.HasError == false && res1 != null && !res1.HasError &&
                    InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId, true))
                {
                    line = 12;
                    var syncdone = Sync.GenerateSyncDone(EntityPart.Product, e.PartitionId);
                    line = 13;
                    await Cache.Buffer.SendData(syncdone, Priority.High);
                    LogBusiness.CreateLogAndSave($"ProductInstance_OnSync Send SyncDone :{e.ConnectionData?.Count}");
                    line = 14;

                }
                return;
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                // Only TaskCanceledException is treated as silent cancellation here; any other
                // OperationCanceledException falls to the general handler and is logged.
                return;
            }
            catch (Exception ex)
            {
                ex.StartLog(description: $"Line:{line}");

                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

		#endregion OnSync

		#region SaveInformation

		/// <summary>
		/// Static, so only one full-text update runs at a time in the process, across all
		/// repository instances.
		/// </summary>
		static SemaphoreSlim _busyOnFullText = new SemaphoreSlim(1,1);

		/// <summary>
		/// Queues one index-update task per product field. With an empty tranName it opens its own
		/// transaction after taking the semaphore, then commits or rolls back in finally according
		/// to ret.HasError. With a given tranName it leaves begin, commit and rollback to the
		/// caller. tryCount and the transaction name are passed through to every index save.
		/// </summary>
		internal static async Task<ReturnedSaveFuncInfo> UpdateFullTextSearchIndex(List<WebProduct> lst,
                    short tryCount, string tranName, CancellationToken token)
        {
			PerfMonitor monitor = new PerfMonitor();
			int line = 0; 
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            // This return sits before the try, so the finally that releases the semaphore never
            // runs for a call that never acquired it. Moving the check inside the try would
            // release a semaphore this call does not hold.
            if (lst == null || lst?.Count == 0)
                return ret;
            try
            {
				await _busyOnFullText.WaitAsync();
				if (autoTran)
					await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);


				if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                var execute = new List<Task>();
                foreach (var prd in lst)
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();

                    // The foreach variable is scoped per iteration, so each lambda captures its
                    // own product. This name-and-code index is queued for every product, whatever
                    // the source.
                    execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductNameAndCodeFieldRepository,
                            prd.Guid, prd.FullTextIndexOnNameAndCodeFields,tryCount,tranName,token)));

                    // Only these dashboard sources get the per-field indexes. For each product
                    // here, Name and the all-fields index are always queued, and the ten optional
                    // fields (IdProduct, Description, T1 to T8) only when non-empty. A product
                    // therefore queues 3 to 13 tasks; for example, with only Description and T1
                    // set it queues 5.
                    if (ClsCache.StaticCache.Source == ENSource.DashboardOrderManagementService
                        || ClsCache.StaticCache.Source == ENSource.DashboardPreFactorService
                        || ClsCache.StaticCache.Source == ENSource.DashboardTransferService
                        || ClsCache.StaticCache.Source == ENSource.NewDashboardFactorService
                        || ClsCache.StaticCache.Source == ENSource.NewDashboardWarehouseService_System
                        || ClsCache.StaticCache.Source == ENSource.NewDashboardWarehouseService_WebServer
                        || ClsCache.StaticCache.Source == ENSource.DashboardSalesRefererService
                        || ClsCache.StaticCache.Source == ENSource.DashboardPlanService
                        )
                    {
                        // Name is queued even when empty; UpdateIndexAsync then throws on the
                        // empty text and logs it, without failing this method.
                        execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductNameFieldRepository,
                            prd.Guid, prd.Name,tryCount,tranName, token)));
                        if (!string.IsNullOrEmpty(prd.IdProduct))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductCodeFieldRepository,
                                prd.Guid, prd.IdProduct,tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.Description))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductDescFieldRepository,
                                prd.Guid, prd.Description,tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T1))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT1FieldRepository,
                                prd.Guid, prd.T1, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T2))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT2FieldRepository,
                                prd.Guid, prd.T2, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T3))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT3FieldRepository,
                                prd.Guid, prd.T3, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T4))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT4FieldRepository,
                                prd.Guid, prd.T4, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T5))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT5FieldRepository,
                                prd.Guid, prd.T5, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T6))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT6FieldRepository,
                                prd.Guid, prd.T6, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T7))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT7FieldRepository,
                                prd.Guid, prd.T7, tryCount, tranName, token)));
                        if (!string.IsNullOrEmpty(prd.T8))
                            execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductT8FieldRepository,
                                prd.Guid, prd.T8, tryCount, tranName, token)));

                        execute.Add(Task.Run(() => UpdateIndexAsync(ClsCache.StaticCache.CacheRepository.IIxProductAllFiels,
                            prd.Guid, prd.FullTextIndexOnAllFields, tryCount, tranName, token)));

                    }
                        
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();
                }
                List<Task> tempList = new List<Task>();
                // Task.Run has already started every task, so this loop only waits. Whenever more
                // than 20 tasks are held, it awaits whichever finishes first and drops it; with 25
                // tasks that means five WhenAny waits before the final WhenAll.
                foreach (var ex in execute)
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();
                    tempList.Add(ex);
                    if (tempList.Count > 20)
                    {
                        tempList.Remove(await Task.WhenAny(tempList));
                    }
                        
                }
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                // The list holds plain Task values, so only exceptions escaping UpdateIndexAsync
                // surface here. Errors that method catches stay in its own result, which is not
                // read here.
                await Task.WhenAll(execute);
            }
            catch (Exception ex)
            {
                ex.StartLog(description: $"Line:{line}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                
                // Returns inside the try, the cancellation returns included, still pass through
                // here. An own transaction is therefore closed whenever the database manager is
                // present, the commit or rollback result is merged into ret, and the semaphore is
                // released.
                if (autoTran)
                {
                    if (ClsCache.StaticCache?.DatabaseManager != null)
                    {
                        if (ret.HasError)
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
                _busyOnFullText.Release();
				monitor.Dispose();
			}
            return ret;
        }

        /// <summary>
        /// Splits the text into words and resolves each word to an id one at a time through the
        /// full-text word repository. It then saves all entries for the product in a single
        /// SaveListAsync call on the given index repository. Empty text, or text yielding no words,
        /// throws into the local catch, which logs the error and returns it in ret instead of
        /// rethrowing.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfo> UpdateIndexAsync(IIxRepository rep, Guid PrdGuid, string text, short tryCount, string tranName,CancellationToken token)
        {
            int line = 1;
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
			try
            {
                if (string.IsNullOrEmpty(text))
                    throw new Exception("text string is null or empty");
                line = 2;
                // The separator set covers whitespace, slashes, brackets and a range of
                // punctuation marks, so each of these characters ends a word.
                var wordsIndex = PacketParser.Text.SplitString(text, " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                line = 3;
                if (wordsIndex.Count <= 0)
                    throw new Exception("wordsIndex.Count <= 0");
                line = 4;
                var lstIndexes = new List<IndexEntityBusiness>();
                line = 5;
                if (wordsIndex.Any())
                {
                    line = 6;
                    foreach (var word in wordsIndex)
                    {
                        // Cancellation returns before SaveListAsync, so the entries built so far
                        // for this field are discarded and none are written.
                        if (token.IsCancellationRequested)
                            return ret.AddError("Token is Cancelled!");
                        line = 7;
                        var item = new IndexEntityBusiness();
                        line = 8;
                        item.WordId = await ClsCache.StaticCache.CacheRepository.IFullTextWordRepository.GetIdAsync(word);
                        line = 9;
                        item.EntityGuid = PrdGuid;
                        line = 10;
                        lstIndexes.Add(item);
                    }
                    line = 11;
                    // All words of one field go in one call under the shared transaction name, so
                    // they commit or roll back with the rest of the batch when that transaction is
                    // used.
                    await rep.SaveListAsync(lstIndexes,tryCount,tranName,token);
                }
            }
            catch (Exception ex)
            {
                // The log also records whether the word repository was null, which tells a missing
                // repository apart from bad input text.
                ex.StartLog(description: $"Line:{line}//ClsCache.StaticCache.CacheRepository.IFullTextWordRepository is null:{ClsCache.StaticCache?.CacheRepository?.IFullTextWordRepository == null}");
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        #endregion SaveInformation

        #region OnReceived


        /// <summary>
        /// Follows the same save path as the sync handler for products, relations and barcodes, but
        /// for read responses: it never calls PacketManager and never sends sync-done. A null or
        /// empty list returns before anything is saved.
        /// </summary>
        private async Task ProductInstance_OnReadResponse(object sender, ConnectionEventArgs<WebProduct> e)
        {
			PerfMonitor monitor = new PerfMonitor();
			try
            {
                var token = e.Connection.cancellationToken;
                LogBusiness.CreateLogAndSave($"ProductInstance_OnReadResponse with Count {e.ConnectionData?.Count}   ");
                if (e.ConnectionData == null)
                    return;
                if (e.ConnectionData?.Any() != true)
                    return;


                if (token.IsCancellationRequested)
                    return;

                var entityList = e.ConnectionData;
                var lstPrdandar = new List<PrdAnbarRelationBusiness>();
                foreach (var webProduct in entityList)
                {
                    if (webProduct?.PrdAnbarRelation?.Count > 0)
                    {
                        if (token.IsCancellationRequested)
                            return;
                        var l = PrdAnbarRelationMapper.Instance.MapList(webProduct.PrdAnbarRelation, null);
                        foreach (var item in l)
                        {
                            if (token.IsCancellationRequested)
                                return;
                            item.PrdGuid = webProduct.Guid;
                            item.Status = true;
                        }
                        lstPrdandar.AddRange(l);
                    }
                }

                // Unlike the sync handler, the following steps run whatever this save or
                // SaveBarcodes return; only cancellation or an exception stops them.
                await ProductBusiness.SaveRangeAsync(ProductMapper.Instance.MapList(entityList, null), lstPrdandar, token);

                if (token.IsCancellationRequested)
                    return;
                await SaveBarcodes(entityList, token);
                if (token.IsCancellationRequested)
                    return;
                CountChanged?.Invoke(this, new CountChangedEventArgs(CacheRepository.DbCount));
            }
            catch (Exception ex)
            {
                ex.StartLog(description: "");

                } finally
            {
				monitor.Dispose("");
            }
        }

		/// <summary>
		/// Replaces each product's barcodes in list order: it removes all stored barcodes for the
		/// Guid, then saves the mapped PrdBarcode entries bound to that Guid. A product with a null
		/// or empty PrdBarcode list ends with no barcodes. The first failed removal returns at
		/// once, leaving earlier products already changed. Save errors are merged into ret, but the
		/// loop goes on. A null list throws into the catch and comes back as an error.
		/// </summary>
		internal static async Task<ReturnedSaveFuncInfo> SaveBarcodes(List<WebProduct> entityList, CancellationToken token)
        {
			PerfMonitor monitor = new PerfMonitor();
			int line = 0;
			ReturnedSaveFuncInfo ret = 
                new ReturnedSaveFuncInfo();
			try
			{
				line = 1;
				foreach (var prd in entityList)
				{
					if (token.IsCancellationRequested)
						return ret.AddErrorTokenIsCancelled();
					line = 2;
					// Removal runs before the barcode check, so a product that arrives without
					// barcodes still has its stored ones cleared.
					var removeRes = await BarcodeBusiness.RemoveAsync(prd.Guid, token);
					ret.AddReturnedValue(removeRes);
					line = 3;
					if (removeRes.HasError)
					{
						return ret;
					}
					line = 4;
					if (prd.PrdBarcode?.Count > 0)
					{
						if (token.IsCancellationRequested)
							return ret.AddErrorTokenIsCancelled();
						line = 5;
						var l = BarcodeMapper.Instance.MapList(prd.PrdBarcode, null);
						line = 6;
						foreach (var item in l)
						{
							if (token.IsCancellationRequested)
								return ret.AddErrorTokenIsCancelled();
							line = 7;
							// Mapped barcodes are bound to the owning product's Guid before
							// saving, whatever the mapper produced.
							item.PrdGuid = prd.Guid;
						}
						line = 8;
						if (token.IsCancellationRequested)
							return ret.AddErrorTokenIsCancelled();
						ret.AddReturnedValue(await BarcodeBusiness.SaveRangeAsync(l));
					}
				}
			}
			catch (Exception ex)
			{
				ex.StartLog(description: $"Line:{line}");
				ret.AddReturnedValue(ex);
			}
			finally
			{
				monitor.Dispose();
			}
			return ret;

		}

        #endregion OnReceived
    }
}
